using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
	public partial class AppUsersForm : System.Windows.Forms.Form
	{

		public AppUsersForm()
		{
			InitializeComponent();
			Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
			MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
			GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
			Landaro.Functions.MenuClass.CreateTab(this.Name.Replace("Form", ""), this.ultraToolbarsManager1);
		}

		#region Initialize var
		private System.Data.DataTable _dtAppUsers = new System.Data.DataTable();
		private System.Data.DataSet _dsAppUsers = new System.Data.DataSet();
		private BindingSource _bsAppUsers = new BindingSource();

		private Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;
		private Landaro.Parameters.user_settings change_settings;
		
		private bool loading_checkboxex = false;

		private List<Tuple<int, string>> ListUserTemplates = new List<Tuple<int, string>>();

		private bool _validateStatus = true;

		private LicensLib.LicenseAbo_WS LicenseAbo = new LicensLib.LicenseAbo_WS();

		#endregion

		//F -> Controls ------------------------------------------------------
		private void AppUsers_Load(System.Object sender, EventArgs e)
		{
			this.KeyPreview = true;
			Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
			if (Landaro.Utilities.GlobalVar._CurrentUserRole == Landaro.Utilities.Roller.None)
			{
				this.ultraToolbarsManager1.Tools["template"].SharedProps.Enabled = true;
			}
			else
			{
				this.ultraToolbarsManager1.Tools["template"].SharedProps.Enabled = false;
			}
			try
			{
				GetData(0);
				this.ValidatorAppUsers.SetValidationSettings(this.tbAppUserLoginName, CreateOperatorCondition(this.tbAppUserLoginName));
				
				if (this.gridAppUsers.Rows.Count > 0)
				{
					Landaro.Utilities.GridFunction.select_first_row(this.gridAppUsers);
					//Select and show rows
					//Active row
					Infragistics.Win.UltraWinGrid.UltraGridRow updated_row = this.gridAppUsers.ActiveRow;
					// Get active properties
					int row_index = 0;
					if (updated_row.Cells["id"].Value != null)
					{
						int.TryParse(updated_row.Cells["id"].Value.ToString(), out row_index);
					}
					change_settings = new Landaro.Parameters.user_settings(row_index);
				}
			}
			catch (Exception exc)
			{
				_runWaitForm?.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
				_runWaitForm?.CloseWaitForm(1000);
				_runWaitForm?.Dispose();
				Landaro.Utilities.LandaroMessageBox.Show("Fejl i load: " + exc.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs (#AppUsers_Load)", exc);
				this.Close();
			}
		}

		private void AppUsers_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// *************************************************************
			Landaro.Utilities.shortcuts sh_param = new Landaro.Utilities.shortcuts();
			sh_param.name = this.Name;
			sh_param.keys_pressed = e;
			// *************************************************************
			Landaro.Utilities.shortcuts.run_general_shortcuts(sh_param);
		}

		private void AppUsers_Shown(System.Object sender, EventArgs e)
		{
			this.RoleSettings();
		}

		private void AppUsersForm_FormClosed(System.Object sender, FormClosedEventArgs e)
		{
		}

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.Misc.UltraPanel AppUsers_Fill_Panel;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcAppUsers;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraGroupBox gbAppUsers;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUsersId;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserLoginName;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserOnline;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmLastChangeDate;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbActiveCompany;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbUserRole;
		private System.Windows.Forms.Label LblUserRole;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseDebitKredit;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserName;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridAppUsers;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Top;
		private Infragistics.Win.Misc.UltraValidator ValidatorAppUsers;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraGroupBox gb_accounts;
		private Infragistics.Win.UltraWinListView.UltraListView lv_accounts;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_accounts_all;
		private Infragistics.Win.Misc.UltraGroupBox gb_explorer_menu;
		private Infragistics.Win.UltraWinListView.UltraListView lv_explorer_menu;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_explorer_all;
		private Infragistics.Win.Misc.UltraButton bu_landaro_parametre_user;
		private Infragistics.Win.Misc.UltraButton Btn_UserTemplates;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor Cb_UserTemplates;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraGroupBox GbFunctions;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxArchiveWO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookWO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeleteWO;
		private System.Windows.Forms.Label LblWO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookPO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeletePO;
		private System.Windows.Forms.Label LblPO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookSO;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeleteSO;
		private System.Windows.Forms.Label LblSO;
		private Infragistics.Win.Misc.UltraGroupBox GbStartup;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupProductList;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupInventoryJournal;
		private System.Windows.Forms.Label label13;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCreditor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseOrder;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesOrder;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupAccountChart;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupFinanceJournal;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupEmployeeJournal;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupWorkOrder;
		private System.Windows.Forms.Label label14;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCustomer;
		private Infragistics.Win.Misc.UltraGroupBox GbSearch;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchDocRecord;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchWorkOrder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchPurchase;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchSale;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchFinance;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
		private Infragistics.Win.Misc.UltraGroupBox GbLayout;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CbColorTheme;
		private System.Windows.Forms.Label label16;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CbMainMenuStyle;
		private System.Windows.Forms.Label label15;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseOrderBooked;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesOrderBooked;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCashRegister;
		private System.Windows.Forms.Label label17;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupWorkOrderArchive;
		private Infragistics.Win.Misc.UltraButton BtnResetAllListlayout;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxAppUserPassword;
		private System.Windows.Forms.Label LblAppUserPassword;
		private Infragistics.Win.Misc.UltraButton BtnAppUserNewPassword;
    }
}
