/*
 * Fills and lays out the employee grid of this form and turns the ids stored in each row into
 * readable names. InitializeLayout hides every column, then shows and orders a fixed set, adds
 * unbound text columns for department, dimension, location, Landaro user and app user, and stores
 * a layout before calling the saved-layout helper. InitializeRow fills those text columns from
 * data tables and from user lists that start empty. Shown loads the user lists and then forces
 * InitializeRow to run again, so the names appear only after the form has been shown. Activating a
 * row loads its colour and settings, double-clicking switches tab, and the column chooser gets the
 * two layouts kept in fields.
 */
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using LicensLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Medarbejdere : Form
    {
        #region Internal Data
        private DataTable dt_LandaroUsers = new DataTable();
        /// <summary>
        /// Lookup table for the location text: InitializeRow matches its int column "id" against
        /// the row's "Lokation" value and shows "LocationName". While it stays empty, every
        /// non-zero location shows as its raw number.
        /// </summary>
        private DataTable _dtInvenLocations = new DataTable();
        /// <summary>
        /// Lookup table for the dimension text, read only when the Dimensions license is on: rows
        /// match on int "id" and the shown text comes from the "Value" column.
        /// </summary>
        private DataTable _dt_dimesions = new DataTable();
        /// <summary>
        /// Grid layout taken at the end of Shown, after the row refresh, and passed to the column
        /// chooser as the first layout argument.
        /// </summary>
        private byte[] grid_display = new byte[0];
        /// <summary>
        /// Layout taken in InitializeLayout after the code has set up the columns but before
        /// sel_displaylayout runs, and passed to the column chooser as its last argument.
        /// </summary>
        private byte[] df_grid_display = new byte[0];
        private List<TimeEntryTypes> _TimeEntryTypes = new List<TimeEntryTypes>();
        private BindingList<MedarbTimeEntryTypes> _MedarbTimeEntryTypes = new BindingList<MedarbTimeEntryTypes>();
        /// <summary>
        /// Filled in Shown and searched by Id in InitializeRow. Rows initialised before Shown find
        /// nothing here and show the raw user id instead of a name.
        /// </summary>
        private List<Landaro.Utilities.EF.AppUsers> LandaroEmployees = new List<Landaro.Utilities.EF.AppUsers>();
        /// <summary>
        /// Filled only when the mobile app provider is "apacta". InitializeRow matches its string
        /// id against the row's "mobil_id".
        /// </summary>
        private List<Landaro.ThirdParty.Apacta.get_user> ApactaEmployees = new List<Landaro.ThirdParty.Apacta.get_user>();
        /// <summary>
        /// Filled only when the provider is "arkamobile"; InitializeRow matches Employee.Id against
        /// the row's "mobil_id" and shows Name.
        /// </summary>
        private List<Landaro.ThirdParty.LandaroMobile.Employee> EmployeeList = new List<Landaro.ThirdParty.LandaroMobile.Employee>();
        private UltraGridCell CurrentCell;
        private LineSearch Product_LineSearch = new LineSearch(new List<finance_account_F5_search>(), new List<Landaro.Utilities.ProductEnities.product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());
        private TypeAssistant Product_assistant;
        private bool TabEnterReturn_pressed = false;
        #endregion

        /// <summary>
        /// Runs after Load: the users that the rows are linked to are read for
        /// GridEmployees_InitializeRow, and the grid's layout is kept for the column chooser.
        /// </summary>
        private void Medarbejdere_Shown(object sender, EventArgs e)
        {
            // ToList runs the query while the context is still open, because the using block
            // disposes the context right after this statement.
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                LandaroEmployees = DataContext.AppUsers.ToList();
            // Both conditions must hold: the app is switched on and a provider is named.
            // InitializeLayout and InitializeRow use the same test, so the app user column and its
            // lookup line up with these lists.
            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
            {
                // The provider is lower-cased before the compare, so "Apacta" and "APACTA" both
                // match. Any other provider leaves both provider lists empty.
                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                    ApactaEmployees = Landaro.ThirdParty.Apacta.runs.all_employee.ToList();
                else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    EmployeeList = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetEmployeesCompany(true);
            }
            // Makes InitializeRow run again for every row now that the lists are filled. Without
            // it, the user columns would keep the raw ids set during the first binding.
            GridEmployees.Rows.Refresh(RefreshRow.FireInitializeRow);

            // Taken after the refresh, so this layout includes the filled text columns.
            grid_display = ultragrid.get_displaylayout(GridEmployees);
        }


        #region Initiera grid og layout samt alle kolonner

        private void GridEmployees_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running visible position, raised before each column. Name gets 1, first_name 2, and
            // so on up to mobile at 12. The added columns take 13 to 17, with App_user_str last.
            var i1 = 0;

            var band = GridEmployees.DisplayLayout.Bands[0];
            // Starts at the column count and is lowered before each use in the loop. With 30
            // columns, column 0 gets position 29 and column 29 gets position 0, so any column not
            // placed below keeps one of these positions.
            var count_cc = band.Columns.Count;

            #region Kolonne Default settings

            // Every column starts hidden and kept out of the column chooser. Any column that the
            // code below does not name stays invisible and cannot be picked by the user.
            for (var ii = 0; ii <= band.Columns.Count - 1; ii++)
            {
                //Skjual alle kolonner som default
                band.Columns[ii].Hidden = true;

                //Sæt default værdier til true
                GridFilter.set_default(band.Columns[ii], true);

                //Sæt sidste visible position for alle andre kolonner, så alle de ikke sat ellers kommer bagerst
                band.Columns[ii].Header.VisiblePosition = count_cc = count_cc - 1;

                //Udelad kolonne fra kolonne chooser som default
                band.Columns[ii].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                //Site 1 Vigtigt minimum breite på kolonne
                band.Columns[ii].MinWidth = 20;
            }

            #endregion

            i1++;
            // Local_text takes a resource key and a Danish fallback text. All the captions below
            // use the same pattern.
            band.Columns["Name"].Header.Caption = Resource_Cache.Local_text("m_name", "Navn");
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = i1;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["first_name"].Header.Caption = Resource_Cache.Local_text("m_first_name", "Fornavn");
            band.Columns["first_name"].Width = 150;
            band.Columns["first_name"].Header.VisiblePosition = i1;
            band.Columns["first_name"].Hidden = false;
            band.Columns["first_name"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["last_name"].Header.Caption = Resource_Cache.Local_text("m_last_name", "Efternavn");
            band.Columns["last_name"].Width = 150;
            band.Columns["last_name"].Header.VisiblePosition = i1;
            band.Columns["last_name"].Hidden = false;
            band.Columns["last_name"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["Initials"].Header.Caption = Resource_Cache.Local_text("t_initialer", "Initialer");
            band.Columns["Initials"].Width = 80;
            band.Columns["Initials"].Header.VisiblePosition = i1;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["Username"].Header.Caption = Resource_Cache.Local_text("m_user", "Brugernavn");
            band.Columns["Username"].Width = 100;
            band.Columns["Username"].Header.VisiblePosition = i1;
            band.Columns["Username"].Hidden = false;
            band.Columns["Username"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["IsActive"].Header.Caption = Resource_Cache.Local_text("t_set_act", "Aktiv");
            band.Columns["IsActive"].Width = 75;
            band.Columns["IsActive"].Header.VisiblePosition = i1;
            // Shown as plain text and disabled, so the active flag cannot be changed from the
            // grid.
            band.Columns["IsActive"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["IsActive"].Hidden = false;
            band.Columns["IsActive"].SortIndicator = SortIndicator.Descending;
            band.Columns["IsActive"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsActive"].CellActivation = Activation.Disabled;

            i1++;
            band.Columns["Product_no"].Header.Caption = Resource_Cache.Local_text("m_product_no", "Produkt");
            band.Columns["Product_no"].Width = 60;
            band.Columns["Product_no"].Header.VisiblePosition = i1;
            band.Columns["Product_no"].Hidden = false;
            band.Columns["Product_no"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["Product_no_appendix"].Header.Caption = Resource_Cache.Local_text("m_product_no_appendix", "Produkt (tillæg)");
            band.Columns["Product_no_appendix"].Width = 60;
            band.Columns["Product_no_appendix"].Header.VisiblePosition = i1;
            band.Columns["Product_no_appendix"].Hidden = false;
            band.Columns["Product_no_appendix"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["PosUserId"].Header.Caption = Resource_Cache.Local_text("m_pos_user_id", "Butiks Id");
            band.Columns["PosUserId"].Width = 60;
            band.Columns["PosUserId"].Header.VisiblePosition = i1;
            band.Columns["PosUserId"].Hidden = false;
            band.Columns["PosUserId"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["PosUserName"].Header.Caption = Resource_Cache.Local_text("m_pos_user_name", "Butiks navn");
            band.Columns["PosUserName"].Width = 100;
            band.Columns["PosUserName"].Header.VisiblePosition = i1;
            band.Columns["PosUserName"].Hidden = false;
            band.Columns["PosUserName"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["email"].Header.Caption = Resource_Cache.Local_text("m_email", "Email");
            band.Columns["email"].Width = 150;
            band.Columns["email"].Header.VisiblePosition = i1;
            band.Columns["email"].Hidden = false;
            band.Columns["email"].CellAppearance.TextHAlign = HAlign.Left;

            i1++;
            band.Columns["mobile"].Header.Caption = Resource_Cache.Local_text("m_mobile", "Mobil");
            band.Columns["mobile"].Width = 100;
            band.Columns["mobile"].Header.VisiblePosition = i1;
            band.Columns["mobile"].Hidden = false;
            band.Columns["mobile"].CellAppearance.TextHAlign = HAlign.Left;


            i1++;
            // The *_str columns are added unbound only when the band lacks them. This keeps a
            // later InitializeLayout from adding a second column with the same key.
            if (!band.Columns.Exists("department_str"))
            {
                band.Columns.Add("department_str");
            }
            band.Columns["department_str"].Width = 100;
            band.Columns["department_str"].Header.VisiblePosition = i1;
            band.Columns["department_str"].Hidden = false;
            band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
            // An empty value is stored as an empty string and drawn as a single space, matching
            // the "" that InitializeRow writes when an id is 0.
            band.Columns["department_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["department_str"].NullText = " ";
            // Disabled because InitializeRow writes this value from the lookup, and the next row
            // refresh would overwrite any edit.
            band.Columns["department_str"].CellActivation = Activation.Disabled;

            i1++;
            if (!band.Columns.Exists("Dim_str"))
            {
                band.Columns.Add("Dim_str");
            }
            band.Columns["Dim_str"].Width = 100;
            band.Columns["Dim_str"].Header.VisiblePosition = i1;
            band.Columns["Dim_str"].Hidden = false;
            band.Columns["Dim_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Dim_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Dim_str"].NullText = " ";
            band.Columns["Dim_str"].CellActivation = Activation.Disabled;

            i1++;
            if (!band.Columns.Exists("Lokation_str"))
            {
                band.Columns.Add("Lokation_str");
            }
            band.Columns["Lokation_str"].Width = 100;
            band.Columns["Lokation_str"].Header.VisiblePosition = i1;
            band.Columns["Lokation_str"].Hidden = false;
            band.Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Lokation_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Lokation_str"].NullText = " ";
            band.Columns["Lokation_str"].CellActivation = Activation.Disabled;

            i1++;
            if (!band.Columns.Exists("LandaroUser_str"))
            {
                band.Columns.Add("LandaroUser_str");
            }
            band.Columns["LandaroUser_str"].Width = 100;
            band.Columns["LandaroUser_str"].Header.VisiblePosition = i1;
            band.Columns["LandaroUser_str"].Hidden = false;
            band.Columns["LandaroUser_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["LandaroUser_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LandaroUser_str"].NullText = " ";
            band.Columns["LandaroUser_str"].CellActivation = Activation.Disabled;

            i1++;
            if (!band.Columns.Exists("App_user_str"))
            {
                band.Columns.Add("App_user_str");
            }
            band.Columns["App_user_str"].Width = 100;
            band.Columns["App_user_str"].Header.VisiblePosition = i1;
            // The only added column hidden by default. It is offered in the column chooser only
            // when a mobile app is configured, further down.
            band.Columns["App_user_str"].Hidden = true;
            band.Columns["App_user_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["App_user_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["App_user_str"].NullText = " ";
            band.Columns["App_user_str"].CellActivation = Activation.Disabled;

            string[] fill_cols = { "Name", "Initials", "Username", "email", "mobile" };
            // col_order lists only bound columns; the five unbound *_str columns are positioned
            // above and are not passed to the helper.
            string[] col_order = { "Name", "first_name", "last_name", "Initials", "Username", "IsActive", "Product_no", "Product_no_appendix", "PosUserId", "PosUserName", "email", "mobile" };
            ultragrid.set_grid_column_default_settings(band, col_order, fill_cols);
            ultragrid.set_grid_override_settings(GridEmployees, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

            //Show Localized headers
            if (LicenseUtils.Departments && band.Columns.Exists("department_str"))
            {
                band.Columns["department_str"].Header.Caption = Resource_Cache.Local_text("m_department", "Afdeling");
                band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            // Same license gate for the dimension column, using the Dimensions license.
            if (LicenseUtils.Dimensions && band.Columns.Exists("Dim_str"))
            {
                band.Columns["Dim_str"].Header.Caption = Resource_Cache.Local_text("m_dimention", "Dimension");
                band.Columns["Dim_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            // Location and Landaro user columns get their captions and are offered in the chooser
            // with no license check.
            band.Columns["Lokation_str"].Header.Caption = Resource_Cache.Local_text("m_inventory_location", "Lagersted");
            band.Columns["Lokation_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            band.Columns["LandaroUser_str"].Header.Caption = Resource_Cache.Local_text("m_product_default_tidsseddel", "Landaro bruger");
            band.Columns["LandaroUser_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            // Same app test as in Shown; without it the app user column stays hidden and out of
            // the chooser.
            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
            {
                band.Columns["App_user_str"].Header.Caption = Resource_Cache.Local_text("m_app_user", "App bruger");
                band.Columns["App_user_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            //Set Display Layout
            df_grid_display = ultragrid.get_displaylayout(GridEmployees);
            // df_grid_display is taken before this call with the form's name, so it holds the
            // layout built above and nothing this call changes.
            ultragrid.sel_displaylayout(GridEmployees, this.Name);
        }

        #endregion

        #region Initiera hver række

        //GridEmployees
        private void GridEmployees_InitializeRow(object sender, InitializeRowEventArgs e)
        {

            // Each of the five lookups below has its own try, so a failure in one still lets the
            // others fill their columns. The error log gets the id being looked up.
            if (LicenseUtils.Departments)
            {
                //Find afdeling
                int department_id = 0;
                try
                {
                    //Find Id
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    //sæt vise tekst
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            // First table row whose int "id" equals the id. For department 7, a
                            // match shows that row's "name"; no match shows 7 itself.
                            DataRow drow = _dtDepartments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            if (drow != null)
                                e.Row.Cells["department_str"].Value = drow["name"].ToString();
                            else
                                e.Row.Cells["department_str"].Value = department_id;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text with "/" and spaces turned
                    // into "_" and ":" removed; the exact form depends on the culture's date
                    // format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridEmployees_InitializeRow (#department_str)", ex, "department_id: " + department_id.ToString());
                }
            }

            if (LicenseUtils.Dimensions)
            {
                //Find Dimension
                int Dim_id = 0;
                try
                {
                    //Find Id
                    if (e.Row.Cells.Exists("Dim"))
                        int.TryParse(e.Row.Cells["Dim"].Value.ToString(), out Dim_id);

                    //sæt vise tekst
                    if (e.Row.Cells.Exists("Dim_str"))
                    {
                        if (Dim_id != 0)
                        {
                            // Dimension rows give their text from "Value", not "name".
                            DataRow drow = _dt_dimesions.AsEnumerable().Where(data_row => data_row.Field<int>("id") == Dim_id).FirstOrDefault();
                            if (drow != null)
                                e.Row.Cells["Dim_str"].Value = drow["Value"].ToString();
                            else
                                e.Row.Cells["Dim_str"].Value = Dim_id;
                        }
                        else
                            e.Row.Cells["Dim_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridEmployees_InitializeRow (#Dim_str)", ex, "Dim_id: " + Dim_id.ToString());
                }
            }

            //Find Lokation
            int Location_id = 0;
            try
            {
                //Find Id
                if (e.Row.Cells.Exists("Lokation"))
                    int.TryParse(e.Row.Cells["Lokation"].Value.ToString(), out Location_id);

                //sæt vise tekst
                if (e.Row.Cells.Exists("Lokation_str"))
                {
                    if (Location_id != 0)
                    {
                        // The first matching location gives "LocationName"; with no match, the
                        // number is shown.
                        DataRow drow = _dtInvenLocations.AsEnumerable().Where(data_row => data_row.Field<int>("id") == Location_id).FirstOrDefault();
                        if (drow != null)
                            e.Row.Cells["Lokation_str"].Value = drow["LocationName"].ToString();
                        else
                            e.Row.Cells["Lokation_str"].Value = Location_id;
                    }
                    else
                        e.Row.Cells["Lokation_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridEmployees_InitializeRow (#Lokation_str)", ex, "Lokation_str: " + Location_id.ToString());
            }

            //Find Tidsseddel Landaro user
            int LandaroUser_id = 0;
            try
            {
                //Find Id
                if (e.Row.Cells.Exists("user_id"))
                    int.TryParse(e.Row.Cells["user_id"].Value.ToString(), out LandaroUser_id);

                //sæt vise tekst
                if (e.Row.Cells.Exists("LandaroUser_str"))
                {
                    if (LandaroUser_id != 0)
                    {
                        // A match shows login name and name joined by " - ", e.g. Loginname "abc"
                        // and Name "Xyz" give "abc - Xyz". Before Shown has filled the list, no
                        // row matches and the id is shown.
                        AppUsers rslt = LandaroEmployees.FirstOrDefault(w => w.Id == LandaroUser_id);
                        if (rslt != null)
                            e.Row.Cells["LandaroUser_str"].Value = rslt.Loginname + " - " + rslt.Name;
                        else
                            e.Row.Cells["LandaroUser_str"].Value = LandaroUser_id;
                    }
                    else
                        e.Row.Cells["LandaroUser_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridEmployees_InitializeRow (#LandaroUser_id)", ex, "LandaroUser_id: " + LandaroUser_id.ToString());
            }

            //Find Tidsseddel App user
            string AppUser_id = "";
            try
            {
                //Find Id
                if (e.Row.Cells.Exists("mobil_id"))
                    AppUser_id = e.Row.Cells["mobil_id"].Value.ToString();

                //sæt vise tekst
                if (e.Row.Cells.Exists("App_user_str"))
                {
                    // An empty mobile id clears the text. A non-empty id with the app switched off
                    // leaves the cell as it was.
                    if (!string.IsNullOrEmpty(AppUser_id))
                    {
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // Apacta users are matched on id and shown by full_name, or by the
                                // raw id when no user matches.
                                Landaro.ThirdParty.Apacta.get_user rslt = ApactaEmployees.FirstOrDefault(w => w.id == AppUser_id);
                                if (rslt != null)
                                    e.Row.Cells["App_user_str"].Value = rslt.full_name;
                                else
                                    e.Row.Cells["App_user_str"].Value = AppUser_id;
                            }
                            else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                            {
                            }
                            else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                            {
                                // A provider other than the ones tested here writes nothing, so
                                // the cell keeps its previous value.
                                Landaro.ThirdParty.LandaroMobile.Employee rslt = EmployeeList.FirstOrDefault(w => w.Id == AppUser_id);
                                if (rslt != null)
                                    e.Row.Cells["App_user_str"].Value = rslt.Name;
                                else
                                    e.Row.Cells["App_user_str"].Value = AppUser_id;
                            }
                        }
                    }
                    else
                        e.Row.Cells["App_user_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                // Only the string id is logged here, since there is no number to convert.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs GridEmployees_InitializeRow (#AppUser_id)", ex, "AppUser_id: " + AppUser_id);
            }
        }

        #endregion

        #region Gå til fakturering  - DoubleClickCell

        private void GridEmployees_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The tab changes only when there is an active row with an index of 0 or more. Both
            // SelectedTab and ActiveTab are set to the second tab, index 1.
            if (GridEmployees.ActiveRow != null && GridEmployees.ActiveRow.Index != -1)
            {
                TabControl.SelectedTab = this.TabControl.Tabs[1];
                TabControl.ActiveTab = this.TabControl.Tabs[1];
            }
        }

        #endregion

        #region GridEmployees_AfterRowActivate

        private void GridEmployees_AfterRowActivate(object sender, EventArgs e)
        {
            //Farve
            if (tbColorInt.Value != null)
            {
                // The colour is stored as one 32-bit ARGB integer. -16776961 (0xFF0000FF) gives
                // opaque blue, and text that does not parse gives 0, which is fully transparent
                // black.
                Int32 rgb = 0;
                Int32.TryParse(tbColorInt.Value.ToString(), out rgb);
                cp_employee_color.Color = System.Drawing.Color.FromArgb(rgb);
            }
            else
            {
                // With no stored value the picker falls back to AliceBlue.
                cp_employee_color.Color = System.Drawing.Color.AliceBlue;
            }

            //Hent id
            UltraGridRow grow = GridEmployees.ActiveRow;
            int employee_id = 0;
            // A null id leaves employee_id at 0, and that 0 is passed to employee_settings and
            // TimeEntryType_content.
            if (grow.Cells["id"].Value != null)
                Int32.TryParse(grow.Cells["id"].Value.ToString(), out employee_id);

            //Ny klasse med parametre
            change_settings = new employee_settings(employee_id);

            //Content
            departmens_content();
            // Gets the same employee id that was used to create change_settings just above.
            TimeEntryType_content(employee_id);
        }

        #endregion

        #region BeforeColumnChooserDisplayed

        private void GridEmployees_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the layout taken in Shown, the grid, the form's name, the event arguments and
            // the layout taken in InitializeLayout.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridEmployees, this.Name, e, df_grid_display);
        }

        #endregion


    }
}
