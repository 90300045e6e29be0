/*
 * Sets up and fills the subscription list grid on the Subscriptions form, and links row activity
 * to the form's tabs and debitor detail fields. InitializeLayout hides every column, then shows a
 * fixed sequence of bound and added display columns, sets their captions and row selection, and
 * stores the grid's layout in df_grid_display_Abb before sel_displaylayout runs. InitializeRow
 * then fills the added columns for each row from _dtDebitor, list_department and the Status value.
 * AfterRowActivate copies the debitor matching tbDebitorNr into the detail text boxes and the form
 * caption. BeforeColumnChooserDisplayed passes the stored layout to GridColumnChooser, so it
 * depends on InitializeLayout having run first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class Subscriptions : Form
    {
        private void gridAbbList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridAbbList.DisplayLayout.Bands[0];
            // Keys in this list are matched exactly and case-sensitively by Key.Equals. Matching
            // columns are kept out of the column chooser, while every other column starts hidden
            // but can still be picked there.
            string[] SkjulKolonne = { "AbbNr", "DebitorNr", "Oprettet", "Rettet", "OprettetAf", "RettetAf" };
            // Every column, bound or not, starts hidden and offered in the chooser. The blocks
            // below then show only the chosen ones, so a new data column stays hidden unless it is
            // added here.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.get_glob_missing_column_names(band.Columns[i]);
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                if (SkjulKolonne.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                }
            }
            // pos numbers the visible order from 1: AbbNr 1, NavnStr 2, StatusStr 3 and so on up
            // to PopupNotat 13, department 14 and department_str 15. Moving a block changes every
            // later position.
            pos += 1;
            // AbbNr is in SkjulKolonne, so it is shown yet stays out of the chooser and cannot be
            // hidden by the user. It is read without an Exists check, so the bound data must
            // supply it.
            band.Columns["AbbNr"].Width = 75;
            band.Columns["AbbNr"].Hidden = false;
            band.Columns["AbbNr"].Header.VisiblePosition = pos;
            band.Columns["AbbNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            pos += 1;
            // Added columns are unbound and empty until InitializeRow fills them. The Exists check
            // means a source that already has the key reuses that column instead of getting a
            // second one.
            if (!band.Columns.Exists("NavnStr")) band.Columns.Add("NavnStr");
            band.Columns["NavnStr"].Width = 200;
            band.Columns["NavnStr"].Hidden = false;
            band.Columns["NavnStr"].Header.VisiblePosition = pos;
            band.Columns["NavnStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The filter operator is reset and then set to Contains, so typing in the filter row
            // matches any part of the text. For example, "vej" finds a row whose address contains
            // "Skovvej 3".
            band.Columns["NavnStr"].ResetFilterOperatorDefaultValue();
            band.Columns["NavnStr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("StatusStr")) band.Columns.Add("StatusStr");
            band.Columns["StatusStr"].Width = 80;
            band.Columns["StatusStr"].Hidden = false;
            band.Columns["StatusStr"].Header.VisiblePosition = pos;
            band.Columns["StatusStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["StatusStr"].ResetFilterOperatorDefaultValue();
            band.Columns["StatusStr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Adresse1")) band.Columns.Add("Adresse1");
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].Header.VisiblePosition = pos;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Adresse1"].ResetFilterOperatorDefaultValue();
            band.Columns["Adresse1"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Adresse2")) band.Columns.Add("Adresse2");
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].Header.VisiblePosition = pos;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Adresse2"].ResetFilterOperatorDefaultValue();
            band.Columns["Adresse2"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("PostNr")) band.Columns.Add("PostNr");
            band.Columns["PostNr"].Width = 50;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].Header.VisiblePosition = pos;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PostNr"].ResetFilterOperatorDefaultValue();
            band.Columns["PostNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Bynavn")) band.Columns.Add("Bynavn");
            band.Columns["Bynavn"].Width = 100;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].Header.VisiblePosition = pos;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Bynavn"].ResetFilterOperatorDefaultValue();
            band.Columns["Bynavn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Telefon")) band.Columns.Add("Telefon");
            band.Columns["Telefon"].Width = 80;
            band.Columns["Telefon"].Hidden = false;
            band.Columns["Telefon"].Header.VisiblePosition = pos;
            band.Columns["Telefon"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Telefon"].ResetFilterOperatorDefaultValue();
            band.Columns["Telefon"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("SECVR")) band.Columns.Add("SECVR");
            band.Columns["SECVR"].Width = 80;
            band.Columns["SECVR"].Hidden = false;
            band.Columns["SECVR"].Header.VisiblePosition = pos;
            band.Columns["SECVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["SECVR"].ResetFilterOperatorDefaultValue();
            band.Columns["SECVR"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("EMail")) band.Columns.Add("EMail");
            band.Columns["EMail"].Width = 150;
            band.Columns["EMail"].Hidden = false;
            band.Columns["EMail"].Header.VisiblePosition = pos;
            band.Columns["EMail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["EMail"].ResetFilterOperatorDefaultValue();
            band.Columns["EMail"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Homepage")) band.Columns.Add("Homepage");
            band.Columns["Homepage"].Width = 150;
            band.Columns["Homepage"].Hidden = false;
            band.Columns["Homepage"].Header.VisiblePosition = pos;
            band.Columns["Homepage"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Homepage"].ResetFilterOperatorDefaultValue();
            band.Columns["Homepage"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("Kontakt")) band.Columns.Add("Kontakt");
            band.Columns["Kontakt"].Width = 150;
            band.Columns["Kontakt"].Hidden = false;
            band.Columns["Kontakt"].Header.VisiblePosition = pos;
            band.Columns["Kontakt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Kontakt"].ResetFilterOperatorDefaultValue();
            band.Columns["Kontakt"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            if (!band.Columns.Exists("PopupNotat")) band.Columns.Add("PopupNotat");
            band.Columns["PopupNotat"].Width = 150;
            band.Columns["PopupNotat"].Hidden = false;
            band.Columns["PopupNotat"].Header.VisiblePosition = pos;
            band.Columns["PopupNotat"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PopupNotat"].ResetFilterOperatorDefaultValue();
            band.Columns["PopupNotat"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;

            pos += 1;
            // department is not added here, so the bound data must have it. It holds the numeric
            // id that InitializeRow turns into department_str, stays hidden, and is offered in the
            // chooser.
            band.Columns["department"].Width = 100;
            band.Columns["department"].Header.VisiblePosition = pos;
            band.Columns["department"].Hidden = true;
            band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            pos += 1;
            if (!band.Columns.Exists("department_str")) band.Columns.Add("department_str");
            band.Columns["department_str"].Width = 100;
            band.Columns["department_str"].Header.VisiblePosition = pos;
            band.Columns["department_str"].Hidden = true;
            band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled activation keeps the cell from being entered or edited, because its text is
            // rebuilt from the department id each time the row is initialized.
            band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            // With the Departments license the name column is always shown and kept out of the
            // chooser. Without it, the column stays hidden but can still be chosen, and
            // InitializeRow leaves its value untouched.
            if (LicenseUtils.Departments)
            {
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns["department_str"].Hidden = false;
            }

            // Captions are set after all columns exist, because several of these keys are added
            // only by the blocks above. DebitorNr gets a caption even though it is hidden and kept
            // out of the chooser.
            band.Columns["AbbNr"].Header.Caption = "Nr";
            band.Columns["NavnStr"].Header.Caption = "DebitorNavn";
            band.Columns["StatusStr"].Header.Caption = "Status";
            band.Columns["Adresse1"].Header.Caption = "DebitorAdr1";
            band.Columns["Adresse2"].Header.Caption = "DebitorAdr2";
            band.Columns["PostNr"].Header.Caption = "DebitorPostNr";
            band.Columns["Bynavn"].Header.Caption = "DebitorBy";
            band.Columns["Telefon"].Header.Caption = "DebitorTelefon";
            band.Columns["SECVR"].Header.Caption = "CVR-Nr";
            band.Columns["EMail"].Header.Caption = "Afsender Email";
            band.Columns["Homepage"].Header.Caption = "www";
            band.Columns["Kontakt"].Header.Caption = "DebitorAtt.";
            band.Columns["PopupNotat"].Header.Caption = "Bemærkning";
            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["department_str"].Header.Caption = "Afdeling";

            // Only one row can be selected, and a click on any cell selects the whole row rather
            // than entering the cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridAbbList, true, true, true, true);
            // The layout is captured before sel_displaylayout(this.Name) runs, so
            // df_grid_display_Abb holds the columns exactly as set above.
            // BeforeColumnChooserDisplayed later hands this value to GridColumnChooser.
            df_grid_display_Abb = gridAbbList.get_displaylayout();
            gridAbbList.sel_displaylayout(this.Name);
        }

        // Double click on gridAbbList jump to Abbonement tab and display the information
        private void gridAbbList_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // The jump happens only from tab 0, and only for an active row whose Index is not -1.
            // Double clicks while another tab is shown do nothing.
            if (gridAbbList.ActiveRow != null && ((gridAbbList.ActiveRow.Index != -1) && (mcTab.SelectedTab.Index == 0)))
            {
                // Both SelectedTab and ActiveTab are set to the same tab.
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
        }
        
        /// <summary>
        /// Runs for each grid row and fills the added columns. The NavnStr, detail and department
        /// parts each have their own try/catch that logs and goes on, so a failure in one part
        /// still lets the later parts run.
        /// </summary>
        private void gridAbbList_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Debitor
            DataRow Debitor_row = get_debitor_row_from_datatable(_dtDebitor, e.Row.Cells["DebitorNr"].Value.ToString());
            // NavnStr takes Navn from the row found by get_debitor_row_from_datatable, or is empty
            // when no row matches.
            try
            {
                if (Debitor_row != null)
                    e.Row.Cells["NavnStr"].Value = Debitor_row["Navn"].ToString();
                else
                    e.Row.Cells["NavnStr"].Value = "";
            }
            catch (Exception err)
            {
                // The second argument is the current time as text, using the current culture's
                // format. Slashes and spaces become underscores and colons are removed, so a time
                // of 14:07:09 appears as 140709.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs gridAbbList_InitializeRow (#NavnStr)", err, "");
            }

            // Declared outside the try so the catch below can include the number in the log.
            string DebitorNr = "";
            // Every detail cell is cleared first, so a row whose debitor number is empty or not
            // found shows blanks. Each cell is checked with Exists before it is written.
            try
            {
                if (e.Row.Cells.Exists("Adresse1"))
                    e.Row.Cells["Adresse1"].Value = "";
                if (e.Row.Cells.Exists("Adresse2"))
                    e.Row.Cells["Adresse2"].Value = "";
                if (e.Row.Cells.Exists("PostNr"))
                    e.Row.Cells["PostNr"].Value = "";
                if (e.Row.Cells.Exists("Bynavn"))
                    e.Row.Cells["Bynavn"].Value = "";
                if (e.Row.Cells.Exists("Telefon"))
                    e.Row.Cells["Telefon"].Value = "";
                if (e.Row.Cells.Exists("SECVR"))
                    e.Row.Cells["SECVR"].Value = "";
                if (e.Row.Cells.Exists("EMail"))
                    e.Row.Cells["EMail"].Value = "";
                if (e.Row.Cells.Exists("Homepage"))
                    e.Row.Cells["Homepage"].Value = "";
                if (e.Row.Cells.Exists("Kontakt"))
                    e.Row.Cells["Kontakt"].Value = "";
                if (e.Row.Cells.Exists("PopupNotat"))
                    e.Row.Cells["PopupNotat"].Value = "";
                if (e.Row.Cells.Exists("DebitorNr"))
                {
                    if (e.Row.Cells.Exists("DebitorNr"))
                        DebitorNr = Convert.ToString(e.Row.Cells["DebitorNr"].Value);
                }
                // Convert.ToString turns a null or DBNull cell into an empty string, so rows
                // without a debitor number skip the lookup and keep the blanks set above.
                if (!String.IsNullOrEmpty(DebitorNr))
                {
                    // Takes the first _dtDebitor row whose DebitorNr string equals the cell value
                    // exactly. If several rows match, the later ones are ignored.
                    DataRow data_row = (from data_row1 in _dtDebitor.AsEnumerable()
                                        where data_row1.Field<String>("DebitorNr") == DebitorNr
                                        select data_row1).FirstOrDefault();

                    if (data_row != null)
                    {
                        if (e.Row.Cells.Exists("Adresse1"))
                            e.Row.Cells["Adresse1"].Value = data_row["Adresse1"].ToString();
                        if (e.Row.Cells.Exists("Adresse2"))
                            e.Row.Cells["Adresse2"].Value = data_row["Adresse2"].ToString();
                        if (e.Row.Cells.Exists("PostNr"))
                            e.Row.Cells["PostNr"].Value = data_row["PostNr"].ToString();
                        if (e.Row.Cells.Exists("Bynavn"))
                            e.Row.Cells["Bynavn"].Value = data_row["Bynavn"].ToString();
                        if (e.Row.Cells.Exists("Telefon"))
                            e.Row.Cells["Telefon"].Value = data_row["Telefon"].ToString();
                        if (e.Row.Cells.Exists("SECVR"))
                            e.Row.Cells["SECVR"].Value = data_row["SECVR"].ToString();
                        if (e.Row.Cells.Exists("EMail"))
                            e.Row.Cells["EMail"].Value = data_row["EMail"].ToString();
                        if (e.Row.Cells.Exists("Homepage"))
                            e.Row.Cells["Homepage"].Value = data_row["Homepage"].ToString();
                        if (e.Row.Cells.Exists("Kontakt"))
                            e.Row.Cells["Kontakt"].Value = data_row["Kontakt"].ToString();
                        if (e.Row.Cells.Exists("PopupNotat"))
                            e.Row.Cells["PopupNotat"].Value = data_row["PopupNotat"].ToString();
                    }
                }
            }
            catch (Exception err)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs gridAbbList_InitializeRow (#DebitorNr)", err, "DebitorNr: "+ DebitorNr);
            }
            try
            {
                // Department
                if (LicenseUtils.Departments)
                {
                    // A null or non-numeric department cell leaves department_id at 0, and 0 is
                    // shown as an empty name.
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(Convert.ToString(e.Row.Cells["department"].Value), out department_id);
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // Without a department list, or with id 0, the cell is blank. Otherwise
                        // the first list entry with that id gives the name, and when no entry
                        // matches or its name is empty the bare id is shown, so id 7 missing from
                        // the list shows "7".
                        if (list_department != null && department_id != 0)
                        {
                            string dep_str = (from d in list_department
                                              where d.id == department_id
                                              select d).FirstOrDefault()?.name;
                            if (!String.IsNullOrEmpty(dep_str))
                                e.Row.Cells["department_str"].Value = dep_str;
                            else
                                e.Row.Cells["department_str"].Value = department_id;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
            }
            catch (Exception err)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs gridAbbList_InitializeRow (#department_str)", err, "");
            }


            //StatusStr
            AbbStatus abbStatus = new AbbStatus();
            // This part has no try/catch. A null or non-numeric Status is read as 0.
            // Any integer can be cast, even one that has no AbbStatus member.
            abbStatus = 0;
            // Status and StatusStr are read without an Exists check, so the bound data must have
            // Status and InitializeLayout must have added StatusStr.
            int status_value;
            int.TryParse(Convert.ToString(e.Row.Cells["Status"].Value), out status_value);
            abbStatus = (AbbStatus)status_value;
            // The shown text is whatever SystemEnums.GetDescription returns for the cast value,
            // including values with no matching AbbStatus member.
            e.Row.Cells["StatusStr"].Value = SystemEnums.GetDescription(abbStatus);
        }

        /// <summary>
        /// The debitor is looked up by the text in tbDebitorNr, not by a cell of the activated row.
        /// The detail fields therefore follow whatever that box holds when this event fires.
        /// </summary>
        private void gridAbbList_AfterRowActivate(object sender, EventArgs e)
        {
            _dtDebitorOne = GetDebitorOne(_dtDebitor, tbDebitorNr.Text);
            // Only exactly one match updates the form. With zero or several matching rows, the
            // caption and detail boxes keep their previous values, though _dtDebitorOne is still
            // replaced.
            if (_dtDebitorOne.Rows.Count == 1)
            {
                if (gridAbbList.ActiveRow != null)
                {
                    // The caption puts the subscription number, debitor number and name together,
                    // for example "Abonnement: 12 [1001 (Navn)]" where Navn is the debitor's name.
                    this.Text = "Abonnement: " + tbAbbNr.Text + " [" + tbDebitorNr.Text + " (" + _dtDebitorOne.Rows[0]["Navn"].ToString() + ")]";
                    eAdresse1.Text = _dtDebitorOne.Rows[0]["Adresse1"].ToString();
                    eAdresse2.Text = _dtDebitorOne.Rows[0]["Adresse2"].ToString();
                    ePostNr.Text = _dtDebitorOne.Rows[0]["PostNr"].ToString();
                    eBynavn.Text = _dtDebitorOne.Rows[0]["Bynavn"].ToString();
                    eTelefon.Text = _dtDebitorOne.Rows[0]["Telefon"].ToString();
                    eCVRNr.Text = _dtDebitorOne.Rows[0]["SECVR"].ToString();
                    eEmail.Text = _dtDebitorOne.Rows[0]["EMail"].ToString();
                    eHjemmeside.Text = _dtDebitorOne.Rows[0]["Homepage"].ToString();
                    eKontakt.Text = _dtDebitorOne.Rows[0]["Kontakt"].ToString();
                    ePopupNotat.Text = _dtDebitorOne.Rows[0]["PopupNotat"].ToString();
                    // These two calls run only after all detail boxes hold the new debitor's
                    // values.
                    cbPriceFromVare_set_Visible_prices();
                    load_notes();
                }
            }
        }
        private void gridAbbList_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // grid_display_Abb and the default layout stored by InitializeLayout are passed along
            // with the form name, so the chooser uses the layout as it was before
            // sel_displaylayout ran.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_Abb, gridAbbList, this.Name, e, df_grid_display_Abb);
        }
    }
}
