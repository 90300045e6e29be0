#region MainformLandaro Designer
using DavanService.Classes;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using Landaro.Baglandpanel;
using Landaro.Dallelix;
using Landaro.DAL;
using Landaro.Dashboard;
using Landaro.EDI;
using Landaro.EDI.SFTP;
using NorraRix;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.MailService;
using Landaro.Opgaver;
using Landaro.Parameters;
using Landaro.Plugin;
using Landaro.Reports;
using Landaro.Salg;
using Landaro.Shared_forms;
using Landaro.Shared_forms.all_modules;
using Landaro.Shared_forms.CustomControls;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Reeft;
using Landaro.Utilities;
using Landaro.Vare;
using GavModel;

namespace Landaro
{
    public partial class MainformLandaro
    {
        private void SettingsMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            string UnikFormName = tools.UnikFormStamp();

            switch (SubMenuGroup)
            {
                #region Opsæt

                //Window 
                case 0:
                    switch (ItemKey)
                    {
                        case "Brugere":
                            {
                                MainformLandaro form = this;

                                int CurrentColorTheme = current_user.ColorTheme;
                                int CurrentMainMenuStyle = current_user.MainMenuStyle;
                                AppUsersFormClosed = false;
                                AppUsersForm frm = new AppUsersForm()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.FormClosed += new FormClosedEventHandler(AppUsersForm_FormClosed);
                                frm.Show();

                                try
                                {
                                    //start tjekkeur i Thread
                                    System.Threading.Thread T = new System.Threading.Thread(() => form.MonitorUserSettings(CurrentColorTheme, CurrentMainMenuStyle));
                                    T.Start();
                                }
                                catch (Exception)
                                {

                                }
                            }
                            break;

                        case "Firmaoplysninger":
                            {
                                Firmaoplysninger frm = new Firmaoplysninger()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    Top = 10,
                                    Left = 150,
                                    StartPosition = FormStartPosition.CenterScreen
                                }
                                ;
                                frm.FormClosed += new FormClosedEventHandler(AppUsersForm_FormClosed);
                                frm.ShowDialog();

                                if (frm.SaveHasBeMade)
                                {
                                    UpdInMemoryLists.upd_CompanyInfo(true);
                                    statusbar1.Panels["Company"].Text = "Firma: " + InMemoryLists.CompanyInfo().Navn;
                                    statusbar1.Refresh();

                                    SetMainFormData();
                                    LoadStyleFiles();
                                }

                                //Farve på MDI-klienten
                                foreach (Control ctl in this.Controls)
                                {
                                    mdiclient = ctl as MdiClient;
                                    if (mdiclient != null)
                                    {
                                        mdiclient.BackColor = GlobalVar.ActiveColor;
                                    }
                                }
                            }
                            break;
                    }

                    break;

                //Grid 
                case 1:
                    switch (ItemKey)
                    {
                        case "Afdelinger":
                            {
                                add_departments frm = new add_departments()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Betalingsbetingelser":
                            {
                                Betalingsbetingelser frm = new Betalingsbetingelser()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Byer / postnr":
                            if (ProductTools.is_static_product_loaeded())
                            {
                                zipcodes frm = new zipcodes()
                                {
                                    Text = ItemKey,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }

                            break;

                        case "Dimensioner":
                            {
                                NorraRix.Dimension frm = new NorraRix.Dimension()
                                {
                                    MdiParent = this,
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Faste tekster":
                            {
                                TextArchiv frm = new TextArchiv("Finans", "Kassekladde")
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;

                                frm.Show();
                            }
                            break;

                        case "Købskontering":
                            {
                                Købskontering frm = new Købskontering()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Lande":
                            if (ProductTools.is_static_product_loaeded())
                            {
                                countries frm = new countries()
                                {
                                    Text = ItemKey,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }

                            break;

                        case "Medarbejdere":
                            if (ProductTools.is_static_product_loaeded())
                            {
                                Landaro.Shared_forms.all_modules.Medarbejdere frm = new Landaro.Shared_forms.all_modules.Medarbejdere()
                                {
                                    Text = ItemKey,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "EmployeeGroups":
                            {
                                Employee_Groups frm = new Employee_Groups()
                                {
                                    Text = "Medarbejdergrupper",
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Momskoder":
                            {
                                VatCodesForm frm = new VatCodesForm()
                                {
                                    Text = ItemKey,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Nummerserier":
                            {
                                NumSeries frm = new NumSeries()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "Salgskontering":
                            {
                                Salgskontering frm = new Salgskontering()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;

                        case "DocTemplates":
                            {
                                DocumentsTemplates frm = new DocumentsTemplates()
                                {
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                                break;
                            }
                        case "Timetyper":
                            {
                                TimeEntryTypesForm frm = new TimeEntryTypesForm()
                                {
                                    Text = ItemKey,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;
                        case "Valuta":
                            {
                                Valutakartotek frm = new Valutakartotek()
                                {
                                    Text = ItemKey,
                                    Tag = UnikFormName,
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            break;
                    }
                    break;
                //Reports 
                case 2:
                    switch (ItemKey)
                    {
                        case "Balance":
                            Reports.Reports frm0 = new Reports.Reports(0, "")
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm0.Show();
                            break;

                        case "Bilag":
                            Reports.Reports frm1 = new Reports.Reports(3, "Bilagsrapporter")
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm1.Show();
                            break;

                        case "Egne":
                            Reports.Reports frm2 = new Reports.Reports(2, "")
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm2.Show();
                            break;

                        case "System":
                            Reports.Reports frm3 = new Reports.Reports(1, "")
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm3.Show();
                            break;
                    }

                    break;

                //Imp/export 
                case 3:
                    switch (ItemKey)
                    {
                        case "Data import":
                            Prompt_data_import frm1 = new Prompt_data_import("Data import")
                            {
                            }
                            ;
                            frm1.RemoveImportTypeList = new List<Utilities.ImportDefType>() { Utilities.ImportDefType.ITengross };
                            DialogResult dialogResult1 = frm1.ShowDialog();
                            if (dialogResult1 == DialogResult.OK)
                            {
                                string imp = Convert.ToString(frm1.rdo_data_import.Value);
                                int imp_id = -1;
                                if (frm1.rdo_data_import.Value != null) int.TryParse(imp, out imp_id);

                                if (imp_id == (int)Utilities.ImportDefType.FinancialAccounts)
                                {
                                    ImportFinancialAccounts frm = new ImportFinancialAccounts()
                                    {
                                        Text = Utilities.SystemEnums.GetDescription(Utilities.ImportDefType.FinancialAccounts) + " import",
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }
                                    ;
                                    frm.Show();
                                }
                                else if (imp_id == (int)Utilities.ImportDefType.ITengross) 
                                { 

                                }
                                else if (imp_id >= 0)
                                {
                                    data_import frm = new data_import((Utilities.ImportDefType)imp_id)
                                    {
                                        Text = Utilities.SystemEnums.GetDescription((Utilities.ImportDefType)imp_id) + " import",
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }
                                    ;
                                    frm.Show();
                                }
                            }


                            break;

                        case "Data mellem regnskaber":
                            CompanyDAL compDataDAL = new CompanyDAL();
                            DataTable DTCompanies = compDataDAL.GetCompanyList();

                            if (DTCompanies.Rows.Count > 1)
                            {
                                Sync_between_companies frm = new Sync_between_companies()
                                {
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }
                                ;
                                frm.Show();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Der er kun oprettet et regnskab og der kan derfor ikke blive synkroniseret data mellem regnskaber", "Data mellem regnskaber");
                            }
                            break;
                    }

                    break;

                //Settings
                case 4:
                    switch (ItemKey)
                    {
                        case "Landaro settings":
                            Shared_forms.landaro_settings_form frm0 = new Shared_forms.landaro_settings_form(GlobalVar.ActiveId, 0)
                            {
                                Text = "Landaro opsætning",
                                StartPosition = FormStartPosition.CenterScreen
                            }
                            ;
                            frm0.ShowDialog();
                            Set_InMemoryParameters(true);   //Reload af opdaterede indstillinger

                            break;

                        case "Landaro2Reeft stamdata":
                            landaro_to_reeft frm1 = new landaro_to_reeft()
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm1.Show();
                            break;

                        case "Integration":
                            Integration frm2 = new Integration()
                            {
                                Text = ItemKey,
                                Tag = UnikFormName,
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;

                            frm2.Show();
                            break;

                        case "Data import":
                            Prompt_data_import frm3 = new Prompt_data_import("Data import opsætning");
                            DialogResult dialogResult = frm3.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                int imp_id = -1;
                                if (frm3.rdo_data_import.Value != null) int.TryParse(frm3.rdo_data_import.Value.ToString(), out imp_id);
                                Utilities.ImportDefType ImpType = (Utilities.ImportDefType)imp_id;

                                if (imp_id == (int)Utilities.ImportDefType.FinancialAccounts)
                                {
                                    ImportFileDefFtp frm = new ImportFileDefFtp(ImpType)
                                    {
                                        Text = ItemKey,
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }
                                    ;
                                    frm.Show();
                                }
                                else if (imp_id == (int)Utilities.ImportDefType.ITengross)
                                {
                                    ImportFileDefFtp frm = new ImportFileDefFtp(Utilities.ImportDefType.ITengross)
                                    {
                                        Text = Utilities.SystemEnums.GetDescription(Utilities.ImportDefType.ITengross) + " import opsætning",
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }
                                    ;
                                    frm.Show();
                                }
                                else if (imp_id >= 0)
                                {
                                    ImportFileDef frm = new ImportFileDef(ImpType)
                                    {
                                        Text = Utilities.SystemEnums.GetDescription(ImpType) + " import opsætning",
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }
                                    ;
                                    frm.Show();
                                }
                            }

                            break;
                        case "Mail service":
                            MailService_settings frm4 = new MailService_settings()
                            {
                                Text = "Mail service",
                                MdiParent = this,
                                StartPosition = FormStartPosition.Manual,
                                Top = 0,
                                Left = 0
                            }
                            ;
                            frm4.Show();
                            break;
                    }

                    break;

                #endregion
            }
        }

        private void CheckChildren(TreeNode rootNode, bool isChecked)
        {
            foreach (TreeNode node in rootNode.Nodes)
            {
                CheckChildren(node, isChecked);
                node.Checked = isChecked;
            }
        }

        private void AppUsersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is AppUsersForm)
                AppUsersFormClosed = true;
        }

        private void SetMainFormData()
        {
            Text = ToolLib.MyAssemblyInfo.Product + " Regnskab: " + GlobalVar.ActiveCompanyName;
        }
    }
}
#endregion
