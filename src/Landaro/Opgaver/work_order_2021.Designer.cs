using ToolLib;
using static Landaro.Shared.RunAsAdmin2;
using MenuToolLib;
using GlobalCacheAll;
using System.Windows.Forms;
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using static Landaro.Opgaver.Const_enums;
using System.Data.SqlClient;
using Landaro.Services;
using Landaro.Services.Integration;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using static Landaro.Mailservice.CloudMail;
using static Landaro.Mailservice.Mail;
using static Landaro.Functions.Weeks;
using System.Data.SqlTypes;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {

        private void bind_header_details()
        {
            string error_step = "error_step: 1";
            try
            {
                if (bs_CurrentWo_Header != null)
                {
                    error_step = "error_step: 2";
                    DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                    DbFunctionsAll.ClearBindingInControl(gbAndreOpgaver);
                    DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                    DbFunctionsAll.ClearBindingInControl(gbTotaler);
                    DbFunctionsAll.ClearBindingInControl(gbOpgaveInfo);
                    DbFunctionsAll.ClearBindingInControl(GbProfit);
                    DbFunctionsAll.ClearBindingInControl(GbProductSurcharge);
                    DbFunctionsAll.ClearBindingInControl(GbServiceSurcharge);

                    tbOpgBeskrivelse.DataBindings.Clear();
                    tbOpgInternTxt.DataBindings.Clear();
                    tbOpgLoesning.DataBindings.Clear();

                    error_step = "error_step: 3";
                    checkbox_Locked.DataBindings.Add("Checked", bs_CurrentWo_Header, "Locked", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLockedBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LockedBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 4";
                    cbFakKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakNavn.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAtt.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAtt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAdr1.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakAdr2.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakPostNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakBy.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbFakLand.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeLand", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbBilagsNr.DataBindings.Add("Text", bs_CurrentWo_Header, "BilagsNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProForma.DataBindings.Add("Text", bs_CurrentWo_Header, "ProFormaNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbDimension.DataBindings.Add("Value", bs_CurrentWo_Header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 5";
                    cbBilagsDato.DataBindings.Clear();
                    cbBilagsDato.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 6";
                    cbBilagsDato_info.DataBindings.Clear();
                    cbBilagsDato_info.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 7";
                    cbBetaling.DataBindings.Add("Text", bs_CurrentWo_Header, "BetalBetTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbBetaling.DataBindings.Add("Value", bs_CurrentWo_Header, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    cbPrisKode.DataBindings.Add("Text", bs_CurrentWo_Header, "DebPrisKode", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 8";
                    cbForfald.DataBindings.Clear();
                    cbForfald.DataBindings.Add("Value", bs_CurrentWo_Header, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 9";
                    tbEAN.DataBindings.Add("Text", bs_CurrentWo_Header, "EANNr").ReadValue();
                    tbEankontakt.DataBindings.Add("Text", bs_CurrentWo_Header, "EANKontakt").ReadValue();

                    checkbox_PDFFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "PDFviaEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_EFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "OIO_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_PrintFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "print_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 10";
                    tbPDFMail.DataBindings.Add("Text", bs_CurrentWo_Header, "PDFEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    tbOrdreReference.DataBindings.Add("Text", bs_CurrentWo_Header, "OrdreReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbKundeRef.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbKundeRef_fp.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbEanFinKonto.DataBindings.Add("Text", bs_CurrentWo_Header, "FinansKontoNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();


                    error_step = "error_step: 11";
                    tbx_opg_title.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgTitle", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgBeskrivelse.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgLoesning.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgInternTxt.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 12";
                    Cb_wo_status.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    cbOprettetDato.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgCreatedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_responsible.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 13";
                    Cb_planned_start_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_planned_start_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 14";
                    Cb_planned_end_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_planned_end_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    Cb_type.DataBindings.Add("Value", bs_CurrentWo_Header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_departments.DataBindings.Add("Value", bs_CurrentWo_Header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_material_price.DataBindings.Add("Value", bs_CurrentWo_Header, "material_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_ydelser_price.DataBindings.Add("Value", bs_CurrentWo_Header, "ydelser_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_fixed_price.DataBindings.Add("Value", bs_CurrentWo_Header, "fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_is_fixed_price.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxIsCritical.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_critical", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 15";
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

                    error_step = "error_step: 16";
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

                    error_step = "error_step: 17";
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
                    tbProjektNummer.DataBindings.Add("Text", bs_CurrentWo_Header, "proj_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbProjArter.DataBindings.Add("Value", bs_CurrentWo_Header, "art_id", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    cb_inven_locations.DataBindings.Add("Value", bs_CurrentWo_Header, "Lokation", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 18";
                    checkbox_sync_to_mobil.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_mobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 19";
                    if (Landaro.Parameters.developer_settings.Setting02)
                    {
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
                    }
                    else
                        CbxUseCalcLineProfit.Checked = false;

                    if (Landaro.Parameters.developer_settings.Setting04)
                    {
                        TbxProductSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        TbxProductSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        TbxProductSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ProductSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        TbxServiceSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        TbxServiceSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        TbxServiceSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ServiceSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    }
                    else
                    {
                        TbxProductSurchargeProduct.Text = "";
                        TbxProductSurchargeText.Text = "";
                        TbxProductSurchargePct.Value = 0.00m;
                        TbxServiceSurchargeProduct.Text = "";
                        TbxServiceSurchargeText.Text = "";
                        TbxServiceSurchargePct.Value = 0.00m;
                    }
                    var wo_header = (Utilities.EF.OPGHVD_TMP)bs_CurrentWo_Header.Current;
                    if (wo_header.ParentNo > 0)
                        LblChildDisplayNo.Text = $"{wo_header.ParentNo} -";
                    else
                        LblChildDisplayNo.Text = "";
                    TbxChildDisplayNo.DataBindings.Add("Text", bs_CurrentWo_Header, "ChildDisplayNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", $"{DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")}", "work_order_2021.cs bind_header_details (#FULL)", ex, get_error_detail(error_step));
            }
        }
        private void refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh)
        {
            refresh_wo_listview(reselect_row, reload_layout, came_from, with_refresh, true);
        }

    }
}
