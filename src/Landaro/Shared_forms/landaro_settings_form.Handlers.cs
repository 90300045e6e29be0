using System;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : System.Windows.Forms.Form
    {
        #region Explorer bar

        /// <summary>
        /// Opens the module group: the explorer bar group is selected and expanded and mcTab shows
        /// the page with the group's key.
        /// </summary>
        private void SelectGroup(int _group)
        {
            UltraExplorerBarGroup group = ultraExplorerBarLeft.Groups[_group];
            ultraExplorerBarLeft.SelectedGroup = group;
            group.Expanded = true;
            if (mcTab.Tabs.Exists(group.Key)) mcTab.SelectedTab = mcTab.Tabs[group.Key];
        }

        private void ultraExplorerBarLeft_GroupClick(object sender, GroupEventArgs e)
        {
            SelectGroup(e.Group.Index);
        }

        /// <summary>
        /// An item opens its group's page and, on it, the sub-tab with the item's key.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            SelectGroup(e.Item.Group.Index);
            if (mcTab.SelectedTab == null || mcTab.SelectedTab.TabPage == null) return;
            foreach (Control c in mcTab.SelectedTab.TabPage.Controls)
            {
                Infragistics.Win.UltraWinTabControl.UltraTabControl sub = c as Infragistics.Win.UltraWinTabControl.UltraTabControl;
                if (sub != null && sub.Tabs.Exists(e.Item.Key)) sub.SelectedTab = sub.Tabs[e.Item.Key];
            }
        }

        #endregion

        #region F5 searches

        /// <summary>
        /// F5 on a product field opens the product search and puts the chosen product number in
        /// the field.
        /// </summary>
        private void product_F5(object sender, KeyEventArgs e)
        {
            Control cb = (Control)sender;
            bool read_only = (sender is UltraTextEditor && ((UltraTextEditor)sender).ReadOnly) || (sender is UltraCombo && ((UltraCombo)sender).ReadOnly);
            if (e.KeyCode == Keys.F5 && !read_only)
            {
                DialogResult result = DialogResult.None;
                string matchtxt = F5_search.search_of_products(cb.Text, ref result, this.Name);
                if (result == DialogResult.OK && matchtxt != "") cb.Text = matchtxt;
            }
        }

        private void TbxApiDefaultProduct_KeyDown(object sender, KeyEventArgs e) { product_F5(sender, e); }

        private void TbxProductSurchargeProduct_KeyDown(object sender, KeyEventArgs e) { product_F5(sender, e); }

        private void TbxServiceSurchargeProduct_KeyDown(object sender, KeyEventArgs e) { product_F5(sender, e); }

        private void Tbx_BOMProductPriceReg_KeyDown(object sender, KeyEventArgs e) { product_F5(sender, e); }

        /// <summary>
        /// F5 on the API's default customer opens the customer search.
        /// </summary>
        private void TbxApiDefaultSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            UltraTextEditor tb = (UltraTextEditor)sender;
            if (e.KeyCode == Keys.F5 && !tb.ReadOnly)
            {
                DialogResult result = DialogResult.None;
                string matchtxt = F5_search.search_of_debitor(tb.Text, ref result, this.Name);
                if (result == DialogResult.OK && matchtxt != "") tb.Text = matchtxt;
            }
        }

        /// <summary>
        /// F5 on a ledger account combo; the number combo searches on KontoNr, the name combo on
        /// Beskrivelse.
        /// </summary>
        private void account_F5(object sender, KeyEventArgs e, string _column)
        {
            UltraCombo _cb = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !_cb.ReadOnly)
            {
                if (_dtFinans.Rows.Count == 0) _dtFinans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();
                DialogResult _result = DialogResult.None;
                string _return = F5_search.search_of_accounts(_dtFinans, _cb.Text, ref _result, _column);
                if (_result == DialogResult.OK && _return != "") _cb.Text = _return;
            }
        }

        private void account_KeyDown(object sender, KeyEventArgs e) { account_F5(sender, e, "KontoNr"); }

        private void account_text_KeyDown(object sender, KeyEventArgs e) { account_F5(sender, e, "Beskrivelse"); }

        /// <summary>
        /// Keeps the account number combo and the account name combo on the same account: the
        /// partner is found by name (..._AccountNo / ..._AccountName) in the same group.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            UltraCombo _cb_pressed = (UltraCombo)sender;
            UltraCombo _cb = partner_combo(_cb_pressed);
            if (_cb == null) return;

            _cb.RowSelected -= cb_RowSelected;
            try
            {
                if (_cb_pressed.SelectedRow.Index > -1)
                {
                    int _thisRow = _cb_pressed.SelectedRow.Index;
                    _cb.Rows[_thisRow].Activate();
                    _cb.Rows[_thisRow].Selected = true;
                }
            }
            catch { }
            _cb.RowSelected += cb_RowSelected;
        }

        /// <summary>
        /// A combo left empty empties its partner too.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            UltraCombo _cb_pressed = (UltraCombo)sender;
            UltraCombo _cb = partner_combo(_cb_pressed);
            if (_cb != null && _cb_pressed.Text == "") _cb.Text = "";
        }

        private UltraCombo partner_combo(UltraCombo _cb)
        {
            string _name = _cb.Name.EndsWith("AccountNo") ? _cb.Name.Replace("AccountNo", "AccountName") : _cb.Name.Replace("AccountName", "AccountNo");
            return _cb.Parent == null ? null : _cb.Parent.Controls[_name] as UltraCombo;
        }

        #endregion

        #region Texts and folders

        /// <summary>
        /// The surcharge text buttons pick a fixed text into the text field beside them.
        /// </summary>
        private void fixed_text_to(UltraTextEditor _tb)
        {
            System.Data.DataTable _dt;
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name)) { _dt = Landaro.DAL.db_text_archiv_func.Get_all_fixed_texts(conn.da); }
            DialogResult _result = DialogResult.None;
            string _text = F5_search.search_of_fixed_text(_dt, "", ref _result, "Text");
            if (_result == DialogResult.OK && _text != "") _tb.Text = _text;
        }

        private void BtnProductSurchargeText_Click(object sender, EventArgs e) { fixed_text_to(TbxWoProductSurchargeText); }

        private void BtnServiceSurchargeText_Click(object sender, EventArgs e) { fixed_text_to(TbxWoServiceSurchargeText); }

        /// <summary>
        /// The tag fields are read-only; entering one selects its tag so it can be copied into a
        /// text.
        /// </summary>
        private void TbxTag_Enter(object sender, EventArgs e)
        {
            ((UltraTextEditor)sender).SelectAll();
        }

        /// <summary>
        /// Lets the user pick a folder into the path field.
        /// </summary>
        private void browse_folder(Control _path)
        {
            folderSelect.SelectedPath = _path.Text;
            if (folderSelect.ShowDialog() == DialogResult.OK) _path.Text = folderSelect.SelectedPath;
        }

        private void Btn_DocPathProducts_Click(object sender, EventArgs e) { browse_folder(Cbx_DocPathProducts); }

        private void Btn_DocPathTemp_Click(object sender, EventArgs e) { browse_folder(Cbx_DocPathTemp); }

        private void Btn_DocPathWo_Click(object sender, EventArgs e) { browse_folder(Cbx_DocPathWo); }

        private void Btn_DocPathSo_Click(object sender, EventArgs e) { browse_folder(Cbx_DocPathSo); }

        private void btnBrowseMailservice_Click(object sender, EventArgs e) { browse_folder(tbPickupFolder); }

        #endregion

        #region Shipmondo

        private void TbxShipmondoUser_Enter(object sender, EventArgs e) { ShipmondoUser = TbxShipmondoUser.Text; }

        private void TbxShipmondoKey_Enter(object sender, EventArgs e) { ShipmondoKey = TbxShipmondoKey.Text; }

        /// <summary>
        /// A changed user or key reads the carriers again.
        /// </summary>
        private void TbxShipmondoUser_Leave(object sender, EventArgs e) { if (ShipmondoUser != TbxShipmondoUser.Text) GetShipmondoData(); }

        private void TbxShipmondoKey_Leave(object sender, EventArgs e) { if (ShipmondoKey != TbxShipmondoKey.Text) GetShipmondoData(); }

        /// <summary>
        /// Fills the carrier combo for the user and key in the fields; the stored carrier is kept
        /// selectable.
        /// </summary>
        private void GetShipmondoData()
        {
            ShipmondoUser = TbxShipmondoUser.Text;
            ShipmondoKey = TbxShipmondoKey.Text;
            if (!string.IsNullOrEmpty(ShipmondoParameters.CarrierCode) && CbxShipmondiCarrier.ValueList.FindByDataValue(ShipmondoParameters.CarrierCode) == null)
                CbxShipmondiCarrier.Items.Add(ShipmondoParameters.CarrierCode, ShipmondoParameters.CarrierCode);
        }

        /// <summary>
        /// The product codes follow the chosen carrier; the stored product stays selectable.
        /// </summary>
        private void CbxCarrier_ValueChanged(object sender, EventArgs e)
        {
            string CarrierCode = Convert.ToString(CbxShipmondiCarrier.Value);
            if (!string.IsNullOrEmpty(CarrierCode) && CarrierCode == ShipmondoParameters.CarrierCode && !string.IsNullOrEmpty(ShipmondoParameters.ProductCode)
                && CbxShipmondoProductCode.ValueList.FindByDataValue(ShipmondoParameters.ProductCode) == null)
                CbxShipmondoProductCode.Items.Add(ShipmondoParameters.ProductCode, ShipmondoParameters.ProductCode);
        }

        #endregion
    }
}
