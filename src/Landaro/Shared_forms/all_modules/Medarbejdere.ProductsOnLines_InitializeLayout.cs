/*
 * Manages the time entry types attached to the employee selected in GridEmployees and sets up the
 * product lookup grid shown in CbProductsOnLines. Before the combo drops down, the company's time
 * entry types are loaded and the ones the employee already has are left out. Picking one and
 * clicking add copies that type's product and price fields into a new employee row, saves it and
 * rebinds GridTimeEntryTypes. The fields _TimeEntryTypes and _MedarbTimeEntryTypes are refilled by
 * both the dropdown handler and TimeEntryType_content, so they hold whichever load ran last. Each
 * database access opens its own short-lived context built from the LandaroStdDirectoriesEntities
 * connection string.
 */
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Utilities;              
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Medarbejdere : Form
    {
        /// <summary>
        /// Fills CbTimeEntryTypes with only the active company's time entry types that the active
        /// employee does not have yet, sorted by name. For example, with types A (id 1), B (id 2)
        /// and C (id 3) and the employee already holding id 2, the list shows A and C.
        /// </summary>
        private void CbTimeEntryTypes_BeforeDropDown(object sender, CancelEventArgs e)
        {
            UltraGridRow r = GridEmployees.ActiveRow;
            // Stays 0 when there is no active row or the id cell does not parse, so the query
            // below then looks up rows with employee_id 0.
            int employee_id = 0;
            if (r != null && r.Cells["id"].Value != null)
            {
                int.TryParse((r.Cells["id"].Value).ToString(), out employee_id);
            }
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {          

                _TimeEntryTypes = DataContext.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                // Overwrites the shared list, so it now matches this employee even if
                // GridTimeEntryTypes was bound by an earlier load.
                _MedarbTimeEntryTypes = new BindingList<MedarbTimeEntryTypes>(DataContext.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == employee_id).ToList());

                List<Tuple<int, string>> combo = new List<Tuple<int, string>>();
                foreach (var item in _TimeEntryTypes)
                {
                    // Checks the in-memory list just loaded for an existing assignment of this
                    // type; a match keeps the type out of the combo.
                    if (!_MedarbTimeEntryTypes.Where(w => w.time_entry_types_id == item.id).Any())
                    { 
                        combo.Add(new Tuple<int, string>(item.id, item.name));
                    }
                }
                // Cleared on every drop-down so the items always match the current employee, and
                // an empty result leaves the combo empty.
                CbTimeEntryTypes.Items.Clear();
                if (combo.Count > 0)
                {
                    foreach (var ob in combo.OrderBy(ob => ob.Item2))
                    {
                        // Entries without a name are skipped, so they can't be picked even though
                        // they passed the filter.
                        if (ob.Item2 != null) { CbTimeEntryTypes.Items.Add(ob.Item1, ob.Item2); }
                    }
                }                                    

            }
        }
        /// <summary>
        /// Creates a new employee time entry type from the type picked in CbTimeEntryTypes, taking
        /// its product number, line text and prices from the company's template row. Adding the
        /// same type twice is only prevented by the filtering done before the drop-down opens.
        /// </summary>
        private void BtnAddTimeEntryType_Click(object sender, EventArgs e)
        {                
            UltraGridRow r = GridEmployees.ActiveRow;
            int employee_id = 0;
            if (r.Cells["id"].Value != null)
            {
                int.TryParse((r.Cells["id"].Value).ToString(), out employee_id);
            }
            
            // With nothing selected, Convert.ToString gives an empty string, TryParse fails and
            // the id becomes 0.
            int.TryParse(Convert.ToString(CbTimeEntryTypes.Value), out int TimeEntryType_id);

            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The lookup is limited to the active company, so an id from another company, or 0
                // with no matching row, finds nothing.
                var orig = DataContext.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.id == TimeEntryType_id).FirstOrDefault();
                if (orig == null)
                {
                    // Returns before anything is saved or refreshed, leaving the grid and the
                    // combo selection as they are.
                    return;
                }

                // The prices are copied at this moment, so later changes to the template type do
                // not reach this row.
                MedarbTimeEntryTypes x = new MedarbTimeEntryTypes
                {
                    company = GlobalVar.ActiveId,
                    employee_id = employee_id,
                    time_entry_types_id = TimeEntryType_id,
                    product_no = orig.product_no,
                    line_text = orig.line_text,
                    list_price = orig.list_price,
                    cost_price = orig.cost_price,
                    sale_price = orig.sale_price,
                    is_default = false
                };
                DataContext.MedarbTimeEntryTypes.Add(x);
                DataContext.SaveChanges(); 
            }
            // Reloads and rebinds after the context is disposed, so the grid shows the saved row
            // along with its database-generated values.
            TimeEntryType_content(employee_id);
            // Clearing the selection keeps a second click from adding the same type again.
            CbTimeEntryTypes.Value = null;          
        }
        /// <summary>
        /// Reloads the company's types and the employee's assignments and binds GridTimeEntryTypes
        /// to the BindingList, so edits in the grid change the entities in _MedarbTimeEntryTypes.
        /// </summary>
        private void TimeEntryType_content(int employee_id)
        {           
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                _TimeEntryTypes = DataContext.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                _MedarbTimeEntryTypes = new BindingList<MedarbTimeEntryTypes>(DataContext.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == employee_id).ToList());

                // The entities come from a context that is disposed when this block ends, so they
                // are detached afterwards and any save must attach them again.
                GridTimeEntryTypes.SetDataBinding(_MedarbTimeEntryTypes, "");
            }       
                
        }   
        
        /// <summary>
        /// Saves one edited assignment using a new context. Setting the state to Modified attaches
        /// the detached entity and marks every property as changed, so all its columns are written,
        /// not just the edited ones.
        /// </summary>
        private static async Task SaveMedarbTimeEntryTypes(MedarbTimeEntryTypes EditContent)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                DataContext.Entry(EditContent).State = EntityState.Modified;
                await DataContext.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Starts the product search when the autocomplete helper goes idle, unless the flag shows
        /// that Tab or Enter/Return was pressed.
        /// </summary>
        private void Product_assistant_Idled(object sender, System.EventArgs e)
        {
            try
            { 
                if (!this.TabEnterReturn_pressed)
                {
                    //we start the search on product no and line text based on autocomplete that responds
                    Invoke(new MethodInvoker(() =>
                    {
                        // Invoke runs the search on the thread that owns the form's handle,
                        // because the search works with form controls.
                        LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.Product_no);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the search is caught here and dropped, so a failed search
                // leaves the form as it was.
                ex.Message.ToString();
            }
        }

       /// <summary>
       /// Applies the custom product layout only while GridTimeEntryTypes has both an active row
       /// and an active cell; otherwise the combo keeps the grid's default layout.
       /// </summary>
       private void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if(GridTimeEntryTypes.ActiveRow != null && GridTimeEntryTypes.ActiveCell != null)
            {
                ProductsOnLines_InitializeLayout(e);
            }
        }


        /// <summary>
        /// Sets up the product lookup band. All columns are hidden first, then a fixed set is shown
        /// in order, and the cost, list and sales price columns appear only when the matching
        /// inventory setting is on.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            int kolonne = 0;
            // Columns named here can still be turned on by the user in the column chooser; every
            // other column stays both hidden and out of the chooser.
            string[] column_hide = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // This is assigned every column in turn, so after the loop it refers to the band's
                // last column.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                if (column_hide.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }
            }
            // Numbers the visible positions from 1 up. VareNr through Inventory always take 1 to
            // 8, and each price column that is turned on takes the next number. For example, with
            // cost hidden and list and sales shown, StdKostDiscount gets 9 and StdSalg gets 10.
            kolonne++;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = kolonne;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = kolonne;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = kolonne;
            // Positioned and formatted but hidden, so if the user shows it from the chooser it
            // appears in place with the same settings.
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = kolonne;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = kolonne;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["VareType"].Header.Caption = "Produkttype";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = kolonne;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = kolonne;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            kolonne++;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = kolonne;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            // Inventory and all three price columns use the purchase decimal format; FormattedText
            // makes the grid display the formatted value.
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format_purch;
            band.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // Only this branch moves the position counter forward, so a price column that is
            // turned off leaves no gap in the numbering.
            if (Parameters.inventory_settings.show_product_cost_price_on_F5)
            {
                kolonne++;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = kolonne;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
                // Puts the column back into the chooser after the loop took it out, since StdKost
                // is in column_hide.
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;


            }
            else
            {
                // With the setting off, the column is also removed from the chooser, overriding
                // the loop, so the user can't bring it back.
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (Parameters.inventory_settings.show_product_list_price_on_F5)
            {
                kolonne++;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = kolonne;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;


            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (Parameters.inventory_settings.show_product_sales_price_on_F5)
            {
                kolonne++;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = kolonne;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;


            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }



            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            // Single row selection with clicks that select the whole row lets one product be
            // picked from the list.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            // Runs after the layout settings above, so whatever it applies for this grid and key
            // can change them.
            ultragrid.sel_displaylayout(CbProductsOnLines, "GridTimeEntryTypes", "search_form_products");

            // Turned off after the saved layout is applied, so row filtering stays off whatever
            // that layout holds.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;

        }
          
        /// <summary>
        /// Sets both radio buttons directly so exactly one is checked, then reloads the grid with
        /// the filter showing all rows.
        /// </summary>
        private void RdoGridFilterAll_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = true; RdoGridFilterActiveOnly.Checked = false;
            refreshdata();
        }
        /// <summary>
        /// Same as the handler above, but checks the active-only button before reloading.
        /// </summary>
        private void RdoGridFilterActiveOnly_MouseDown(object sender, MouseEventArgs e)
        {
            RdoGridFilterAll.Checked = false; RdoGridFilterActiveOnly.Checked = true;
            refreshdata();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so this check keeps
            // Dispose from failing on that form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
