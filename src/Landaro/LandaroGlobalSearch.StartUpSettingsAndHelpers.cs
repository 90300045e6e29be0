/*
 * Sets up a global search form and supplies its small helpers. SetStartUpSettings reads every
 * module item from the menus database, clears five search flags and hides their tabs, then turns
 * each flag and its tab back on for the items that pass a license check, a role or menu-permission
 * check, and the matching search setting. The helpers look up a username in _dtRessource, format a
 * bound text editor as a number, copy rows between DataTables and write a byte array to disk. The
 * search button and the Enter key both call LoadData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
        private void SetStartUpSettings()
        {
            List<Module_Items> mi = new List<Module_Items>();

            using (Utilities.EF.LandaroMenusEntities _db1 = new Utilities.EF.LandaroMenusEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroMenusEntities")))
            {
                // ToList runs the query before the context is disposed, so all later filtering
                // works on the list in memory.
                mi = _db1.Module_Items.ToList();
            }

            // Every flag starts false and every tab hidden, so only items that pass the checks
            // below can show a tab. Each flag is kept in step with its tab's visibility.
            _search_finances = false;
            _search_sales = false;
            _search_purchases = false;
            _search_work_orders = false;
            _search_doc_records = false;

            mcTab.Tabs["finances"].Visible = false;
            mcTab.Tabs["sales"].Visible = false;
            mcTab.Tabs["purchases"].Visible = false;
            mcTab.Tabs["work_orders"].Visible = false;
            mcTab.Tabs["doc_records"].Visible = false;

            int tmpCurrentUserRole = GlobalVar._CurrentUserRole;
            foreach (Module_Items item in mi)
            {
                if (Utilities.LicenseUtils.InitMainModules(item.LKey))
                {
                    // Builds a key in the form "Module|Group|Item": module 3, group 1 and item 7
                    // give "3|1|7". It is matched whole against the entries in explorer_menu.
                    string _line = item.Module_Id.ToString() + "|" + item.ModuleGroup_Id.ToString() + "|" + item.ModuleItem_Id.ToString();

                    // A role other than 2 sees every licensed item. Role 2 sees only items listed
                    // in explorer_menu, but an empty list lets every item through.
                    if (tmpCurrentUserRole != 2 || change_settings.explorer_menu.IndexOf(_line) != -1 || change_settings.explorer_menu.Count == 0)
                    {
                        // The MainModule number tells items with the same name apart: MainModule 2
                        // with ItemName "Faktura" gives "2 faktura", which selects the purchases
                        // tab, not the sales tab.
                        string _itemName = item.MainModule.ToString() + " " + item.ItemName;

                        // Cases that only break, and names with no case, leave their tab hidden.
                        // Several items can turn on the same tab, and no case turns one off again.
                        switch (_itemName.ToLower())
                        {
                            case "0 kassekladde":
                                break;
                            case "0 kontoplan":
                                if (change_settings.SearchFinance)
                                {
                                    _search_finances = true;
                                    mcTab.Tabs["finances"].Visible = true;
                                }
                                break;
                            case "1 faktura":
                                if (change_settings.SearchSale)
                                {
                                    _search_sales = true;
                                    mcTab.Tabs["sales"].Visible = true;
                                }
                                break;
                            // This item can turn on two tabs at once, sales and doc records, each
                            // under its own setting.
                            case "1 salgsordre":
                                if (change_settings.SearchSale)
                                {
                                    _search_sales = true;
                                    mcTab.Tabs["sales"].Visible = true;
                                }
                                if (change_settings.SearchDocRecord)
                                {
                                    _search_doc_records = true;
                                    mcTab.Tabs["doc_records"].Visible = true;
                                }
                                break;
                            case "1 debitorer":
                                break;
                            case "2 købsordre":
                            case "2 faktura":
                                if (change_settings.SearchPurchase)
                                {
                                    _search_purchases = true;
                                    mcTab.Tabs["purchases"].Visible = true;
                                }
                                break;
                            case "2 kreditorer":
                                break;
                            case "3 lagerkladde":
                                break;
                            case "3 vare":
                                break;
                            case "4 arbejdsordre":
                                if (change_settings.SearchWorkOrder)
                                {
                                    _search_work_orders = true;
                                    mcTab.Tabs["work_orders"].Visible = true;
                                }
                                break;
                            case "4 medarbejderkladde":
                                break;
                        }
                    }
                }
            }
        }

        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _MedarbejderUserName = "";

            try
            {
                // The filter expression uses the integer id. When nothing matches, the array is
                // empty and the method returns an empty string.
                DataRow[] _drRessource = _dtRessource.Select("Id=" + _medarbejderId.ToString());

                if (_drRessource.Length > 0)
                {
                    _MedarbejderUserName = _drRessource[0]["Username"].ToString();
                }
            }
            catch
            {
                // Any failure, such as a missing Username column, also gives an empty string, so
                // callers cannot tell "not found" from an error.
                _MedarbejderUserName = "";
            }

            return _MedarbejderUserName;
        }

        // Function used to Format the values inside UltraTextBox
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            // Only the first binding is changed, and the call throws if the editor has none. With
            // "#,##0.00" a value of 1234.5 shows as 1,234.50, using the current culture's
            // separators.
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        // Function used to merge datatabel rows for all grids in all tabs.
        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest)
        {
            try
            {
                // ImportRow copies each row's values and row state. AcceptChanges then marks every
                // row in the destination as Unchanged, including rows that were already there.
                foreach (DataRow row in _dtSource.Rows)
                    _dtDest.ImportRow(row); // Merge row

                _dtDest.AcceptChanges();

                return true;
            }
            catch (System.Exception ex)
            {
                // On failure the method returns false, and rows imported before the exception stay
                // in the destination.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "LandaroSearchMoreFinPOst.cs DataTableMergeRows (#_dtDest)", ex, "");
                return false;
            }
        }

        //Function used to save byte array to new file...(for BLOB files...)
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            // FileMode.Create overwrites an existing file. Any exception, including one from a
            // null array, is written to the console and the method returns false.
            try
            {
                // Open file for writing
                using (var _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                    // close file stream
                    _FileStream.Close();
                }

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            // error occured, return false
            return false;
        }

        #region CONTROL EVENTS

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Both the button and the key handler below start the same LoadData search.
            LoadData();
        }

        private void TbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                LoadData();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, where disposing is true,
            // and never from the finalizer path. The base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
