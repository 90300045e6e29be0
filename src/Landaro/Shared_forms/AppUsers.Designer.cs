using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Shared_forms
{
	public partial class AppUsers : System.Windows.Forms.Form
	{
		#region private variable
		Parameters.user_settings change_settings;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbUserRole;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupProductList;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupInventoryJournal;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCreditor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseOrder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseInvoice;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesOrder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesInvoice;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupAccountChart;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupFinanceJournal;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupEmployeeJournal;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupWorkOrder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCustomer;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchDocRecord;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchWorkOrder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchPurchase;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchSale;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchFinance;
		private LicensLib.LicenseUtil_WS Licens;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#endregion

		//-------------------------------------------------
		#region Settings for page1

		private void SetStartUpSettings()
		{
			List<Utilities.EF.Module_Items> menu_list = new List<Utilities.EF.Module_Items>();
			using (Utilities.EF.LandaroMenusEntities db_menu = new Utilities.EF.LandaroMenusEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroMenusEntities")))
			{
				// Available Menu in shared ef
				menu_list = db_menu.Module_Items.ToList();
			}

			// Finance
			CbStartupFinanceJournal.Enabled = false;
			CbStartupAccountChart.Enabled = false;
			// Sale
			CbStartupSalesInvoice.Enabled = false;
			CbStartupSalesOrder.Enabled = false;
			CbStartupCustomer.Enabled = false;
			// Purchase
			CbStartupPurchaseInvoice.Enabled = false;
			CbStartupPurchaseOrder.Enabled = false;
			CbStartupCreditor.Enabled = false;
			// Inventory
			CbStartupInventoryJournal.Enabled = false;
			CbStartupProductList.Enabled = false;
			// WorkOrder
			CbStartupWorkOrder.Enabled = false;
			// Employee
			CbStartupEmployeeJournal.Enabled = false;

			// Finance
			CbStartupFinanceJournal.Checked = false;
			CbStartupAccountChart.Checked = false;
			// Sale
			CbStartupSalesInvoice.Checked = false;
			CbStartupSalesOrder.Checked = false;
			CbStartupCustomer.Checked = false;
			// Purchase
			CbStartupPurchaseInvoice.Checked = false;
			CbStartupPurchaseOrder.Checked = false;
			CbStartupCreditor.Checked = false;
			// Inventory
			CbStartupInventoryJournal.Checked = false;
			CbStartupProductList.Checked = false;
			// WorkOrder
			CbStartupWorkOrder.Checked = false;
			// Employee
			CbStartupEmployeeJournal.Checked = false;

			//Search
			//Finance
			CbSearchFinance.Enabled = false;
			//Sale
			CbSearchSale.Enabled = false;
			//Purchase
			CbSearchPurchase.Enabled = false;
			//WorkOrder
			CbSearchWorkOrder.Enabled = false;
			//Inventory
			CbSearchDocRecord.Enabled = false;

			//Finance
			CbSearchFinance.Checked = false;
			//Sale
			CbSearchSale.Checked = false;
			//Purchase
			CbSearchPurchase.Checked = false;
			//WorkOrder
			CbSearchWorkOrder.Checked = false;
			//Inventory
			CbSearchDocRecord.Checked = false;

			int user_role;
			int.TryParse(Convert.ToString(cbUserRole.Value), out user_role);

			foreach (var item in menu_list)
			{
				if (Utilities.LicenseUtils.InitMainModules(Licens, item.MainModule, item.ModulePosition))
				{
					string explorerBarInfo = item.Module_Id + "|" + item.ModuleGroup_Id + "|" + item.ModuleItem_Id;

					if ((user_role != 2 || change_settings.explorer_menu.IndexOf(explorerBarInfo) != -1) || change_settings.explorer_menu.Count == 0)
					{
						switch ((item.MainModule + " " + item.ItemName).ToLower())
						{
							// Finans
							case "0 kassekladde":
								CbStartupFinanceJournal.Enabled = true;
								CbStartupFinanceJournal.Checked = change_settings.StartupFinanceJournal;
								break;
							case "0 kontoplan":
								CbStartupAccountChart.Enabled = true;
								CbStartupAccountChart.Checked = change_settings.StartupAccountChart;
								CbSearchFinance.Enabled = true;
								CbSearchFinance.Checked = change_settings.SearchFinance;
								break;

							// Salg
							case "1 faktura":
								CbStartupSalesInvoice.Enabled = true;
								CbStartupSalesInvoice.Checked = change_settings.StartupSalesInvoice;
								CbSearchSale.Enabled = true;
								CbSearchSale.Checked = change_settings.SearchSale;
								break;
							case "1 salgsordre":
								CbStartupSalesOrder.Enabled = true;
								CbStartupSalesOrder.Checked = change_settings.StartupSalesOrder;
								CbSearchSale.Enabled = true;
								CbSearchSale.Checked = change_settings.SearchSale;

								CbSearchDocRecord.Enabled = true;
								CbSearchDocRecord.Checked = change_settings.SearchDocRecord;
								break;
							case "1 debitorer":
								CbStartupCustomer.Enabled = true;
								CbStartupCustomer.Checked = change_settings.StartupCustomer;
								break;

							// Indkøb
							case "2 købsordre":
								CbStartupPurchaseInvoice.Enabled = true;
								CbStartupPurchaseInvoice.Checked = change_settings.StartupPurchaseInvoice;
								CbSearchPurchase.Enabled = true;
								CbSearchPurchase.Checked = change_settings.SearchPurchase;
								break;
							case "2 faktura":
								CbStartupPurchaseOrder.Enabled = true;
								CbStartupPurchaseOrder.Checked = change_settings.StartupPurchaseOrder;
								CbSearchPurchase.Enabled = true;
								CbSearchPurchase.Checked = change_settings.SearchPurchase;
								break;
							case "2 kreditorer":
								CbStartupCreditor.Enabled = true;
								CbStartupCreditor.Checked = change_settings.StartupCreditor;
								break;

							// Vare
							case "3 lagerkladde":
								CbStartupInventoryJournal.Enabled = true;
								CbStartupInventoryJournal.Checked = change_settings.StartupInventoryJournal;
								break;
							case "3 vare":
								CbStartupProductList.Enabled = true;
								CbStartupProductList.Checked = change_settings.StartupProductList;
								break;

							// Arbejdsordre
							case "4 arbejdsordre":
								CbStartupWorkOrder.Enabled = true;
								CbStartupWorkOrder.Checked = change_settings.StartupWorkOrder;

								CbSearchWorkOrder.Enabled = true;
								CbSearchWorkOrder.Checked = change_settings.SearchWorkOrder;
								break;

							// Medarbejder
							case "4 medarbejderkladde":
								CbStartupEmployeeJournal.Enabled = true;
								CbStartupEmployeeJournal.Checked = change_settings.StartupEmployeeJournal;
								break;

							default:
								break;
						}
					}
				}
			}
		}

		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
