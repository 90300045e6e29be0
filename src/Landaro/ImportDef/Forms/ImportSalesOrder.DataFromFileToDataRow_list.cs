/*
 * Configures two Infragistics grids for a sales-order import form and turns rows read from an
 * import file into sales line objects. A file row is first checked by val_import_data, which looks
 * up the finance accounts given for the DKontoNr and Mkonto targets and logs every miss in
 * _dtNotValFileLines. Only a row that passes is mapped by DataFromFileToDataRow_list, which walks
 * the column settings built by gen_ColumnSettings_list and writes each mapped source value onto
 * the matching property of Line by reflection. The conversion is chosen by the type of the
 * property's current value, and any exception during mapping makes the row report failure instead
 * of propagating. The layout handlers hide every column and then reveal a fixed sequence, some of
 * it depending on sales settings and licence flags, while set_cell_value writes a grid cell only
 * when its text actually changes.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;

using Landaro.GemDocuments;
using Landaro.Utilities.Enities;
using System.Data.SqlClient;

namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : Form
    {
        #region events
        /// <summary>
        /// Lays out the file-line grid in four stages: it adds a two-entry value list for the line
        /// type, hides every band column and disables its sort indicator, then reveals a fixed
        /// order of columns with captions, widths, alignment, number formats and edit rules, and
        /// finally sets single-row selection and the shared override settings. Columns are
        /// addressed by key, and the optional ones are touched only when their sales setting, and
        /// for some a licence flag, is on.
        /// </summary>
        private void GridFileList_InitializeLayout_SalesOrdre_old(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;

            Infragistics.Win.ValueList vl;
            // The layout keeps its value lists between initialisations, so the check stops a
            // second InitializeLayout from adding the same key again.
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                vl = layout.ValueLists.Add("ValueListType");
                vl.ValueListItems.Add((object)1, "Vare");
                vl.ValueListItems.Add((object)2, "Finans");
            }

            // pos is raised only right before a column is configured, so columns that are switched
            // off leave no gap in the visible order. Example: with location, dimension, cost
            // price, list price and avance all off, Antal sits at 5 and Pris takes 6 straight
            // after it.
            int pos = 0;
            
            GridFileList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            GridFileList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // sets the ThemedElementAlpha for the  appearance
            GridFileList.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridFileList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            GridFileList.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.OnDoubleClickRow | RowEditTemplateUIType.OnEnterEditMode; 

            // define the ultragridband object
            Infragistics.Win.UltraWinGrid.UltraGridBand band = layout.Bands[0];

            // initialize the columns collection to set specific
            // properties of the UltraGridColumns
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding every column first means any column of the data source that is not named
                // below stays out of view.
                band.Columns[i].Hidden = true;
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            pos = pos + 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = pos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = ColumnStyle.Date;  
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // Whether Tab stops in the delivery date comes from the sales settings, as it does for
            // the line type, price, unit and note columns further down.
            band.Columns["LeveringsDato"].TabStop = Parameters.sales_settings.linedate_field_tab ;
            // The delivery date is the only column made editable here; most other shown columns
            // use ActivateOnly, so their cells can take focus but not be changed.
            band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            
            pos = pos + 1;
            band.Columns["LinieType"].Header.Caption = "L.type";
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = pos;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].TabStop = Parameters.sales_settings.linetype_field_tab;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Because the column uses the value list, a stored 1 is shown as "Vare" and a stored 2
            // as "Finans".
            band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];            
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LinieType"].CellActivation = Activation.ActivateOnly;

            pos = pos + 1;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = pos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Any value list is cleared here, so item numbers are shown exactly as stored.
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            
            pos = pos + 1;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = pos;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;

            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;

            pos = pos + 1;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = pos;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            // The format gives group separators and two decimals, so 1234.5 shows as 1,234.50,
            // with the actual separator characters following the current culture.
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.ActivateOnly;

            // The warehouse location column is shown only when location_field is on; otherwise it
            // stays hidden from the first loop and pos is not raised.
            if (Parameters.sales_settings.location_field)
            {
                pos = pos + 1;
                band.Columns["Lokation"].Header.Caption = "Lagersted"; ;
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = pos;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].CellActivation = Activation.ActivateOnly;
            }

            // The dimension column needs both the sales setting and the ModDim licence flag.
            if (Parameters.sales_settings.dimensions_field && Utilities.LicenseUtils.ModDim)
            {
                pos = pos + 1;
                band.Columns["Dim"].Header.Caption = "Dimension";
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = pos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].CellActivation = Activation.ActivateOnly;
            }

            // Cost price is shown only when cost_price is on.
            if (Parameters.sales_settings.cost_price)
            {
                pos = pos + 1;
                band.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
                band.Columns["VareKøbsPris"].Width = 85;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = pos;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["VareKøbsPris"].Format = "#,##0.00";
                band.Columns["VareKøbsPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                band.Columns["VareKøbsPris"].CellActivation = Activation.ActivateOnly;
            }

            // List price is shown only when list_price is on.
            if (Parameters.sales_settings.list_price)
            {
                pos = pos + 1;
                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 85;
                band.Columns["list_price"].Header.VisiblePosition = pos;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["list_price"].Format = "#,##0.00";
                band.Columns["list_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].CellActivation = Activation.ActivateOnly;
            }

            // The avance percentage needs both the sales setting and the ModAvance licence flag.
            if (Parameters.sales_settings.avance && Utilities.LicenseUtils.ModAvance)
            {
                pos = pos + 1;
                band.Columns["Avance"].Header.Caption = "Avance %";
                band.Columns["Avance"].Width = 70;
                band.Columns["Avance"].Header.VisiblePosition = pos;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["Avance"].Format = "#,##0.00";
                band.Columns["Avance"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Avance"].CellActivation = Activation.ActivateOnly;
            }
            
            pos = pos + 1;
            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 85;
            band.Columns["Pris"].Header.VisiblePosition = pos;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Pris"].Format = "#,##0.00";
            band.Columns["Pris"].TabStop = Parameters.sales_settings.price_field_tab;
            band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].CellActivation = Activation.ActivateOnly;

            pos = pos + 1;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 70;
            band.Columns["RabatPct"].Header.VisiblePosition = pos;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["RabatPct"].Format = "#,##0.00";
            band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;

            pos = pos + 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = pos;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].Format = "#,##0.00";
            band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // No CellActivation is set for the total, so it keeps whatever activation the grid
            // would give it otherwise.
            band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;

            // The unit column is optional, and its tab stop has its own separate setting.
            if (Parameters.sales_settings.line_column_unit)
            {
                pos = pos + 1;
                band.Columns["Enhed"].Header.Caption = "Enhed"; ;
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = pos;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = Parameters.sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            }

            // The internal note column is optional, and its tab stop also has its own setting.
            if (Parameters.sales_settings.line_column_note)
            {
                pos = pos + 1;
                band.Columns["note"].Header.Caption = "Intern note";
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = pos;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = Parameters.sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            }

            //hidden columns
            pos = pos + 1;
            // The line number takes a position but stays hidden and out of the tab order.
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = pos;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // An ascending sort indicator on the hidden line number keeps the rows in line order,
            // even though the first loop disabled sorting for every column.
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            layout.Override.SelectTypeRow = SelectType.Single;

            // invokes the function to set the grid's override settings   
            Functions.ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);
        }
        #endregion

        #region functions

        /// <summary>
        /// Maps one file row onto Line. It returns false when val_import_data rejects the row or
        /// when any step throws; otherwise it returns true, even if some values could not be parsed
        /// and were skipped or defaulted. DebitorNo and DebitorExist are changed only when one of
        /// the settings reads the debitor column, and da is used only for that customer lookup.
        /// </summary>
        private bool DataFromFileToDataRow_list(DataRow _drFromFile, sales_line_class.sales_line_data Line, List<ColumnSettings> SettingCollumn, FilProfileSettings ClassFileSetting, string DebitorColumn, 
            ref string DebitorNo, ref bool DebitorExist, SqlDataAdapter da)
        {

           
            // Validation runs before any mapping, so a row with an unknown finance account is
            // never written onto Line and its failure has already been logged.
            bool _return = val_import_data(_drFromFile, SettingCollumn);

            if (_return)
            {

            // step records how far the loop got and is copied in the catch block when an exception
            // ends the row.
            string step = "";
            try
            {

                foreach (ColumnSettings colSetting in SettingCollumn)
                {
                    step = "1";

                    string FromCol = colSetting.FromFeltNavn;
                    string ToCol = colSetting.ToFeltNavn;

                    step = "2";
                   

                    // This runs for every setting whose source is the debitor column, whether or
                    // not it maps to a target. DebitorExist stays true only if the lookup returns
                    // at least one customer row. If several settings read that column, the lookup
                    // repeats and the last one wins; if none do, the caller's ref values are left
                    // as they were.
                    if (colSetting.FromFeltNavn == DebitorColumn)
                    {
                        DebitorExist = true;
                        DebitorNo = Convert.ToString(_drFromFile[DebitorColumn]);
                        DataTable DtKunder = DAL.db_debitor_func.get_debitor_by_no(DebitorNo, da);
                        if (DtKunder.Rows.Count == 0)
                        {
                            DebitorExist = false;
                        }
                    }

                    // Only settings with a target name and DataToColoumn set are written onto
                    // Line, which is the same filter val_import_data uses.
                    if (colSetting.ToFeltNavn != "")
                    {

                        if (colSetting.DataToColoumn)
                        {                            

                            Type objFFFTypeType = typeof(product_class_library.full_product_catalog_import);
                                                      

                            product_class_library.full_product_catalog_import objFFFType = new product_class_library.full_product_catalog_import();

                            foreach (DataColumn column in _drFromFile.Table.Columns)
                            {
                                foreach (PropertyInfo prop in objFFFTypeType.GetProperties())
                                {
                                    if (prop.Name == column.ColumnName) prop.SetValue(objFFFType, _drFromFile[column.ColumnName], null);
                                    else continue;
                                }
                            }


                            step = "3";                           


                            // Targets that VareImportFunc.IsColumnInConvert reports only set step
                            // and are not assigned to Line in this method.
                            if (VareImportFunc.IsColumnInConvert(colSetting.ToFeltNavn))
                            {
                                step = "4";
                            }
                            else
                            {

                                step = "5";

                                        // The target type is taken from the current value of the
                                        // line property, not from its declared type. A property
                                        // that currently holds null is treated as string, except
                                        // an unset nullable decimal, which goes through the
                                        // decimal branch.
                                        object MyObject = ((IEnumerable<PropertyInfo>)Line.GetType().GetProperties()).Where(
                                            pi => pi.Name == colSetting.ToFeltNavn).Select(p => p.GetValue(Line, null))
                                            .FirstOrDefault();
                                        Type T;

                                        // A null current value falls back to string (a nullable
                                        // decimal uses decimal), and
                                        // Convert.ChangeType into a numeric property may then
                                        // throw. That exception is caught below and makes the
                                        // whole row report failure.
                                        if (MyObject == null)
                                        {
                                            // If Line has no property with this name, declaredProp
                                            // is null and T falls back to string; GetProperty in
                                            // the string branch then returns null as well, reading
                                            // PropertyType throws, and the row fails.
                                            PropertyInfo declaredProp = Line.GetType().GetProperty(ToCol);
                                            T = (declaredProp != null && System.Nullable.GetUnderlyingType(declaredProp.PropertyType) == typeof(decimal)) ? typeof(decimal) : typeof(string);
                                        }
                                        else T = MyObject.GetType();

                                        step = "6";

                                        object _col = _drFromFile[FromCol];

                                        // Convert.ToString turns a DBNull cell into an empty
                                        // string, so an empty file cell reaches each branch as "".
                                        string _val = Convert.ToString(_col);


                            // Only decimal, int, string, bool and DateTime are handled; a property
                            // whose current value has any other type, such as double, is left
                            // unchanged without an error.
                            if (T == typeof(decimal))
                            {                                

                                // When the profile declares "." as its separator, dots become
                                // commas before parsing, so "7.40" becomes "7,40". Parsing then
                                // follows the current culture, so the comma is read as the decimal
                                // sign only under a culture that uses it.
                                if (ClassFileSetting.DecimalSeperator == ".")
                                {
                                    if (_drFromFile[FromCol].ToString().Contains("."))
                                        _val = _val.Replace(".",",");
                                }


                                decimal _decVal = 0;
                                // A failed parse leaves _decVal at 0, so empty or non-numeric text
                                // writes 0 onto the property.
                                decimal.TryParse(_val, out _decVal);



                                // Every decimal is divided by 100 before it is stored. A parsed
                                // 740 is stored as 7.4, and 0 stays 0.
                                _decVal = _decVal / 100; // (divide dircetly on the value des not give result - e.g 7,4)

                                // The quotient is formatted and then parsed again under the same
                                // culture, so the second TryParse normally succeeds and its result
                                // is what gets written.
                                _val = Convert.ToString(_decVal);
                                

                                decimal _d;

                                if (decimal.TryParse(_val, out _d))
                                {
                                    PropertyInfo myPropInfo = Line.GetType().GetProperty(ToCol);                                    

                                    // Nullable.GetUnderlyingType unwraps a nullable property so
                                    // ChangeType targets the plain type, letting a decimal?
                                    // receive a decimal; for a non-nullable property it returns
                                    // null and the declared type is used instead.
                                    Object newPropValue = Convert.ChangeType(_d, System.Nullable.GetUnderlyingType(myPropInfo.PropertyType) ?? myPropInfo.PropertyType);                                   
                                    myPropInfo.SetValue(Line, newPropValue, null);
                                }

                            }
                            else if (T == typeof(Int32))
                            {
                                int i;

                                // A failed int parse leaves the property untouched, unlike the
                                // decimal branch, which writes 0.
                                if (int.TryParse(_val, out i))
                                {                                    
                                    PropertyInfo myPropInfo = Line.GetType().GetProperty(ToCol);                                    

                                    Object newPropValue = Convert.ChangeType(i, System.Nullable.GetUnderlyingType(myPropInfo.PropertyType) ?? myPropInfo.PropertyType);                              
                                    myPropInfo.SetValue(Line, newPropValue, null);

                                }
                            }
                            else if (T == typeof(string))
                            {
                                        PropertyInfo myPropInfo = Line.GetType().GetProperty(ToCol);                                        

                                        // The text is stored exactly as read, with no trimming.
                                        // When T came from the null fallback but the declared type
                                        // is numeric, this conversion is where non-numeric text
                                        // throws.
                                        Object newPropValue = Convert.ChangeType(_val, System.Nullable.GetUnderlyingType(myPropInfo.PropertyType) ?? myPropInfo.PropertyType);                                      
                                        myPropInfo.SetValue(Line, newPropValue, null);
                            }
                            else if (T == typeof(bool))
                            {                                

                                bool i;
                                // A failed bool parse yields false, and that false is written.
                                // Only true or false text, in any letter case, parses, so values
                                // such as 1 or yes also give false.
                                bool.TryParse(_val, out i);                               

                                PropertyInfo myPropInfo = Line.GetType().GetProperty(ToCol);                                

                                Object newPropValue = Convert.ChangeType(i, System.Nullable.GetUnderlyingType(myPropInfo.PropertyType) ?? myPropInfo.PropertyType);
                                myPropInfo.SetValue(Line, newPropValue, null);
                            }
                            else if (T == typeof(DateTime))
                            {
                                DateTime _dt;
                                // A failed date parse writes DateTime.MinValue; successful parsing
                                // follows the current culture's date format.
                                DateTime.TryParse(_val, out _dt);

                                PropertyInfo myPropInfo = Line.GetType().GetProperty(ToCol);
                                

                                Object newPropValue = Convert.ChangeType(_dt, System.Nullable.GetUnderlyingType(myPropInfo.PropertyType) ?? myPropInfo.PropertyType);
                                myPropInfo.SetValue(Line, newPropValue, null);
                            }

                            
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from reflection, conversion or the customer lookup, ends
                // the loop at the failing setting; values already written onto Line by earlier
                // settings stay there.
                string test = step;
                _return = false;
            }

            }

            // This is true only when validation passed and the whole loop finished without an
            // exception.
            return _return;
        }

        /// <summary>
        /// Checks the account numbers of a file row before it is mapped. Only settings with a
        /// target name and DataToColoumn set are looked at, and of those only the DKontoNr and
        /// Mkonto targets are checked against the finance accounts. Each miss marks the row as
        /// failed and adds a row to _dtNotValFileLines holding the source value, a message with the
        /// value in parentheses, and the current time. The loop does not stop at the first miss, so
        /// one row can log both accounts.
        /// </summary>
        private bool val_import_data(DataRow _drFrom, List<ColumnSettings> SettingCollumn)
        {
            bool _rowImportOk = true;

            foreach (ColumnSettings colSetting in SettingCollumn)
            {
                string ToColumn = colSetting.ToFeltNavn;
                bool CopyToColumn = colSetting.DataToColoumn;
                                

                // Both operands of & are always evaluated, and the result matches the mapping
                // filter in DataFromFileToDataRow_list.
                if (ToColumn != "" & CopyToColumn)
                {
                    string k = _drFrom[colSetting.FromFeltNavn].ToString();

                    // Both sides are lowercased, so a target written as dkontonr or DKONTONR
                    // matches too.
                    if (ToColumn.ToLower() == "DKontoNr".ToLower())
                    {
                        // Each check opens its own connection, which the using block disposes, and
                        // queries through that connection's adapter.
                        using (DAL.db_conn _conn = new DAL.db_conn())
                        {

                            object o = _drFrom[colSetting.FromFeltNavn];
                            int _kontoNr;
                            // A failed parse leaves _kontoNr at 0, so non-numeric account text is
                            // looked up as account number 0.
                            int.TryParse(Convert.ToString(o), out _kontoNr);
                            DataTable dt = DAL.db_finance_accounts_func.get_finance_account(_kontoNr, _conn.da);
                            if (dt.Rows.Count == 0)
                            {
                                _rowImportOk = false;
                                _dtNotValFileLines.Rows.Add(_drFrom[colSetting.FromFeltNavn].ToString(), "(" + o + ") --- Finanskonto på konto finde ikke --- ", DateTime.Now);
                            }
                        }
                    }
                    else if (ToColumn.ToLower() == "Mkonto".ToLower())
                    {
                        using (DAL.db_conn _conn = new DAL.db_conn())
                        {

                            object o = _drFrom[colSetting.FromFeltNavn];
                            int _kontoNr;
                            int.TryParse(Convert.ToString(o), out _kontoNr);
                            DataTable dt = DAL.db_finance_accounts_func.get_finance_account(_kontoNr, _conn.da);
                            if (dt.Rows.Count == 0)
                            {
                                _rowImportOk = false;
                                _dtNotValFileLines.Rows.Add(_drFrom[colSetting.FromFeltNavn].ToString(), "(" + o + ") --- Finanskonto på modkonto finde ikke --- ", DateTime.Now);
                            }
                        }
                    }
                }
            }
            return _rowImportOk;
        }

        /// <summary>
        /// Builds the column settings from a settings table. Null DataToColoumn and ActionColoumn
        /// values become false, and null text fields stay null. If any row fails, for example
        /// because a column is missing or has another type, the error is logged and an empty list
        /// is returned, because ToList never completes and data keeps its initial empty value.
        /// </summary>
        private List<ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<ColumnSettings> data = new List<ColumnSettings>();

            try
            {
                data = dt.AsEnumerable()
                .Select(row => new ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn") ?? false,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn") ?? false

                }).ToList();


            }
            catch (Exception ex)
            {
                // The timestamp passed to the error log has slashes and spaces turned into
                // underscores and colons removed.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)",
                    ex, "");
            }
            return data;

        }

        void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {

        }

        /// <summary>
        /// Writes a value into a grid cell only when its text differs from the cell's current text,
        /// with an empty cell compared as "", so writing "" into an empty cell does nothing. A
        /// non-null value must first convert to _value_type; if it cannot, ChangeType throws, the
        /// error is logged with the column key, value and type, and the cell keeps its old value.
        /// On success the cell is given the string itself.
        /// </summary>
        void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string cell_Value = "";
                if (_cell.Value != null) cell_Value = _cell.Value.ToString();
                if (cell_Value != _value)
                {
                    if (_value != null)
                    {
                        Type T = _value_type;
                        Object newPropValue = Convert.ChangeType(_value, T);
                        _cell.Value = _value;
                    }
                    else
                    {
                        // A null value clears the cell through SetValue instead of assigning to
                        // Value.
                        _cell.SetValue(null, false, false);
                    }
                
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileSalesOrder.cs set_cell_value (#_cell)",
                    ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }

        }


        #endregion


        #region CbImportProfile events


        /// <summary>
        /// Lays out the account lookup grid: it hides every column and hands each one to
        /// Utilities.GridFilter.@default, then shows KontoNr, Beskrivelse and KontoType at
        /// positions 1 to 3. It ends with single-row selection, and a click selects the whole row
        /// rather than a single cell.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;

            

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // Formatted text display is set once on the override, so it covers every column of
            // this grid.
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // define the ultragridband object
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // initialize the columns collection to set specific
            // properties of the UltraGridColumns
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];                
            }

            pos = pos + 1;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            band.Columns["KontoNr"].Header.VisiblePosition = pos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;

            pos = pos + 1;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            pos = pos + 1;
            band.Columns["KontoType"].Header.Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            band.Columns["KontoType"].Header.VisiblePosition = pos;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion
    }
}
