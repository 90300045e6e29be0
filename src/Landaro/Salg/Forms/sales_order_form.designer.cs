using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        private void gridBilag_reset_displaylayout()
        {
            Int32 cPos = 0;
                        
            UltraGridBand gridBilag_band = grid_sales_order_list.DisplayLayout.Bands[0];
            cPos++;
            gridBilag_band.Columns["OrdreStatus"].Width = 120;
            gridBilag_band.Columns["OrdreStatus"].MinWidth = 120;
            gridBilag_band.Columns["OrdreStatus"].MaxWidth = 120;
            gridBilag_band.Columns["OrdreStatus"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["OrdreStatus"].Hidden = false;
            gridBilag_band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["BilagsNr"].Width = 50;
            gridBilag_band.Columns["BilagsNr"].MinWidth = 50;
            gridBilag_band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            gridBilag_band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            gridBilag_band.Columns["BilagsNr"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["BilagsNr"].Hidden = false;
            gridBilag_band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cPos++;
            gridBilag_band.Columns["BilagsDato"].Width = 75;
            gridBilag_band.Columns["BilagsDato"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["BilagsDato"].Hidden = false;
            gridBilag_band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cPos++;
            gridBilag_band.Columns["FakKundeNr"].Width = 75;
            gridBilag_band.Columns["FakKundeNr"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundeNr"].Hidden = false;
            gridBilag_band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["FakKundeNavn"].Width = 150;
            gridBilag_band.Columns["FakKundeNavn"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundeNavn"].Hidden = false;
            gridBilag_band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["KundeReference"].Width = 150;
            gridBilag_band.Columns["KundeReference"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["KundeReference"].Hidden = false;
            gridBilag_band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["FakKundeAdr1"].Width = 150;
            gridBilag_band.Columns["FakKundeAdr1"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundeAdr1"].Hidden = false;
            gridBilag_band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["FakKundePostNr"].Width = 60;
            gridBilag_band.Columns["FakKundePostNr"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundePostNr"].Hidden = false;
            gridBilag_band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cPos++;
            gridBilag_band.Columns["FakKundeBy"].Width = 150;
            gridBilag_band.Columns["FakKundeBy"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundeBy"].Hidden = false;
            gridBilag_band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cPos++;
            gridBilag_band.Columns["FakKundeLand"].Width = 150;
            gridBilag_band.Columns["FakKundeLand"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["FakKundeLand"].Hidden = true;
            gridBilag_band.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["Alfa1"].Width = 150;
            gridBilag_band.Columns["Alfa1"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["Alfa1"].Hidden = false;
            gridBilag_band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["LockedBy"].Width = 75;
            gridBilag_band.Columns["LockedBy"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["LockedBy"].Hidden = false;
            gridBilag_band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["Subtotal"].Width = 100;
            gridBilag_band.Columns["Subtotal"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["Subtotal"].Hidden = false;
            gridBilag_band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBilag_band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            gridBilag_band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            cPos++;
            gridBilag_band.Columns["Moms"].Header.Caption = "Moms";
            gridBilag_band.Columns["Moms"].Width = 100;
            gridBilag_band.Columns["Moms"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["Moms"].Hidden = true;
            gridBilag_band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBilag_band.Columns["Moms"].Format = "###,###,###,##0.00";
            gridBilag_band.Columns["Moms"].FormatInfo = tools.NumberFormat(true);

            cPos++;
            gridBilag_band.Columns["Ialt"].Width = 100;
            gridBilag_band.Columns["Ialt"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["Ialt"].Hidden = false;
            gridBilag_band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBilag_band.Columns["Ialt"].Format = "###,###,###,##0.00";
            gridBilag_band.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);
            
            if (LicenseUtils.ModDepartments)
            {
                cPos++;
                gridBilag_band.Columns["department"].Width = 100;
                gridBilag_band.Columns["department"].Header.VisiblePosition = cPos;
                gridBilag_band.Columns["department"].Hidden = true;
                gridBilag_band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridBilag_band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                cPos++;
                if (!gridBilag_band.Columns.Exists("department_str"))
                    gridBilag_band.Columns.Add("department_str");
                gridBilag_band.Columns["department_str"].Width = 100;
                gridBilag_band.Columns["department_str"].Header.VisiblePosition = cPos;
                gridBilag_band.Columns["department_str"].Hidden = true;
                gridBilag_band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridBilag_band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            cPos++;
            if (!gridBilag_band.Columns.Exists("AppUserName"))
                gridBilag_band.Columns.Add("AppUserName");
            gridBilag_band.Columns["AppUserName"].Width = 100;
            gridBilag_band.Columns["AppUserName"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["AppUserName"].Hidden = true;
            gridBilag_band.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            

            cPos++;
            gridBilag_band.Columns["LeveringsDato"].Width = 75;
            gridBilag_band.Columns["LeveringsDato"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["LeveringsDato"].Hidden = true;
            gridBilag_band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cPos++;
            gridBilag_band.Columns["WoDescription"].Width = 150;
            gridBilag_band.Columns["WoDescription"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["WoDescription"].Hidden = true;
            gridBilag_band.Columns["WoDescription"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["WoInternalText"].Width = 150;
            gridBilag_band.Columns["WoInternalText"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["WoInternalText"].Hidden = true;
            gridBilag_band.Columns["WoInternalText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["WoSolution"].Width = 150;
            gridBilag_band.Columns["WoSolution"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["WoSolution"].Hidden = true;
            gridBilag_band.Columns["WoSolution"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cPos++;
            gridBilag_band.Columns["sales_person"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["sales_person"].Hidden = true;
            gridBilag_band.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            cPos++;
            if (!gridBilag_band.Columns.Exists("sales_person_str"))
                gridBilag_band.Columns.Add("sales_person_str");
            gridBilag_band.Columns["sales_person_str"].Width = 100;
            gridBilag_band.Columns["sales_person_str"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["sales_person_str"].Hidden = true;
            gridBilag_band.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridBilag_band.Columns["sales_person_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            cPos++;
            gridBilag_band.Columns["TaskType"].Width = 100;
            gridBilag_band.Columns["TaskType"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["TaskType"].Hidden = true;
            gridBilag_band.Columns["TaskType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridBilag_band.Columns["TaskType"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            cPos++;
            if (!gridBilag_band.Columns.Exists("TaskType_str"))
                gridBilag_band.Columns.Add("TaskType_str");
            gridBilag_band.Columns["TaskType_str"].Width = 100;
            gridBilag_band.Columns["TaskType_str"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["TaskType_str"].Hidden = true;
            gridBilag_band.Columns["TaskType_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridBilag_band.Columns["TaskType_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gridBilag_band.Columns["TaskType_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            cPos++;
            gridBilag_band.Columns["ProFormaNo"].Width = 80;
            gridBilag_band.Columns["ProFormaNo"].MinWidth = 50;
            gridBilag_band.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            gridBilag_band.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            gridBilag_band.Columns["ProFormaNo"].Header.VisiblePosition = cPos;
            gridBilag_band.Columns["ProFormaNo"].Hidden = true;
            gridBilag_band.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            gridBilag_band.Columns["ProFormaNo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            gridBilag_band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            gridBilag_band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            gridBilag_band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            gridBilag_band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            gridBilag_band.Columns["EANNr"].Header.Caption = "EAN Nr.";
            gridBilag_band.Columns["Ialt"].Header.Caption = "I alt";
            gridBilag_band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            gridBilag_band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            gridBilag_band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            gridBilag_band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            gridBilag_band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            gridBilag_band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            gridBilag_band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            gridBilag_band.Columns["KundeReference"].Header.Caption = "KundeReference";
            gridBilag_band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            gridBilag_band.Columns["LevKundeAdr1"].Header.Caption = "Lev.adr.";
            gridBilag_band.Columns["LevKundeNavn"].Header.Caption = "Lev.KundeNavn";
            gridBilag_band.Columns["LockedBy"].Header.Caption = "Låst af";
            gridBilag_band.Columns["Moms"].Header.Caption = "Moms";
            gridBilag_band.Columns["OrdreStatus"].Header.Caption = "Status";
            gridBilag_band.Columns["Subtotal"].Header.Caption = "Subtotal";
            gridBilag_band.Columns["Valuta"].Header.Caption = "Valuta";
            gridBilag_band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            gridBilag_band.Columns["ProFormaNo"].Header.Caption = "Proforma";
            gridBilag_band.Columns["WoDescription"].Header.Caption = "Beskrivelse";
            gridBilag_band.Columns["WoInternalText"].Header.Caption = "Intern tekst";
            gridBilag_band.Columns["WoSolution"].Header.Caption = "Løsning";
            if (is_archive)
                gridBilag_band.Columns["AppUserName"].Header.Caption = "Bogført af";
            else
                gridBilag_band.Columns["AppUserName"].Header.Caption = "Oprettet af";
            gridBilag_band.Columns["Alfa1"].Header.Caption = sales_translate.Text1;
            gridBilag_band.Columns["Alfa2"].Header.Caption = sales_translate.Text2;
            gridBilag_band.Columns["Alfa3"].Header.Caption = sales_translate.Text3;
            gridBilag_band.Columns["Alfa4"].Header.Caption = sales_translate.Text4;
            gridBilag_band.Columns["Alfa5"].Header.Caption = sales_translate.Text5;

            string[] cols = {"FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", 
                            "FakKundeAtt", "LockedBy", "Valuta", "FakKundePostNr", "FakKundeLand", "OrdreStatus",
                            "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt", "LevKundeNavn", "LevKundeAdr1",
                            "OrdreReference", "KundeReference", "PDFEmail", "LeveringsDato", "Alfa1", "Alfa2", "Alfa3",
                            "Alfa4", "Alfa5", "WoDescription", "WoInternalText", "WoSolution",  "ProFormaNo", "AppUserName"};

            string[] hidden_cols = { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", 
                                     "FakKundeBy", "FakKundeLand", "Alfa1", "LockedBy", "Subtotal", "Ialt" };
            ultragrid.set_grid_column_default_settings(gridBilag_band, cols, hidden_cols);

            ultragrid.set_grid_override_settings(grid_sales_order_list, true, true, true, true, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            
            if (LicenseUtils.ModDepartments && gridBilag_band.Columns.Exists("department_str"))
            {
                gridBilag_band.Columns["department_str"].Header.Caption = "Afdeling";
                gridBilag_band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            if (gridBilag_band.Columns.Exists("sales_person_str"))
            {
                gridBilag_band.Columns["sales_person_str"].Header.Caption = "Sælger";
                gridBilag_band.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            if (gridBilag_band.Columns.Exists("TaskType_str"))
            {
                gridBilag_band.Columns["TaskType_str"].Header.Caption = "JobType";
                gridBilag_band.Columns["TaskType_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            df_grid_display = ultragrid.get_displaylayout(grid_sales_order_list);
            ultragrid.sel_displaylayout(grid_sales_order_list, this.Name);

            gridBilag_band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gridBilag_band.Columns["OrdreStatus"].SortComparer = new StatusSortComparer();
        }

        private void grid_sales_order_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }

        private void grid_sales_order_list_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_sales_order_list, this.Name, e, df_grid_display);
        }

        private void grid_sales_order_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (LicenseUtils.ModDepartments)
            {
                int department_id = 0;
                try
                {
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            DataRow dr = _dt_departments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            if (dr != null)
                                e.Row.Cells["department_str"].Value = dr["name"].ToString();
                            else
                                e.Row.Cells["department_str"].Value = department_id;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "sales_order_form.cs gridBilag_InitializeRow (#department_str)", ex, "department_id: " + department_id);
                }
            }


            int sales_person_id = 0;
            try
            {
                if (e.Row.Cells.Exists("sales_person"))
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);

                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        DataRow dr = _dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        if (dr != null)
                            e.Row.Cells["sales_person_str"].Value = dr["name"].ToString();
                        else
                            e.Row.Cells["sales_person_str"].Value = sales_person_id;
                    }
                    else
                        e.Row.Cells["sales_person_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "sales_order_form.cs grid_sales_order_list_InitializeRow (#sales_person)", ex, "sales_person_id: " + sales_person_id);
            }

            int TaskType = 0;
            try
            {
                if (e.Row.Cells.Exists("TaskType"))
                    int.TryParse(e.Row.Cells["TaskType"].Value.ToString(), out TaskType);

                if (e.Row.Cells.Exists("TaskType_str"))
                {
                    if (TaskType != 0)
                    {
                        ProjTaskTypes dr = _TaskTypes.Where(w => w.type_id == TaskType).FirstOrDefault();

                        if (dr != null)
                            e.Row.Cells["TaskType_str"].Value = dr.name;
                        else
                            e.Row.Cells["TaskType_str"].Value = TaskType;
                    }
                    else
                        e.Row.Cells["TaskType_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "sales_order_form.cs gridBilag_InitializeRow (#TaskType_str)", ex, "TastType: " + TaskType);
            }

            try
            {
                int _BookedBy = 0;
                if (is_archive && e.Row.Cells.Exists("m_by"))
                    int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);
                else if (e.Row.Cells.Exists("c_by"))
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var dr = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new g<String>(b.Field<String>("Loginname"))).ToList().FirstOrDefault();
                if (dr != null)
			        if (e.Row.Cells.Exists("AppUserName"))
                        e.Row.Cells["AppUserName"].Value = dr.Loginname;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "sales_order_form.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }

            if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = Color.White;
            }
            else if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(174, 213, 129);
            }
            else if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }
            else if ((Int32)e.Row.Cells["OrdreStatus_id"].Value == 5) { }
        }
    }
}
