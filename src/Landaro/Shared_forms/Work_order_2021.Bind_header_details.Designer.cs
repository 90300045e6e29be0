using System;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : System.Windows.Forms.Form
    {
        private void Bind_header_details()
        {
            string step = "error_step: 1";
            try
            {
                if (bs_CurrentWo_Header != null)
                {
                    step = "error_step: 2";
                    // Clear all previous bindings from Data Tab Panel Twindow Header
                    DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                    DbFunctionsAll.ClearBindingInControl(gbAndreOpgaver);
                    DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                    DbFunctionsAll.ClearBindingInControl(gbTotaler);
                    DbFunctionsAll.ClearBindingInControl(GbWoHeader);
                    DbFunctionsAll.ClearBindingInControl(PnlScrollWoHeader.ClientArea);

                    DbFunctionsAll.ClearBindingInControl(GbProfit);
                    DbFunctionsAll.ClearBindingInControl(GbProductSurcharge);
                    DbFunctionsAll.ClearBindingInControl(GbServiceSurcharge);

                    // Clear bindings in individual controls as well.
                    tbOpgBeskrivelse.DataBindings.Clear();
                    tbOpgInternTxt.DataBindings.Clear();
                    tbOpgLoesning.DataBindings.Clear();

                    step = "error_step: 3";
                    checkbox_Locked.DataBindings.Add("Checked", bs_CurrentWo_Header, "Locked", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLockedBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LockedBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 4";
                    cbFakKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakNavn.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAtt.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAtt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAdr1.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAdr2.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakPostNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakBy.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakLand.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeLand", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakPhone.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeTlf", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakMobil.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeMobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbBilagsNr.DataBindings.Add("Text", bs_CurrentWo_Header, "BilagsNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProForma.DataBindings.Add("Text", bs_CurrentWo_Header, "ProFormaNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbDimension.DataBindings.Add("Value", bs_CurrentWo_Header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 5";
                    cbPrisKode.DataBindings.Add("Text", bs_CurrentWo_Header, "DebPrisKode", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbTimeEntry.DataBindings.Add("Value", bs_CurrentWo_Header, "time_entry_types_id", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbBilagsDato.DataBindings.Clear();
                    cbBilagsDato.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 6";
                    cbBilagsDato_info.DataBindings.Clear();
                    cbBilagsDato_info.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 7";
                    cbBetaling.DataBindings.Add("Text", bs_CurrentWo_Header, "BetalBetTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbBetaling.DataBindings.Add("Value", bs_CurrentWo_Header, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 8";
                    cbForfald.DataBindings.Clear();
                    cbForfald.DataBindings.Add("Value", bs_CurrentWo_Header, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 9";
                    tbEAN.DataBindings.Add("Text", bs_CurrentWo_Header, "EANNr").ReadValue();
                    tbEankontakt.DataBindings.Add("Text", bs_CurrentWo_Header, "EANKontakt").ReadValue();
                    checkbox_PDFFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "PDFviaEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_EFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "OIO_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_PrintFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "print_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 10";
                    tbPDFMail.DataBindings.Add("Text", bs_CurrentWo_Header, "PDFEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOrdreReference.DataBindings.Add("Text", bs_CurrentWo_Header, "OrdreReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbKundeRef.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbKundeRef_fp.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbEanFinKonto.DataBindings.Add("Text", bs_CurrentWo_Header, "FinansKontoNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxDocFolderPath.DataBindings.Add("Text", bs_CurrentWo_Header, "doc_folder_path", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Case 2014_10
                    // Extra information from customer and executive
                    step = "error_step: 11";
                    tbx_opg_title.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgTitle", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgBeskrivelse.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgLoesning.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgInternTxt.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Case 2014_10
                    // Client opgaveinformation
                    step = "error_step: 12";
                    Cb_wo_status.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbOprettetDato.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgCreatedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_responsible.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 13";
                    Cb_planned_start_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();
                    Cb_planned_start_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();

                    step = "error_step: 14";
                    Cb_planned_end_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();
                    Cb_planned_end_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();

                    Cb_type.DataBindings.Add("Value", bs_CurrentWo_Header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_departments.DataBindings.Add("Value", bs_CurrentWo_Header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_material_price.DataBindings.Add("Value", bs_CurrentWo_Header, "material_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_ydelser_price.DataBindings.Add("Value", bs_CurrentWo_Header, "ydelser_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_fixed_price.DataBindings.Add("Value", bs_CurrentWo_Header, "fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_is_fixed_price.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxIsCritical.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_critical", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Delivery Information

                    step = "error_step: 15";
                    Tbx_LevKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevNavn.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevAtt.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAtt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevAdr1.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAdr1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevAdr2.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAdr2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevPostNr.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevLand.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeLand", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLevVAT.DataBindings.Add("Text", bs_CurrentWo_Header, "LevSECVR", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Tbx_LevEmail.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Tbx_LevTlf.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeTlf", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Tbx_LevMobil.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeMobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 16";
                    cbLevDato.DataBindings.Clear();
                    cbLevDato.DataBindings.Add("Value", bs_CurrentWo_Header, "LeveringsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    tbAlfa1.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa2.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa3.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa3", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa4.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa4", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa5.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa5", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cb_delivery.DataBindings.Add("Text", bs_CurrentWo_Header, "Levering").ReadValue();
                    cb_delivery.DataBindings.Add("Value", bs_CurrentWo_Header, "delivery_id").ReadValue();

                    cb_SalesPerson.DataBindings.Add("Value", bs_CurrentWo_Header, "sales_person", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Totals
                    step = "error_step: 17";
                    tbSubtotal.DataBindings.Add("Text", bs_CurrentWo_Header, "Subtotal", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbSubtotal);
                    tbBundRabatPct.DataBindings.Add("Text", bs_CurrentWo_Header, "BundRabatPct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbBundRabatPct);
                    tbFragt.DataBindings.Add("Text", bs_CurrentWo_Header, "Fragt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbFragt);
                    tbMomspligtigt.DataBindings.Add("Text", bs_CurrentWo_Header, "Momspligtigt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbMomspligtigt);
                    tbMomsPct.DataBindings.Add("Text", bs_CurrentWo_Header, "MomsPct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbMomsPct);
                    tbMoms.DataBindings.Add("Text", bs_CurrentWo_Header, "Moms", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbMoms);
                    tbTotal.DataBindings.Add("Text", bs_CurrentWo_Header, "Ialt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbTotal);
                    tbRabatblb.DataBindings.Add("Text", bs_CurrentWo_Header, "KontantRabat", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    FormatBoundUltraTextEditor(tbRabatblb);

                    // Case 2015_13
                    tbProjektNummer.DataBindings.Add("Text", bs_CurrentWo_Header, "proj_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Case 2015_12
                    cb_inven_locations.DataBindings.Add("Value", bs_CurrentWo_Header, "Lokation", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    step = "error_step: 18";
                    // Case 2016_8 * Mobil synk af sag.
                    checkbox_sync_to_mobil.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_mobil", true, DataSourceUpdateMode.OnPropertyChanged, false).ReadValue();

                    // Case 2018_16 * Synk af tid og af bom id.
                    checkbox_sync_to_clocking_system.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_clocking_system", true, DataSourceUpdateMode.OnPropertyChanged, false).ReadValue();

                    step = "error_step: 19";
                    CbxUseCalcLineProfit.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfit", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    RdoCalcLineProfitPriceType.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitPriceType").ReadValue();
                    TbxCalcLineProfitProduct.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitServices.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitCollection.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitBOM.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    CbxCalcLineProfitProduct.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitServices.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitCollection.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitBOM.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    TbxProductSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProductSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProductSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ProductSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxServiceSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxServiceSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxServiceSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ServiceSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    OPGHVD_TMP CurrentWo_Header = (OPGHVD_TMP)bs_CurrentWo_Header.Current;

                    if (developer_settings.CustomerSettingLormebexDocFolder && string.IsNullOrEmpty(CurrentWo_Header.doc_folder_path))
                    {
                        Debitor CurrentCustomer = InMemoryLists.Customers(false).FirstOrDefault(w => w.DebitorNr == cbFakKundeNr.Text);

                        if (CurrentCustomer != null)
                        {
                            string folder_name = CurrentCustomer.doc_folder_name;
                            if (string.IsNullOrEmpty(folder_name))
                            {
                                using (LandaroStdDirectoriesEntities dbe = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    Debitor dbeCustomer = dbe.Debitor.FirstOrDefault(w => w.id == CurrentCustomer.id);
                                    folder_name = Document_tools.ReplaceInvalidPathChars((dbeCustomer ?? CurrentCustomer).Navn).Replace("/", "").Replace("\\", "");
                                    if (dbeCustomer != null)
                                    {
                                        dbeCustomer.doc_folder_name = folder_name;
                                        dbe.SaveChanges();
                                    }
                                }
                            }

                            // Mappesti til sagshoved
                            TbxDocFolderPath.Text = Document_tools.ReplaceInvalidPathChars((Landaro.Parameters.generally_settings.doc_path_wo + "\\" + folder_name + "\\" + tbBilagsNr.Text).Replace("\\\\", "\\"));
                        }
                    }

                    TbxCaseNo.DataBindings.Add("Text", bs_CurrentWo_Header, "second_wo_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                }
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs bind_header_details (#FULL)", exc, Get_error_detail(step));
            }
        }

        // Refreshes the work order list views
        private void Refresh_wo_listview(string came_from)
        { 
            Refresh_wo_listview(true /* = refresh header view */, true /* = refresh line view */, came_from, true /* = move to saved row */, true /* = set progressbar position */, true /* = activate new button */, false /* = do not call this method for each row when bulk saving */);
        }
    }
}
