/*
 * Maps rows read from an import file onto ledger journal lines, loads the import profile settings
 * that steer that mapping, enables the form's buttons, and lays out the file-list grid for either
 * a plain file view or a ledger view. GetFilProfileSettings decodes the active profile's stored
 * XML into the form's _FileSettings field, and its DecimalSeperator later decides how
 * DataFromFileToDataRow_list parses decimal text. DataFromFileToDataRow_list calls val_import_data
 * first and maps values only when that check passes, writing each source column onto the
 * same-named property of the journal line by reflection. The two layout methods both configure
 * GridFileList and end with the same shared override call, but differ in the columns they show and
 * in the auto-fit style.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.ImportDef.Classes;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using GlobalCacheAll;
using Z.BulkOperations;
using GemBox.Spreadsheet;
using System.Collections.Generic;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

using LandaroStatus = Landaro.Utilities.GlobalVar;
namespace Landaro.ImportDef.Forms
{

      public partial class ImportLedger : Form
    {
        /// <summary>
        /// Copies the mapped columns of one file row onto Line and returns true when the row passed
        /// val_import_data and no exception occurred. The target type is chosen from the current
        /// runtime value of the target property, and the text is parsed to match it. A failed
        /// decimal or int parse leaves the property as it was. A failed bool or DateTime parse
        /// still writes the default value.
        /// </summary>
        private bool DataFromFileToDataRow_list(DataRow _drFromFile, Landaro.DAL.LedgerJournal_ClassLibrary.LedgerJournal_Line Line, List<Landaro.GemDocuments.ColumnSettings> SettingCollumn, Landaro.GemDocuments.FilProfileSettings ClassFileSetting, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Validation gates the mapping. When val_import_data returns false, Line is not
            // touched and false is returned at once.
            bool a_ret = val_import_data(_drFromFile, SettingCollumn);

            if (a_ret)
            {
                var step = "";
                var fromfelt = "";
                var tofelt = "";
                try
                {
                    // Each setting pairs a source column name (FromFeltNavn) with a property name
                    // on Line (ToFeltNavn). The settings are applied in list order, so if two
                    // settings share a target, the later one wins.
                    foreach (Landaro.GemDocuments.ColumnSettings setting_col in SettingCollumn)
                    {

                        step = "1";
                        fromfelt = setting_col.FromFeltNavn;
                        tofelt = setting_col.ToFeltNavn;

                        step = "2";
                        // A setting is written only when it has a non-empty target name and its
                        // DataToColoumn flag is set. Any other setting is skipped without touching
                        // Line.
                        if (setting_col.ToFeltNavn != "" && setting_col.DataToColoumn)
                        {
                            var vareType = typeof(product_class_library.full_product_catalog_import);
                            product_class_library.full_product_catalog_import vare = new product_class_library.full_product_catalog_import();

                            foreach (DataColumn dc in _drFromFile.Table.Columns)
                            {
                                foreach (PropertyInfo p in vareType.GetProperties())
                                {
                                    if (p.Name == dc.ColumnName)
                                        p.SetValue(vare, _drFromFile[dc.ColumnName], null);
                                    else
                                        continue;
                                }
                            }

                            // When IsColumnInConvert matches the target name, this method writes
                            // nothing to Line for that setting. Only the else branch below assigns
                            // values.
                            step = "3";
                            //Column has to be converted before import

                            if (VareImportFunc.IsColumnInConvert(setting_col.ToFeltNavn))
                            {
                                step = "4";
                            }
                            else
                            {
                                step = "5";
                                //This is a normal collumn, directly add data to it
                                var propValue = Line.GetType().GetProperties().Where(a => a.Name == setting_col.ToFeltNavn).Select(p => p.GetValue(Line, null)).FirstOrDefault();
                                // The branch is picked from the property's current value, not its
                                // declared type. A null value, such as an unset string, selects
                                // the string branch. A boxed nullable that holds a value reports
                                // its underlying type, so a decimal? holding 0 takes the decimal
                                // branch. A target name that matches no property also yields null
                                // and falls to the string branch.
                                Type ToValueType;
                                if (propValue == null)
                                    ToValueType = typeof(string);
                                else
                                    ToValueType = propValue.GetType();

                                step = "6";
                                // Reading a source column the row does not contain throws. That
                                // exception is caught below and makes the method return false. A
                                // DBNull cell becomes an empty string through Convert.ToString.
                                var value = _drFromFile[fromfelt];
                                var stringInput = Convert.ToString(value);

                                // Only decimal, int, string, bool and DateTime targets are
                                // written. A property whose value has any other type, such as long
                                // or double, is left unchanged.
                                if (ToValueType == typeof(decimal))
                                {
                                        // A "." decimal separator from the profile is parsed
                                        // with the invariant culture, so "12.50" reads as 12.50.
                                        // With any other separator the text is parsed with the
                                        // current culture.
                                        CultureInfo parseCulture = CultureInfo.CurrentCulture;
                                        if (ClassFileSetting.DecimalSeperator == ".")
                                        {
                                            parseCulture = CultureInfo.InvariantCulture;
                                        }
                                        decimal valuetodecimal;
                                        // NumberStyles.Number accepts a sign, surrounding white
                                        // space, group separators and a decimal point, but no
                                        // currency symbol. With "." as the profile separator,
                                        // "1,234.50" parses as 1234.50. When parsing fails, the
                                        // property keeps its previous value.
                                        if (decimal.TryParse(stringInput, NumberStyles.Number, parseCulture, out valuetodecimal))
                                        {
                                            PropertyInfo prop = Line.GetType().GetProperty(setting_col.ToFeltNavn);
                                            // The parsed value is converted to the property's
                                            // declared type before assignment, so a decimal?
                                            // property receives the boxed decimal.
                                            prop.SetValue(Line, Convert.ChangeType(valuetodecimal, prop.PropertyType), null);
                                        }
                                }
                                else if (ToValueType == typeof(int))
                                {
                                    int valuetoint;
                                    // int.TryParse uses the current culture and integer style, so
                                    // text such as "12.0" or "1,000" fails and leaves the property
                                    // unchanged.
                                    if (int.TryParse(stringInput, out valuetoint))
                                    {
                                        PropertyInfo prop = Line.GetType().GetProperty(setting_col.ToFeltNavn);
                                        prop.SetValue(Line, Convert.ChangeType(valuetoint, prop.PropertyType), null);
                                    }
                                }
                                else if (ToValueType == typeof(string))
                                {
                                    PropertyInfo prop = Line.GetType().GetProperty(setting_col.ToFeltNavn);
                                    // The text is assigned as is, so an empty source cell becomes
                                    // an empty string rather than null.
                                    prop.SetValue(Line, Convert.ChangeType(stringInput, prop.PropertyType), null);
                                }
                                else if (ToValueType == typeof(bool))
                                {
                                    bool valuetobool;
                                    // bool.TryParse accepts only "True" or "False" in any case,
                                    // with optional surrounding white space. Anything else,
                                    // including "1", yields false, and that false is still
                                    // written.
                                    bool.TryParse(stringInput, out valuetobool);
                                    PropertyInfo prop = Line.GetType().GetProperty(setting_col.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(valuetobool, prop.PropertyType), null);
                                }
                                else if (ToValueType == typeof(DateTime))
                                {
                                    DateTime valuetodate;
                                    // DateTime.TryParse uses the current culture. On failure
                                    // valuetodate is DateTime.MinValue, and that value is still
                                    // assigned to the property.
                                    DateTime.TryParse(stringInput, out valuetodate);
                                    PropertyInfo prop = Line.GetType().GetProperty(setting_col.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(valuetodate, prop.PropertyType), null);
                                }

                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error is logged and the row is reported as failed. Any properties
                    // already assigned earlier in the loop stay set on Line.
                    Log_files.DebugErrorDialoge("", ex);
                    step = step + " " + fromfelt + " " + tofelt;
                    a_ret = false;
                }



            }
            // This is true only when validation passed and every setting was applied without an
            // exception.
            return a_ret;


        }

        #region Import profile metods
        /// <summary>
        /// Builds a fresh settings object from the import profile selected in CbImpoertProfile. It
        /// reads the XML stored in the ImportSettingFile cell and takes every value from the first
        /// row of that XML table. The result is stored in the _FileSettings field and also
        /// returned.
        /// </summary>
        private Landaro.GemDocuments.FilProfileSettings GetFilProfileSettings()
        {
            // A new object replaces the field on every call, so a reference taken from an earlier
            // call keeps the old values.
            _FileSettings = new Landaro.GemDocuments.FilProfileSettings();

            byte[] by = null;

            // When the cell holds DBNull, by stays null. The method then returns the empty
            // settings object without any message.
            if (CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
                by = (byte[])CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value;
            DataTable dmpXml = new DataTable();


            if (by != null)
            {
                try
                {
                    byte[] xmlBytes = by;
                    // The stream is kept in the SettingStream field rather than a local variable,
                    // and it is not disposed here.
                    SettingStream = new MemoryStream(xmlBytes);
                    dmpXml.ReadXml(SettingStream);

                    // When the XML holds no rows, only an error message is shown, and the returned
                    // object keeps its defaults apart from nothing set here.
                    if (dmpXml.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.ledgerimport.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The file to import comes from the form's file-name box, not from the
                        // profile.
                        _FileSettings.SelectedFileToImport = Convert.ToString(tbFileName.Value);

                        int val = 0;
                        int.TryParse(Convert.ToString((ImportFileTypes)CbImpoertProfile.ActiveRow.Cells["ImportFileType"].Value), out val);

                           // ImportDefFile is copied only when the profile row has a value,
                           // otherwise it keeps the default of FilProfileSettings.
                           if (CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value != null && CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value != DBNull.Value)
                            _FileSettings.ImportDefFile = (byte[])CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value;

                        int val1 = 0;
                        // Each numeric and boolean field is parsed with TryParse, so a missing or
                        // malformed value gives 0 or false instead of an exception.
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["TypeSCV"]), out val1);
                        _FileSettings.TypeSCV = val1;


                        // A TypeSCV value of 0 selects a comma, 1 a semicolon and 2 a tab. Any
                        // other value leaves ColumnSeperator unassigned by this method.
                        if (val1 == 0) _FileSettings.ColumnSeperator = ",";
                        else if (val1 == 1) _FileSettings.ColumnSeperator = ";";
                        else if (val1 == 2) _FileSettings.ColumnSeperator = "\t";

                        // This string is compared with "." in DataFromFileToDataRow_list to choose
                        // between invariant and current-culture decimal parsing.
                        _FileSettings.DecimalSeperator = Convert.ToString(dmpXml.Rows[0]["DecimalSeperator"]);

                        int val3 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["CodePage"]), out val3);
                        _FileSettings.CodePage = val3;

                        bool val4;
                        bool.TryParse(Convert.ToString(dmpXml.Rows[0]["ParseNumbers"]), out val4);
                        _FileSettings.ParseNumbers = val4;
                        _FileSettings.ReadToTable = Convert.ToString(dmpXml.Rows[0]["ReadToTable"]);

                        int val5 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["CountLinesToDef"]), out val5);
                        _FileSettings.CountLinesToDef = val5;


                        // Reading a column that the XML table lacks throws ArgumentException. The
                        // catch below then returns the object filled only up to that point.
                        _FileSettings.FileNameToRead = Convert.ToString(dmpXml.Rows[0]["FileNameToRead"]);

                        // The embedded file and action settings are binary blobs, copied only when
                        // present.
                        if (dmpXml.Rows[0]["FileToRead"] != DBNull.Value) _FileSettings.FileToRead = (byte[])dmpXml.Rows[0]["FileToRead"];
                        if (dmpXml.Rows[0]["ActionSettings"] != DBNull.Value) _FileSettings.ActionSettings = (byte[])dmpXml.Rows[0]["ActionSettings"];

                        bool val8;
                        bool.TryParse(Convert.ToString(dmpXml.Rows[0]["ColumnHeaders"]), out val8);
                        _FileSettings.ColumnHeaders = val8;


                        int val9 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["NumberOfColumns"]), out val9);
                        _FileSettings.NumberOfColumns = val9;

                        int val10 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["NumberOfRows"]), out val10);
                        _FileSettings.NumberOfRows = val10;

                        _FileSettings.Resolution = Convert.ToString(dmpXml.Rows[0]["Resolution"]);

                        int val11 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["StartRow"]), out val11);
                        _FileSettings.StartRow = val11;

                        int val12 = 0;
                        int.TryParse(Convert.ToString(dmpXml.Rows[0]["StartColumn"]), out val12);
                        _FileSettings.StartColumn = val12;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, not rethrown, so the caller always receives an object,
                    // possibly only partly filled.
                    Log_files.DebugErrorDialoge("", ex);
                }
            }

            // This is the same instance now held in _FileSettings.
            return _FileSettings;
        }
        #endregion

        #region Form and Button Events
        /// <summary>
        /// Rebuilds the custom settings and then sets the two ledger buttons.
        /// </summary>
        private void ValidateAddedSettings()
        {
            // BuildCustomSettings(true) runs before the checks on every call, whatever the outcome
            // of those checks.
            BuildCustomSettings(true);

            // BtnShowLedger is enabled only when a profile, a file name and a ledger are all
            // selected. The checks test for null only, so an empty string still counts as set.
            bool eneblebutton = true;

            if (CbImpoertProfile.Value == null)
                eneblebutton = false;

            if (tbFileName.Value == null && eneblebutton == true)
                eneblebutton = false;

            if (CbLedgers.Value == null && eneblebutton == true)
                eneblebutton = false;

            if (eneblebutton)
            {
                BtnShowLedger.Enabled = true;
            }
            else
            {
                BtnShowLedger.Enabled = false;
            }
            // BtnCreateLedger is disabled on every call, whatever the three checks found.
            BtnCreateLedger.Enabled = false;
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// Layout for showing the raw file contents. It applies the shared grid overrides with all
        /// columns resized to fit, and touches no individual column.
        /// </summary>
        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand heifekst1 = GridFileList.DisplayLayout.Bands[0];


            ultragrid.set_grid_override_settings(this.GridFileList,
                TabKeyNavigation: true,
                RowSelectorsAsTabStops: true,
                RowSelectorsAllowEdit: false,
                HotTrackingOn: false,
                ColumnMinWidth: 0,
                ColAutoFitAs: AutoFitStyle.ResizeAllColumns,
                cellClickAction: CellClickAction.RowSelect,
                RowSelectType: SelectType.SingleAutoDrag,
                RowSelectorNumberStyle: RowSelectorNumberStyle.RowIndex,
                HeaderTextSize: 0,
                AlternateRowShading: true,
                GridNumberColor: GridNumberColorStyle.Black);

        }

        /// <summary>
        /// Layout for showing the rows as ledger lines. It hides every column first and then shows
        /// a fixed set in order. Columns that this method does not name stay hidden.
        /// </summary>
        private void GridFileList_InitializeLayout_Ledger(object sender, InitializeLayoutEventArgs e)
        {
            // The visible positions start at 1 because the counter is incremented before each
            // column. Without dimensions, Dato is 1, BilagsNr is 2, Eksternt_BilagsNr is 3, DType
            // is 4, DKontoNr is 5, Valuta is 6 and Tekst is 7, so Belob lands at 8. With
            // dimensions, Dim takes 8 and Belob moves to 9.
            int displayindex = 0;

            UltraGridBand geFejl = GridFileList.DisplayLayout.Bands[0];

            // Every column is hidden and made read-only in this loop, with the ActivateOnly
            // setting, before any column is shown again.
            for (Int32 i = 0; i <= geFejl.Columns.Count - 1; i++)
            {
                geFejl.Columns[i].Hidden = true;
                GridFilter.get_ultra_column = geFejl.Columns[i];
                geFejl.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                geFejl.Columns[i].CellActivation = Activation.ActivateOnly;
            }

            displayindex++;
            geFejl.Columns["Dato"].Header.Caption = "Dato";
            geFejl.Columns["Dato"].Header.VisiblePosition = displayindex;
            geFejl.Columns["Dato"].Hidden = false;
            geFejl.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            geFejl.Columns["Dato"].Style = ColumnStyle.Date;
            geFejl.Columns["Dato"].SortIndicator = SortIndicator.Ascending;

            displayindex++;
            geFejl.Columns["BilagsNr"].Header.Caption = "Bilag";
            geFejl.Columns["BilagsNr"].Header.VisiblePosition = displayindex;
            geFejl.Columns["BilagsNr"].Hidden = false;
            geFejl.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;

            displayindex++;
            geFejl.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            geFejl.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = displayindex;
            // This column is hidden already from the loop above. Whether it shows depends on the
            // kk_settings check near the end of the method.
            if (!LandaroStatus.MasterInfo.MasterStatus) geFejl.Columns["Eksternt_BilagsNr"].Hidden = true;
            geFejl.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Ascending;
            geFejl.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.Always;
            geFejl.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

            displayindex++;
            geFejl.Columns["DType"].Header.Caption = "Type";
            geFejl.Columns["DType"].Header.VisiblePosition = displayindex;
            geFejl.Columns["DType"].Hidden = false;
            geFejl.Columns["DType"].CellAppearance.TextHAlign = HAlign.Center;
            // Empty text is the default for new rows. Clearing a cell stores DBNull, which is
            // displayed as blank.
            geFejl.Columns["DType"].DefaultCellValue = "";
            geFejl.Columns["DType"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["DType"].NullText = "";
            geFejl.Columns["DType"].SortIndicator = SortIndicator.Ascending;
            geFejl.Columns["DType"].Style = ColumnStyle.DropDown;

            displayindex++;
            geFejl.Columns["DKontoNr"].Header.Caption = "Konto";
            geFejl.Columns["DKontoNr"].Header.VisiblePosition = displayindex;
            geFejl.Columns["DKontoNr"].Hidden = false;
            geFejl.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["DKontoNr"].DefaultCellValue = "";
            geFejl.Columns["DKontoNr"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["DKontoNr"].NullText = "";
            geFejl.Columns["DKontoNr"].SortIndicator = SortIndicator.Ascending;

            displayindex++;
            geFejl.Columns["Valuta"].Header.Caption = "Valuta.";
            geFejl.Columns["Valuta"].Header.VisiblePosition = displayindex;
            // As with the external voucher number, visibility is decided by the kk_settings check
            // at the end.
            if (!LandaroStatus.MasterInfo.MasterStatus) geFejl.Columns["Valuta"].Hidden = true;
            geFejl.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["Valuta"].DefaultCellValue = "";
            geFejl.Columns["Valuta"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["Valuta"].NullText = "";
            geFejl.Columns["Valuta"].SortIndicator = SortIndicator.Ascending;
            geFejl.Columns["Valuta"].Style = ColumnStyle.ComboBox;
            geFejl.Columns["Valuta"].TabStop = true;

            displayindex++;
            geFejl.Columns["Tekst"].Header.Caption = "Tekst";
            geFejl.Columns["Tekst"].Header.VisiblePosition = displayindex;
            geFejl.Columns["Tekst"].Hidden = false;
            geFejl.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["Tekst"].DefaultCellValue = "";
            geFejl.Columns["Tekst"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["Tekst"].NullText = "";
            geFejl.Columns["Tekst"].SortIndicator = SortIndicator.Ascending;

            // The Dim column is configured and given a position only when the dimensions licence
            // flag is set. Otherwise it takes no slot, and later columns shift left by one.
            if (LicenseUtils.get_dimensions)
            {
                displayindex++;
                geFejl.Columns["Dim"].Header.Caption = "Dim.";
                geFejl.Columns["Dim"].Header.VisiblePosition = displayindex;
                geFejl.Columns["Dim"].Hidden = false;
                geFejl.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Center;
                geFejl.Columns["Dim"].DefaultCellValue = "";
                geFejl.Columns["Dim"].Nullable = Nullable.SetDBNullValue;
                geFejl.Columns["Dim"].NullText = "";
                geFejl.Columns["Dim"].SortIndicator = SortIndicator.Ascending;
                geFejl.Columns["Dim"].Style = ColumnStyle.ComboBox;
            }

            // In debit/credit mode, two decimal amount columns replace the single Belob column.
            // Each takes its own position, so every column after them moves one further right.
            if (GlobalVar.UseDebitCredit)
            {
                displayindex++;
                // These columns may not exist in the bound data, so they are added as unbound
                // columns when missing. That keeps the index lookups below from throwing.
                if (!geFejl.Columns.Exists("BelobDebit"))
                    geFejl.Columns.Add("BelobDebit");
                geFejl.Columns["BelobDebit"].Style = ColumnStyle.Default;
                geFejl.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.TextBox;
                geFejl.Columns["BelobDebit"].DataType = typeof(decimal);
                geFejl.Columns["BelobDebit"].Hidden = false;
                geFejl.Columns["BelobDebit"].Header.VisiblePosition = displayindex;
                geFejl.Columns["BelobDebit"].Header.Caption = "Debet";
                geFejl.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                geFejl.Columns["BelobDebit"].Format = "#,##0.00";
                geFejl.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.TextBox;
                geFejl.Columns["BelobDebit"].SortIndicator = SortIndicator.Ascending;
                geFejl.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                // Nullable.Null lets an empty debit or credit cell hold null instead of zero, and
                // NullText shows it as blank.
                geFejl.Columns["BelobDebit"].Nullable = Nullable.Null;
                geFejl.Columns["BelobDebit"].NullText = "";


                displayindex++;
                if (!geFejl.Columns.Exists("BelobKredit"))
                    geFejl.Columns.Add("BelobKredit");
                geFejl.Columns["BelobKredit"].Style = ColumnStyle.Default;
                geFejl.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.TextBox;
                geFejl.Columns["BelobKredit"].DataType = typeof(decimal);
                geFejl.Columns["BelobKredit"].Hidden = false;
                geFejl.Columns["BelobKredit"].Header.VisiblePosition = displayindex;
                geFejl.Columns["BelobKredit"].Header.Caption = "Kredit";
                geFejl.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                geFejl.Columns["BelobKredit"].Format = "#,##0.00";
                geFejl.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.TextBox;
                geFejl.Columns["BelobKredit"].SortIndicator = SortIndicator.Ascending;
                geFejl.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                geFejl.Columns["BelobKredit"].Nullable = Nullable.Null;
                geFejl.Columns["BelobKredit"].NullText = "";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                // In single-amount mode, the data is expected to contain Belob, which is shown
                // with two decimals and group separators.
                displayindex++;
                geFejl.Columns["Belob"].Header.Caption = "Beløb";
                geFejl.Columns["Belob"].Header.VisiblePosition = displayindex;
                geFejl.Columns["Belob"].Hidden = false;
                geFejl.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                geFejl.Columns["Belob"].Format = "#,##0.00";
                geFejl.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.TextBox;
                geFejl.Columns["Belob"].SortIndicator = SortIndicator.Ascending;
            }
            displayindex++;
            geFejl.Columns["post_type"].Header.Caption = "Posttype";
            geFejl.Columns["post_type"].Header.VisiblePosition = displayindex;
            geFejl.Columns["post_type"].Hidden = false;
            geFejl.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.TextBox;
            geFejl.Columns["post_type"].SortIndicator = SortIndicator.Ascending;
            // This DBNull default is later replaced by "Finance" at the end of the method, because
            // the last assignment wins.
            geFejl.Columns["post_type"].DefaultCellValue = DBNull.Value;
            geFejl.Columns["post_type"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["post_type"].NullText = "";
            geFejl.Columns["post_type"].SortIndicator = SortIndicator.Ascending;
            geFejl.Columns["post_type"].Style = ColumnStyle.DropDown;

            displayindex++;
            // The tax code column is added as an unbound column when the data does not contain it.
            if (!geFejl.Columns.Exists("tax_code_str"))
                geFejl.Columns.Add("tax_code_str");
            geFejl.Columns["tax_code_str"].Header.Caption = "Momskode";
            geFejl.Columns["tax_code_str"].Width = 100;
            geFejl.Columns["tax_code_str"].Header.VisiblePosition = displayindex;
            geFejl.Columns["tax_code_str"].Hidden = false;
            geFejl.Columns["tax_code_str"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["tax_code_str"].SortIndicator = SortIndicator.Ascending;
            geFejl.Columns["tax_code_str"].Style = ColumnStyle.DropDown;

            displayindex++;
            geFejl.Columns["Mkonto"].Header.Caption = "Modkonto";
            geFejl.Columns["Mkonto"].Header.VisiblePosition = displayindex;
            geFejl.Columns["Mkonto"].Hidden = false;
            geFejl.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Center;
            geFejl.Columns["Mkonto"].Nullable = Nullable.SetDBNullValue;
            geFejl.Columns["Mkonto"].NullText = "";
            geFejl.Columns["Mkonto"].SortIndicator = SortIndicator.Ascending;

            displayindex++;
            geFejl.Columns["Netto"].Header.Caption = "Netto";
            geFejl.Columns["Netto"].Header.VisiblePosition = displayindex;
            geFejl.Columns["Netto"].Hidden = false;
            geFejl.Columns["Netto"].CellAppearance.TextHAlign = HAlign.Right;
            geFejl.Columns["Netto"].Format = "#,##0.00";
            geFejl.Columns["Netto"].CellDisplayStyle = CellDisplayStyle.TextBox;
            geFejl.Columns["Netto"].SortIndicator = SortIndicator.Ascending;

            displayindex++;
            geFejl.Columns["Moms"].Header.Caption = "Moms";
            geFejl.Columns["Moms"].Header.VisiblePosition = displayindex;
            geFejl.Columns["Moms"].Hidden = false;
            geFejl.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            geFejl.Columns["Moms"].Format = "#,##0.00";
            geFejl.Columns["Moms"].CellDisplayStyle = CellDisplayStyle.TextBox;
            geFejl.Columns["Moms"].SortIndicator = SortIndicator.Ascending;

            // These kk_settings flags can only make columns visible. A false flag leaves a column
            // as the code above set it.
            if (kk_settings.external_annex_col) geFejl.Columns["Eksternt_BilagsNr"].Hidden = false;
            if (kk_settings.post_type_col) geFejl.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col) geFejl.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col) geFejl.Columns["Dim"].Hidden = false;
            // New ledger rows default to the Finance post type. This overrides the DBNull default
            // set earlier in the method.
            geFejl.Columns["post_type"].DefaultCellValue = "Finance";

            // The same overrides as the file layout are applied, except that the last column is
            // extended to fill the width instead of resizing every column.
            ultragrid.set_grid_override_settings(this.GridFileList,
                  TabKeyNavigation: true,
                  RowSelectorsAsTabStops: true,
                  RowSelectorsAllowEdit: false,
                  HotTrackingOn: false,
                  ColumnMinWidth: 0,
                  ColAutoFitAs: AutoFitStyle.ExtendLastColumn,
                  cellClickAction: CellClickAction.RowSelect,
                  RowSelectType: SelectType.SingleAutoDrag,
                  RowSelectorNumberStyle: RowSelectorNumberStyle.RowIndex,
                  HeaderTextSize: 0,
                  AlternateRowShading: true,
                  GridNumberColor: GridNumberColorStyle.Black);
        }
        #endregion

    }
}
