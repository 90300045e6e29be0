using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new
    {
        #region Windows Form Designer generated code

        private void PrintLabel(string LabelName)
        {
            // label
            switch (LabelName)
            {
                case "Label":
                    string s_printer_name_label = "dk";
                    Landaro.Reports.ReportDetail rep_label = new Landaro.Reports.ReportDetail(null, "VareLabel"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm.RemoveFromList = blackListRepOutputType;
                    PrintForm.tbNumberOfCopies.Value = rep_label.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult = PrintForm.ShowDialog();
                    if (PrintFormResult == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel = new Landaro.Reports.ReportsStock(rep_label);
                        if (rep_vLabel.PrintVareLabel(rep_label,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        (int)PrintForm.tbNumberOfCopies.Value,
                                                        s_printer_name_label
                                                        , false
                                                        ))
                        {
                        }
                    }

                    break;
                case "Label_pris":
                    string s_printer_name_label_pris = "dk";
                    Landaro.Reports.ReportDetail rep_label_pris = new Landaro.Reports.ReportDetail(null, "VareLabelMedPris"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label_pris
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm_pris = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType2 = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm_pris.RemoveFromList = blackListRepOutputType2;
                    PrintForm_pris.tbNumberOfCopies.Value = rep_label_pris.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult_pris = PrintForm_pris.ShowDialog();
                    if (PrintFormResult_pris == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm_pris.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm_pris.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult_pris == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm_pris.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel_pris = new Landaro.Reports.ReportsStock(rep_label_pris);
                        if (rep_vLabel_pris.PrintVareLabelMedPris(rep_label_pris,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        (int)PrintForm_pris.tbNumberOfCopies.Value,
                                                        s_printer_name_label_pris
                                                        , false
                                                        , false
                                                        ))
                        {
                        }
                    }

                    break;
                case "Label_pris_moms":
                    string s_printer_name_label_pris_moms = "dk";
                    Landaro.Reports.ReportDetail rep_label_pris_moms = new Landaro.Reports.ReportDetail(null, "VareLabelMedPris"
                                                                                , null
                                                                                , null
                                                                                , null
                                                                                , s_printer_name_label_pris_moms
                                                                                );

                    Landaro.Functions.PromptPrint PrintForm_pris_moms = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> blackListRepOutputType3 = new List<RepOutputType> {
                        RepOutputType.IndlejetWindow, RepOutputType.PowerBI, RepOutputType.ExportExcel
                    };
                    PrintForm_pris_moms.RemoveFromList = blackListRepOutputType3;
                    PrintForm_pris_moms.tbNumberOfCopies.Value = rep_label_pris_moms.NumCopies;
                    System.Windows.Forms.DialogResult PrintFormResult_pris_moms = PrintForm_pris_moms.ShowDialog();
                    if (PrintFormResult_pris_moms == System.Windows.Forms.DialogResult.OK)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = PrintForm_pris_moms.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)PrintForm_pris_moms.tbNumberOfCopies.Value;
                    }
                    else if (PrintFormResult_pris_moms == System.Windows.Forms.DialogResult.Cancel)
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = -1; Landaro.Utilities.GlobalVar.PrintCopies = -1; }
                    else
                    { Landaro.Utilities.GlobalVar.PrintOutputTo = 0; Landaro.Utilities.GlobalVar.PrintCopies = 1; }
                    PrintForm_pris_moms.Dispose();

                    if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        // skriv saet til labelprinter
                        Landaro.Reports.ReportsStock rep_vLabel_pris_moms = new Landaro.Reports.ReportsStock(rep_label_pris_moms);
                        if (rep_vLabel_pris_moms.PrintVareLabelMedPris(rep_label_pris_moms,
                                                        this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                        1,
                                                        s_printer_name_label_pris_moms
                                                        , false
                                                        , true
                                                        ))
                        {
                        }
                    }

                    break;
            }

        }
        private void BtnProductStatistics_Click(object sender, EventArgs e)
        {
            using (var _dbconn = new Landaro.DAL.db_conn())
            {
                string VareNr = this.gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                dt_InvenTransactions = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_item_no(_dbconn.da, VareNr);

                ProductStatistics _ProductStatistics = new ProductStatistics();

                _ProductStatistics.Text = "Varestatistik";

                _ProductStatistics.dt_FinancialItems = dt_InvenTransactions;
                _ProductStatistics.DtpListStartDate.Value = DateTime.Today.Date.AddYears(-1);
                _ProductStatistics.DtpListSlutDate.Value = DateTime.Today.Date;

                _ProductStatistics.ShowDialog();
            }
        }

        private void BtnCalcSalesPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdSalg_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdSalg_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }

        private void BtnCalcCostPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdKost_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdKost_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }

        private void BtnCalcListPrice_Click(object sender, EventArgs e)
        {
            decimal eCalcValue = 0.00m;
            string ResultCalcValue = "";

            decimal.TryParse(Convert.ToString(this.eStdKostMore_generelt.Value), out eCalcValue);
            Landaro.Functions.Landaro_calculator LandaroCalculatorForm = new Landaro.Functions.Landaro_calculator();
            if (eCalcValue != 0.00m)
            {
                LandaroCalculatorForm.ultraCalculator1.ParseString(eCalcValue.ToString());
            }
            LandaroCalculatorForm.ShowDialog();

            if (LandaroCalculatorForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                ResultCalcValue = LandaroCalculatorForm.ultraCalculator1.DisplayValue.ToString();
                decimal _ResultCalcValueToSet;
                decimal.TryParse(ResultCalcValue, out _ResultCalcValueToSet);
                eStdKostMore_generelt.Value = _ResultCalcValueToSet;
            }
            LandaroCalculatorForm.Dispose();
        }
        private void eLand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && this.CbCountry.Focused && !this.CbCountry.ReadOnly)
            {
                GlobalFormLib.SelectSearchFromGridForm_3 Valgform = new GlobalFormLib.SelectSearchFromGridForm_3();

                CWaitFormSmall cWait = new CWaitFormSmall();
                cWait.Show();
                cWait.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                cWait.settext1("Indlæser.. [ Lande ]..");

                if (this._dtCountry.Rows.Count == 0)
                {
                    using (var _dbconn = new Landaro.DAL.db_conn(this.Name))
                    {
                        this._dtCountry = Landaro.DAL.db_addresses_func.get_active_countries(_dbconn.da);
                    } // using db_conn
                }

                cWait.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
                cWait.CloseWaitForm();
                cWait.Dispose();

                Valgform._dtValgFra = this._dtCountry;
                Valgform._field1_name = "Name";
                Valgform._field1_title = "Land";
                Valgform._field1_search = true;
                Valgform._field1_width = 150;
                Valgform._field2_name = "Country_ShortName";
                Valgform._field2_title = "Forkortelse";
                Valgform._field2_search = true;
                Valgform._field2_width = 100;
                Valgform.empty_grid = false;

                Valgform.tbx_search_col1.Text = "";
                Valgform.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                Valgform.empty_grid = false;
                Valgform.form_width = 450;
                Valgform.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                Valgform.tbSearchText.Focus();

                DialogResult Valgform_result = Valgform.ShowDialog();
                if (Valgform_result == DialogResult.OK)
                { this.CbCountry.Text = Valgform.gridValgFrom.ActiveRow.Cells[1].Value.ToString(); }
            }
        }
        #endregion

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
