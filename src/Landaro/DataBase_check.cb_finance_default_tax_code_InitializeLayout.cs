/*
 * Event handlers for a settings and maintenance form. One handler lays out the tax-code dropdown
 * grid, and others copy form control values to and from the finance, developer and work-order
 * settings objects. The settings handlers load first and then save: finance settings are loaded
 * for the chosen company before one field is overwritten and saved, while SetDeveloperSettings
 * fills checkboxes from developer and work-order settings and SaveDeveloperSettings reads them
 * back. A product check walks the fetched product list under one database connection, sorts
 * records into keep and delete lists by their erp id, and shows progress on a wait form. The
 * remaining buttons pass the active company id to maintenance routines.
 */
using Landaro;
using Landaro.DAL;
using Landaro.Extensions;
using NorraRix;
using Landaro.Kernel;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Smartdb = Landaro.DAL.db_sql_smartdb_functions;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Runs when the dropdown grid's layout is built. It hides every column in the first band
        /// and applies the shared filter defaults to each, then shows six named columns. Each block
        /// increments column_sequence before using it, so the visible positions run 1 to 6 in block
        /// order, and moving a block reorders the columns. Looking columns up by name throws if the
        /// bound data lacks any of these six.
        /// </summary>
        private void cb_finance_default_tax_code_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_sequence = 0;

            // Row selectors, formatted-text cells and single whole-row selection on click let one
            // click pick exactly one tax code row.
            cb_finance_default_tax_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_finance_default_tax_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cb_finance_default_tax_code.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hiding everything first means any other column in the bound data stays invisible
            // unless a block below shows it.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                Landaro.Utilities.GridFilter.set_default(band.Columns[x]);
            }

            column_sequence += 1;
            // Code and description are left aligned, while the account and rate columns below are
            // right aligned so their numbers line up.
            band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 80;
            band.Columns["vat_short_code"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_sequence += 1;
            band.Columns["vat_code_txt"].Header.Caption = "Beskrivelse";
            band.Columns["vat_code_txt"].Width = 150;
            band.Columns["vat_code_txt"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_sequence += 1;
            band.Columns["vat_account"].Header.Caption = "Konto";
            band.Columns["vat_account"].Width = 80;
            band.Columns["vat_account"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_account"].Hidden = false;
            band.Columns["vat_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_sequence += 1;
            band.Columns["vat_import_offset_account"].Header.Caption = "modkonto";
            band.Columns["vat_import_offset_account"].Width = 80;
            band.Columns["vat_import_offset_account"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_import_offset_account"].Hidden = false;
            band.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_sequence += 1;
            band.Columns["vat_rate"].Header.Caption = "%Sats";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_sequence += 1;
            band.Columns["vat_free_rate"].Header.Caption = "%Fri";
            band.Columns["vat_free_rate"].Width = 80;
            band.Columns["vat_free_rate"].Header.VisiblePosition = column_sequence;
            band.Columns["vat_free_rate"].Hidden = false;
            band.Columns["vat_free_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        /// <summary>
        /// Stores the chosen default tax code for the selected company. company_id stays 0 when no
        /// company is picked or its value is not an integer, and the settings are then loaded and
        /// saved for id 0. set_settings runs before default_no_vat is assigned, so the load cannot
        /// replace the new value before save_settings is called.
        /// </summary>
        private void ultraButton29_Click(object sender, System.EventArgs e)
        {
            int company_id = 0;

            if (CB_VatCodeCompany.Value != null)
                int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out company_id);

            finance_settings.set_settings(company_id, 0);

            // A null or non-numeric dropdown value leaves vat_code at 0, and 0 is then stored as
            // the default.
            int.TryParse(Convert.ToString(cb_finance_default_tax_code.Value), out int vat_code);
            finance_settings.default_no_vat = vat_code;

            finance_settings.save_settings(company_id, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
        }

        /// <summary>
        /// Mirrors the dropdown's selected value into its id label, and a null value gives a blank
        /// label. The six handlers below do the same for their own dropdown and label pair.
        /// </summary>
        private void cb_vat_from_purch_ValueChanged(object sender, System.EventArgs e)
        {
            Lbl_vat_from_purch_id.Text = Convert.ToString(cb_vat_from_purch.Value);
        }

        private void cb_vat_to_purch_ValueChanged(object sender, System.EventArgs e)
        {
            Lbl_vat_to_purch_id.Text = Convert.ToString(cb_vat_to_purch.Value);
        }

        private void cb_vat_from_sales_ValueChanged(object sender, System.EventArgs e)
        {
            Lbl_vat_from_id.Text = Convert.ToString(cb_vat_from_sales.Value);
        }

        private void cb_vat_to_sales_ValueChanged(object sender, System.EventArgs e)
        {
            Lbl_vat_to_sales_id.Text = Convert.ToString(cb_vat_to_sales.Value);
        }

        private void CbNewVatOut_ValueChanged(object sender, System.EventArgs e)
        {
            LblNewVatOut_id.Text = Convert.ToString(CbNewVatOut.Value);
        }

        private void CbNewVatIn_ValueChanged(object sender, System.EventArgs e)
        {
            LblNewVatIn_id.Text = Convert.ToString(CbNewVatIn.Value);
        }

        private void CbNewVatNo_ValueChanged(object sender, System.EventArgs e)
        {
            LblNewVatNo_id.Text = Convert.ToString(CbNewVatNo.Value);
        }

        /// <summary>
        /// Loads the developer settings and copies each flag into its checkbox, then loads the
        /// work-order settings and fills their two checkboxes. Some customer checkboxes (00004,
        /// 00006, 00007) carry numbers that differ from the flags they show, so this pairing must
        /// be kept identical to the one in SaveDeveloperSettings.
        /// </summary>
        private void SetDeveloperSettings()
        {
            // settings receives the active id before any property is read, and the save path later
            // uses the same global id.
            developer_settings.settings = Landaro.Utilities.GlobalVar.ActiveId;

            CbxDevSettings05.Checked = developer_settings.Setting05;
            CbxDevSettings00012.Checked = developer_settings.Setting00012;
            CbxDevSettings00013.Checked = developer_settings.Setting00013;
            CbxDevSettings00015.Checked = developer_settings.Setting00015;
            CbxDevSettings00016.Checked = developer_settings.Setting00016;
            CbxDevSettings00020.Checked = developer_settings.Setting00020;
            CbxDevSettings00021.Checked = developer_settings.Setting00021;
            CbxCustomerSettings01.Checked = developer_settings.CustomerSetting01;
            CbxCustomerSettings00003.Checked = developer_settings.CustomerSetting00003;
            CbxCustomerSettings00005.Checked = developer_settings.CustomerSetting00005;
            CbxCustomerSettings00004.Checked = developer_settings.CustomerSettingLormebexGenerelt;
            CbxCustomerSettings00006.Checked = developer_settings.CustomerSettingLormebexAltNo;
            CbxCustomerSettings00007.Checked = developer_settings.CustomerSettingLormebexDocFolder;
            CbxDevLogMemory.Checked = developer_settings.LogMemory;

            // The arguments are the active id, 0 and the current user id, which are the same ones
            // save_settings receives in SaveDeveloperSettings.
            workorder_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

            cb_wo_LineBreak_DescriptionLine.Checked = workorder_settings.wo_booked_LineBreak_DescriptionLine;
            cb_wo_LineImport.Checked = workorder_settings.wo_LineImport;
        }

        private void ultraButton30_Click(object sender, EventArgs e)
        {
            SaveDeveloperSettings();
        }

        /// <summary>
        /// Does the reverse of SetDeveloperSettings. It writes each checkbox back to its matching
        /// flag and saves, then does the same for the two work-order flags.
        /// developer_settings.save_settings takes no arguments, while the work-order save is given
        /// the active id and current user.
        /// </summary>
        private void SaveDeveloperSettings()
        {
            developer_settings.Setting05 = CbxDevSettings05.Checked;
            developer_settings.Setting00012 = CbxDevSettings00012.Checked;
            developer_settings.Setting00013 = CbxDevSettings00013.Checked;
            developer_settings.Setting00015 = CbxDevSettings00015.Checked;
            developer_settings.Setting00016 = CbxDevSettings00016.Checked;
            developer_settings.Setting00020 = CbxDevSettings00020.Checked;
            developer_settings.Setting00021 = CbxDevSettings00021.Checked;
            developer_settings.CustomerSetting01 = CbxCustomerSettings01.Checked;
            developer_settings.CustomerSetting00003 = CbxCustomerSettings00003.Checked;
            developer_settings.CustomerSetting00005 = CbxCustomerSettings00005.Checked;
            developer_settings.CustomerSettingLormebexGenerelt = CbxCustomerSettings00004.Checked;
            developer_settings.CustomerSettingLormebexAltNo = CbxCustomerSettings00006.Checked;
            developer_settings.CustomerSettingLormebexDocFolder = CbxCustomerSettings00007.Checked;
            developer_settings.LogMemory = CbxDevLogMemory.Checked;

            developer_settings.save_settings();

            workorder_settings.wo_booked_LineBreak_DescriptionLine = cb_wo_LineBreak_DescriptionLine.Checked;
            workorder_settings.wo_LineImport = cb_wo_LineImport.Checked;

            workorder_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        }

        /// <summary>
        /// Fetches all products from the external source and groups the records by erp id. Each
        /// group's first record is checked against the local database: a match by mobile id or by
        /// product number sends it to delete_products, and no match sends it to products. Later
        /// records in a group follow the first, joining products unless their erp id is already in
        /// delete_products.
        /// </summary>
        private void ultraButton31_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Vare i Apacta ]..", 100);
            get_ApactaAllProducts ApactaProducts = new get_ApactaAllProducts();
            // The outer loop runs once per entry of this sorted list. Distinct relies on the
            // equality of ApactaErpId, and list.Count is the total shown on the wait form.
            List<ApactaErpId<string>> list = ApactaProducts.Products.Select(i => new ApactaErpId<string>(i.erp_id)).OrderBy((o) => o.erp_id).Distinct().ToList();

            // Hold styr på dem der skal følges til
            List<(string, string, string)> products = new List<(string, string, string)>();
            // Hold styr på dem der skal slettes
            List<(string, string, string)> delete_products = new List<(string, string, string)>();

            int counter = 0;

            // One connection serves every lookup in the loop. Its da and cn members go to the
            // product queries, and it is disposed after the last erp id.
            using (db_conn sql = new db_conn())
                foreach (var item in list)
                {
                    Utilities.wait_form.set_counter(++counter, list.Count, ref _runWaitForm, "Tjekker");
                    // Records sharing the erp id are taken longest name first, so the most
                    // descriptive record is the one that reaches the database lookups. For
                    // example, names "Bolt M8 steel" and "Bolt" under the same id check "Bolt M8
                    // steel".
                    List<get_products> ProductItems = ApactaProducts.Products.Where(qy => qy.erp_id == item.erp_id).OrderByDescending(o => o.name.Length).ToList();

                    foreach (var ProductItem in ProductItems)
                    {
                        // This branch is entered only for the first record of a non-empty erp id,
                        // because after that the id sits in one of the two lists. Records with an
                        // empty erp id never enter it and fall to the branch below.
                        if (!String.IsNullOrEmpty(ProductItem.erp_id)
                            && !products.Any(m => m.Item2 == ProductItem.erp_id)
                            && !delete_products.Any(m => m.Item2 == ProductItem.erp_id))
                        {
                            // ProductItem.id is looked up as the local mobile id first. Only when
                            // no local product has it is the erp id tried as a product number.
                            DataTable dtx = Landaro.DAL.db_products_func.get_product_by_mobil_id(ProductItem.id, sql.da);

                            if (dtx.Rows.Count == 0)
                            {
                                DataTable dty = Landaro.DAL.db_products_func.get_product_by_no(ProductItem.erp_id, false, sql.da, sql.cn);

                                if (dty.Rows.Count == 0)
                                {
                                    products.Add((ProductItem.id, ProductItem.erp_id, ProductItem.name));
                                }
                                else
                                {
                                    delete_products.Add((ProductItem.id, ProductItem.erp_id, ProductItem.name));
                                }
                            }
                            else
                            {
                                delete_products.Add((ProductItem.id, ProductItem.erp_id, ProductItem.name));
                            }
                        }
                        else if (!delete_products.Any(m => m.Item2 == ProductItem.erp_id))
                        {
                            products.Add((ProductItem.id, ProductItem.erp_id, ProductItem.name));
                        }
                    }
                }

            // Item1 is a string id, so the order is textual: "10" sorts before "9".
            delete_products = delete_products.OrderBy(o => o.Item1).ToList();

            // The completion message is shown briefly, then the wait form is closed and disposed.
            // The _runWaitForm field gets a new instance on the next click.
            _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Runs the order-status update only when the picked company parses to a non-zero id, and
        /// otherwise does nothing. The checkbox state is passed straight through as the second
        /// argument.
        /// </summary>
        private void ultraButton32_Click(object sender, System.EventArgs e)
        {
            int company_id = 0;

            if (CbInvenOrderStatusCompany.Value != null)
                int.TryParse(Convert.ToString(CbInvenOrderStatusCompany.Value), out company_id);

            if (company_id != 0)
                Landaro.Functions._temp_code.Set_InvenTransactions_OrderStatus(company_id, CbxInvenOrderOnlyNull.Checked);
        }

        /// <summary>
        /// Each copy button calls a different _temp_code routine with the same arguments: true, the
        /// active company id and 10. The routine called decides what gets changed, and this form
        /// adds no checks of its own.
        /// </summary>
        private void BtnCopyCompanySO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetSoTmpHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }

        private void BtnCopyCompanyBSO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetSoHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }

        private void BtnCopyCompanyPO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetPoTmpHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }
        
        private void BtnCopyCompanyBPO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetPoHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }

        private void BtnCopyCompanyWO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetWoTmpHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }
        
        private void BtnCopyCompanyBWO_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetWoHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }
        
        private void BtnCopyCompanyMPS_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetMpsTmpHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }

        private void BtnCopyCompanyBMPS_Click(object sender, System.EventArgs e)
        {
            Landaro.Functions._temp_code.SetMpsHeaderId(true, Landaro.Utilities.GlobalVar.ActiveId, 10);
        }
    }
}
