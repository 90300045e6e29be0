/*
 * Edits one CSV import setup, held in two tables copied from the caller: a one-row setting table
 * ("SettingTable") and a list of field mappings ("FileDefTable"). Load binds the setting row's
 * columns to the editors on the first tab and restores the saved sample file and action rules,
 * which are stored as XML in byte arrays. It then binds the mapping grid. "Vis fil" reads the
 * chosen file with the current settings into a text preview and a grid, and stores that grid as
 * XML in the setting row. "Godkend" then rebuilds the mapping rows from the file and opens the
 * column tab, where rows are edited in a dialog template and at most one row may carry the action
 * flag. The Save tool commits every binding and closes the form with OK, leaving the results in
 * the public fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GemBox.Spreadsheet;
using System.Windows.Forms;
using MenuToolLib;
using System.Data;
using System.IO;
using SplashScreen;
using ToolLib;
namespace Landaro.GemDocuments
{
  public partial class GemImportCSV : Form
  {
    #region Declers
    /// <summary>
    /// Wait window that exists only while ReadLengthFileAndCreateDataTable loads a file; the same
    /// method shows it and disposes it.
    /// </summary>
    public CWaitFormSmall _runWaitForm;
    /// <summary>
    /// Working copy of the setting table. Load adds it to _dsLocalSettings under the name
    /// "SettingTable" and reads Rows[0], so the table needs that name and at least one row.
    /// </summary>
    public DataTable _dtLocalSettings = new DataTable();
    /// <summary>
    /// Working copy of the field mappings, expected under the name "FileDefTable". Load makes it
    /// the source of both the cb_col_name drop-down and gridFile.
    /// </summary>
    public DataTable _dtLocalFileSettings = new DataTable();
    /// <summary>
    /// Replaced in Load by a set that holds the two working tables. PutDataToDefDataTable receives
    /// it by ref when it rebuilds the mappings.
    /// </summary>
    public DataSet _dsLocalSettings = new DataSet();
    public BindingSource _bsLocalSettings = new BindingSource();
    public BindingSource _bsLocalFileSettings = new BindingSource();
    /// <summary>
    /// Columns of the target table, as returned by GetSysColumnList. BindUltraView binds them to
    /// ultraCombo, the drop-down for the "Til kolonne" cells.
    /// </summary>
    private DataTable _dtSysColumns = new DataTable();
    /// <summary>
    /// Action rules for the flagged column. Load restores them from XML or creates defaults, and
    /// buActionSetting_Click replaces them after its dialog returns OK.
    /// </summary>
    public DataTable _dtActionTable = new DataTable();
    /// <summary>
    /// Code-page choices, loaded from XML files under the Reports folder in Load.
    /// </summary>
    private DataTable _dtCodePage = new DataTable();
    /// <summary>
    /// Drop-down attached to the ToFeltNavn column in gridFile_InitializeLayout. Its rows come from
    /// _dtSysColumns through BindUltraView.
    /// </summary>
    private Infragistics.Win.UltraWinGrid.UltraDropDown ultraCombo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
    #endregion Declers
    #region Constructors
    public GemImportCSV(DataTable _dtSettings, DataTable _dtFileSettings)
    {
      // Must run first, so the ribbon tab built below has its toolbars manager.
      InitializeComponent();
      GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
      GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
      MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);

      // DataTable.Copy returns tables that belong to no DataSet, which Load needs when it adds
      // them to _dsLocalSettings. It also means edits here never change the caller's tables
      // directly.
      _dtLocalSettings = _dtSettings.Copy();
      _dtLocalFileSettings = _dtFileSettings.Copy();

    }

    #endregion Constructors
    #region Methods
    #region Form


    void GemImportCSV_Load(object sender, EventArgs e)
    {
      // With KeyPreview set, the form's KeyDown sees key presses before the focused child control
      // does, so the shortcuts work from any field.
      this.KeyPreview = true;
      Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

      cbToDataTable.DataSource = GemFileFunctionsFunc.GetSysTableList();
      cbToDataTable.DisplayMember = "TABLE_NAME";
      cbToDataTable.ValueMember = "TABLE_NAME";

      // Codepage
      _dtCodePage.ReadXmlSchema(Application.StartupPath + "\\Reports\\CodepageLayout.xml");
      // The schema has to be read before the data, so that the rows fill typed columns. The "No"
      // column then serves as both shown text and value.
      _dtCodePage.ReadXml(Application.StartupPath + "\\Reports\\CodePage.xml");
      cbCodePage.DataSource = _dtCodePage;
      cbCodePage.DisplayMember = "No";
      cbCodePage.ValueMember = "No";

      cb_col_name.DataSource = _dtLocalFileSettings;
      cb_col_name.DisplayMember = "FromFeltNavn";
      cb_col_name.ValueMember = "FromFeltNavn";

      // Lists the CsvType values in declaration order. The TypeSCV binding and the casts in the
      // button handlers use SelectedIndex as the enum value, which holds only while the values run
      // 0, 1, 2 and so on in that order.
      cbCsvType.DataSource = Enum.GetValues(typeof(GemBox.Spreadsheet.CsvType));
      // With the template on band 0 and RowEditTemplateUIType set to Dialog in
      // gridFile_InitializeLayout, editing a mapping row opens the template as a dialog.
      this.gridFile.DisplayLayout.Bands[0].RowEditTemplate = this.rowEditTemplateLine;

      _dsLocalSettings = new DataSet();
      _dsLocalSettings.Tables.Add(_dtLocalSettings);
      _dsLocalSettings.Tables.Add(_dtLocalFileSettings);
      // Marks every loaded row as unchanged, so later RowState values show only edits made on this
      // form.
      _dsLocalSettings.AcceptChanges();

      _bsLocalSettings.DataSource = _dsLocalSettings;
      // These DataMember names are table names, so the copies passed to the constructor must carry
      // exactly these names or binding fails.
      _bsLocalSettings.DataMember = "SettingTable";

      _bsLocalFileSettings.DataSource = _dsLocalSettings;
      _bsLocalFileSettings.DataMember = "FileDefTable";

      // Each binding goes to the current row of SettingTable, which is its first row. ReadValue
      // pushes the stored value into the control at once instead of waiting for the first refresh.
      cbCodePage.DataBindings.Add("Text", _bsLocalSettings, "CodePage").ReadValue();
      cbCsvType.DataBindings.Add("SelectedIndex", _bsLocalSettings, "TypeSCV").ReadValue();
      cbToDataTable.DataBindings.Add("Text", _bsLocalSettings, "ReadToTable").ReadValue();

      tbCountLinesFromFile.DataBindings.Add("Value", _bsLocalSettings, "CountLinesToDef").ReadValue();
      rbBestemDataType.DataBindings.Add("Value", _bsLocalSettings, "ParseNumbers").ReadValue();
      rbColumnNamesLineOne.DataBindings.Add("Value", _bsLocalSettings, "ColumnHeaders").ReadValue();

      tbFileName.DataBindings.Add("Text", _bsLocalSettings, "FileNameToRead").ReadValue();

      cbDecimalAdskiller.DataBindings.Add("Value", _bsLocalSettings, "DecimalSeperator").ReadValue();
      
      //Læser eksempel-fil
      if (!(_dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"]== DBNull.Value))
      {

        byte[] data=(byte[])_dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"];
        MemoryStream m=new MemoryStream(data);
        DataTable local = new DataTable();
        local.ReadXml(m);
        gridFileView.DataSource = local;
      }
      //Læser data i opsætning

      if (_dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
      {

        tcVareGruppe.Tabs[1].Enabled = true;
        if (_dsLocalSettings.Tables["SettingTable"].Rows[0]["ReadToTable"].ToString() != "")
        {
          _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(_dsLocalSettings.Tables["SettingTable"].Rows[0]["ReadToTable"].ToString());
          BindUltraView();
          tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
          tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
        }
      }
      else
        tcVareGruppe.Tabs[1].Enabled = false;
     
      //Action actionsetting
      if (!(_dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"] == DBNull.Value))
      {

        byte[] data = (byte[])_dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"];
        MemoryStream m = new MemoryStream(data);
        _dtActionTable = new DataTable();
        _dtActionTable.ReadXml(m);
        
      }
      else
      {
        ImportActionSetting actionSetting = new ImportActionSetting();
        _dtActionTable = actionSetting.CreteActionSetting();
      }


      // Bound last, so gridFile_InitializeLayout runs after BindUltraView may already have filled
      // the ToFeltNavn drop-down.
      gridFile.SetDataBinding(_bsLocalFileSettings, "");
    }
    private void GemImportCSV_KeyDown(object sender, KeyEventArgs e)
    {
      // Hands the key event and this form's name to the shared shortcut handler.
      Landaro.Utilities.shortcuts shortcut = new Landaro.Utilities.shortcuts();
      shortcut.name = this.Name;
      shortcut.keys_pressed = e;
      Landaro.Utilities.shortcuts.run_general_shortcuts(shortcut);
    }

    #endregion Form
    #region Ultragrids
    /// <summary>
    /// The toolbar click handler
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
    private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      // Tool keys are compared in lower case, so a key's casing does not matter.
      switch (e.Tool.Key.ToLower())
      {
        case "save":
          // EndEdit pushes pending values from the bound controls and grid into the rows before
          // AcceptChanges commits them.
          _bsLocalSettings.EndEdit();
          _bsLocalFileSettings.EndEdit();
          _dsLocalSettings.AcceptChanges();
          // On a modal form, setting DialogResult closes it, so "save" and "cancel" need no Close
          // call.
          this.DialogResult = DialogResult.OK;
          break;
        case "cancel":
          this.DialogResult = DialogResult.Cancel;
          break;
        case "exitform":
          this.DialogResult = DialogResult.Cancel;
          this.Close();
          break;

      }
    }
    #endregion Ultragrids

    #region InfragisticsBinding

    private void BindUltraView()
    {
      // Each call adds one more subscription to the same handler. The handler only sets layout
      // values, so running it more than once sets the same values again.
      ultraCombo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ultraCombo_InitializeLayout);
      // Binding the table triggers InitializeLayout. ValueMember and DisplayMember then make
      // COLUMN_NAME the value stored in the ToFeltNavn cell.
      ultraCombo.SetDataBinding(_dtSysColumns, null);
      ultraCombo.ValueMember = "COLUMN_NAME";
      ultraCombo.DisplayMember = "COLUMN_NAME";
    }
    #endregion InfragisticsBinding

    #region Grundopsaetning
    public System.Globalization.CultureInfo GetCultureInfo(SettingCSV _setting)
    {
      // Passing false ignores the user's regional overrides, so the number format starts from
      // plain da-DK values. The clone is then adjusted.
      CultureInfo _cultureinfo = new CultureInfo("da-DK", false);
      CultureInfo specialCulture = (CultureInfo)_cultureinfo.Clone();
      try
      {
        // An empty separator falls back to ",". With "." the culture parses "1.5" as one and a
        // half. A null separator passes the != "" test, and the setter then throws; the catch
        // shows the message and returns the culture with the da-DK separator unchanged.
        specialCulture.NumberFormat.NumberDecimalSeparator = _setting.DecimalSeperator != "" ? _setting.DecimalSeperator : ",";
        specialCulture.NumberFormat.CurrencyDecimalSeparator = _setting.DecimalSeperator != "" ? _setting.DecimalSeperator : ",";
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }

      return specialCulture;
    }
    /// <summary>
    /// Handler of a button the designer hides. It reads the file in tbFileName with fixed test
    /// settings, shows the row count, rebuilds the mappings through PutDataToDefDataTable, loads
    /// the columns of the "Vare" table and rebinds the drop-down.
    /// </summary>
    private void buSeperatorFil_Click(object sender, EventArgs e)
    {
      SettingCSVFile _settingFile = new SettingCSVFile();

      DataTable _dtSetting = _settingFile.CreteSettingCSVFile();
      SettingCSV _setting = new SettingCSV();
      _setting.TypeSCV = GemBox.Spreadsheet.CsvType.CommaDelimited;
      _setting.CodePage = 1252;
      _setting.CountLinesToDef = 5;
      _setting.ReadToTable = "Vare";
      _setting.ParseNumbers = true;
      _setting.FileToRead = tbFileName.Text;

      

      DataTable _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_setting.FileToRead, _setting);
      MessageBox.Show("_dtReturn: " + _dtReturn.Rows.Count.ToString());
      DataTable _dt = GemFileFunctionsFunc.CreateDefDataTable();
      if (GemFileFunctionsFunc.PutDataToDefDataTable(ref _dsLocalSettings,_dtReturn))
      {
        DataTable _tab = GemFileFunctionsFunc.GetSysTableList();

        _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(_setting.ReadToTable);
      }
      BindUltraView();
    }

    private int GetCellCount(ExcelWorksheet _workSheet)
    {
      // Counts the allocated cells in the first worksheet row. The counter moves from -1 to 0 when
      // a row exists and adds one per cell, so a first row with 13 allocated cells gives 13. An
      // empty sheet or an exception gives -1.
      int ctr = -1;
      try
      {
        if (_workSheet.Rows.Count > 0)
        {
          ExcelRow _row = _workSheet.Rows[0];
          ctr++;

          foreach (ExcelCell cell in _row.AllocatedCells)
          {

            ctr++;
          }
        }
      }
      catch
      {
        ctr = -1;
      }
      return ctr;

    }
    public DataTable ReadLengthFileAndCreateDataTable()
    {
      // The license has to be set before ExcelFile.Load is called.
      SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
      DataTable _dt = new DataTable();

      // Each entry is one column's width in characters, taken left to right; the thirteen entries
      // give thirteen columns.
      List<FixedWidthColumn> columns = new List<FixedWidthColumn>();
      columns.Add(new FixedWidthColumn(2));
      columns.Add(new FixedWidthColumn(3));
      columns.Add(new FixedWidthColumn(8));
      columns.Add(new FixedWidthColumn(2));
      columns.Add(new FixedWidthColumn(19));
      columns.Add(new FixedWidthColumn(22));
      columns.Add(new FixedWidthColumn(8));
      columns.Add(new FixedWidthColumn(15));
      columns.Add(new FixedWidthColumn(22));
      columns.Add(new FixedWidthColumn(2));
      columns.Add(new FixedWidthColumn(9));
      columns.Add(new FixedWidthColumn(1));
      columns.Add(new FixedWidthColumn(15));

      FixedWidthLoadOptions options = new FixedWidthLoadOptions(columns);

      options.Encoding = Encoding.GetEncoding(1252);
      // With ParseNumbers off, every cell is loaded as text.
      options.ParseNumbers = false;
      try
      {
        // A failure to load lands in the outer catch, which shows the message and returns the
        // empty _dt.
        ExcelFile _file = ExcelFile.Load("D:\\Landaro\\Bank\\Nordby\\SEK2_Format.dat", options);

        _runWaitForm = new CWaitFormSmall();
        _runWaitForm.Show();
        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
        _runWaitForm.settext1("Læser CSV fil...til opsætning [START]", 500);
        try
        {
          ExcelWorksheet _workSheet = _file.Worksheets[0];
          // Despite the name, this is the column count of the first row from GetCellCount. It
          // becomes NumberOfColumns below.
          int maxRows = GetCellCount(_workSheet);
          int _maxRows = 0;
          _maxRows = _workSheet.Rows.Count;


          CreateDataTableOptions options1 = new CreateDataTableOptions();
          options1.ColumnHeaders = false;
          options1.NumberOfColumns = maxRows;
          options1.NumberOfRows = _maxRows;
          // Column types are taken from the first row, and with ColumnHeaders off that row is read
          // as data.
          options1.Resolution = ColumnTypeResolution.FirstRow;
          options1.StartRow = 0;
          options1.StartColumn = 0;
          _dt = _workSheet.CreateDataTable(options1);
        }
        catch
        {
          _runWaitForm.settext1("Læser CSV fil...til opsætning [ 'Fejl' ]", 1000);
          _runWaitForm.CloseWaitForm(1000);
          _runWaitForm.Dispose();
        }
        finally
        {
          _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
          _runWaitForm.CloseWaitForm(1000);
          _runWaitForm.Dispose();
        }

      }
      catch (Exception e)
      {
        MessageBox.Show("Fejl: " + e.Message);
      }
      return _dt;
    }

    private void buLinjeFil_Click(object sender, EventArgs e)
    {

      // Handler of a hidden button: shows the fixed-width read in the preview grid.
      DataTable _dt = ReadLengthFileAndCreateDataTable();
      gridFileView.DataSource = _dt;



    }

    #endregion grundopsaetning


    #region GemImportCSV

    private void cbCodePage_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {

    }

    /// <summary>
    /// Berg det ultragrid.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs"/> instance containing the event data.</param>
    private void gridFile_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      int vis_pos = 0;
      gridFile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      gridFile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      // Dialog mode makes the template open as its own window when a row is edited.
      gridFile.DisplayLayout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.Dialog;
      Infragistics.Win.UltraWinGrid.UltraGridBand b = e.Layout.Bands[0];
      for (int i = 0; i <= b.Columns.Count - 1; i++)
      {

      }
      vis_pos++;
      // Each column key must exist in FileDefTable, or the indexer throws. vis_pos starts at 1 and
      // sets the shown order: file column, file type, sample, load flag, target column, action.
      b.Columns["FromFeltNavn"].Header.Caption = "Kolonne Fil";
      b.Columns["FromFeltNavn"].Width = 100;
      b.Columns["FromFeltNavn"].Header.VisiblePosition = vis_pos;
      b.Columns["FromFeltNavn"].Hidden = false;
      // The file-column cell shows a drop-down of the file's columns, taken from the same mapping
      // table.
      b.Columns["FromFeltNavn"].ValueList = this.cb_col_name;
      b.Columns["FromFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      // These CellActivation values hold only until the first row activation, because
      // gridFile_AfterRowActivate sets them again for every active row.
      b.Columns["FromFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
      b.Columns["FromFeltNavn"].TabStop=false;
      vis_pos++;

      b.Columns["FromFeltType"].Header.Caption = "Datatype Fil";
      b.Columns["FromFeltType"].Width = 100;
      b.Columns["FromFeltType"].Header.VisiblePosition = vis_pos;
      b.Columns["FromFeltType"].Hidden = false;
      b.Columns["FromFeltType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["FromFeltType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
      b.Columns["FromFeltType"].TabStop=false;
      vis_pos++;

      b.Columns["DataFromFile"].Header.Caption = "Eksempel.data";
      b.Columns["DataFromFile"].Width = 200;
      b.Columns["DataFromFile"].Header.VisiblePosition = vis_pos;
      b.Columns["DataFromFile"].Hidden = false;
      b.Columns["DataFromFile"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["DataFromFile"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      b.Columns["DataFromFile"].TabStop=false;
      vis_pos++;

      b.Columns["DataToColoumn"].Header.Caption = "Indlæs";
      b.Columns["DataToColoumn"].Width = 60;
      b.Columns["DataToColoumn"].Header.VisiblePosition = vis_pos;
      b.Columns["DataToColoumn"].Hidden = false;
      b.Columns["DataToColoumn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["DataToColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      b.Columns["DataToColoumn"].TabStop=false;
      vis_pos++;
      b.Columns["ToFeltNavn"].Header.Caption = "Til kolonne";
      b.Columns["ToFeltNavn"].Width = 150;
      b.Columns["ToFeltNavn"].Header.VisiblePosition = vis_pos;
      b.Columns["ToFeltNavn"].Hidden = false;
      b.Columns["ToFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["ToFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

      //Datasource Sys table
      b.Columns["ToFeltNavn"].ValueList = this.ultraCombo;

      vis_pos++;
      
      
      b.Columns["ActionColoumn"].Header.Caption = "Aktion";
      b.Columns["ActionColoumn"].Width = 60;
      b.Columns["ActionColoumn"].Header.VisiblePosition = vis_pos;
      b.Columns["ActionColoumn"].Hidden = false;
      b.Columns["ActionColoumn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["ActionColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      b.Columns["ActionColoumn"].TabStop = false;
      Landaro.Functions.ultragrid.set_grid_override_settings(this.gridFile, true, true, true, false);
    }

    private void buLoadFileName_Click(object sender, EventArgs e)
    {
      OpenFileDialog _dia = new OpenFileDialog();

      // The result is not checked, and each click uses a new dialog, so cancelling leaves FileName
      // empty and clears the text box.
      _dia.ShowDialog(this);
      tbFileName.Text = _dia.FileName;
    }

    #region LocoUltra
    private void cbToDataTable_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      int vis_pos = 0;
      cbToDataTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      cbToDataTable.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      Infragistics.Win.UltraWinGrid.UltraGridBand b = e.Layout.Bands[0];
      // Hides every column and hands each one to GridFilter.@default in turn. Only TABLE_NAME is
      // shown again below.
      for (int i = 0; i <= b.Columns.Count - 1; i++)
      {
        b.Columns[i].Hidden = true;
        Landaro.Utilities.GridFilter.@default = b.Columns[i];
      }
      vis_pos++;
      b.Columns["TABLE_NAME"].Header.Caption = "Kartotek";
      b.Columns["TABLE_NAME"].Width = 200;
      b.Columns["TABLE_NAME"].Header.VisiblePosition = vis_pos;
      b.Columns["TABLE_NAME"].Hidden = false;
      b.Columns["TABLE_NAME"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      b.Columns["TABLE_NAME"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

      // A click selects the whole row, so picking a target table does not enter cell editing.
      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
    }
    #endregion
    #region BeerpopupVarebindGrid
    /// <summary>
    /// Inits the layout.
    /// </summary>
    private void ultraCombo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      int vis_pos = 0;
      ultraCombo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      ultraCombo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      ultraCombo.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      Infragistics.Win.UltraWinGrid.UltraGridBand b = e.Layout.Bands[0];
      // Same pattern as the table list: hide all columns, then show COLUMN_NAME and DATA_TYPE.
      // Both must exist in the GetSysColumnList result.
      for (int i = 0; i <= b.Columns.Count - 1; i++)
      {
        b.Columns[i].Hidden = true;
        Landaro.Utilities.GridFilter.@default = b.Columns[i];
      }
      vis_pos++;
      b.Columns["COLUMN_NAME"].Header.Caption = "COLUMN_NAME";
      b.Columns["COLUMN_NAME"].Width = 200;
      b.Columns["COLUMN_NAME"].Header.VisiblePosition = vis_pos;
      b.Columns["COLUMN_NAME"].Hidden = false;
      b.Columns["COLUMN_NAME"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

      vis_pos++;
      b.Columns["DATA_TYPE"].Header.Caption = "DATA_TYPE";
      b.Columns["DATA_TYPE"].Width = 150;
      b.Columns["DATA_TYPE"].Header.VisiblePosition = vis_pos;
      b.Columns["DATA_TYPE"].Hidden = false;
      b.Columns["DATA_TYPE"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

    }
    #endregion BeerpopupVarebindGrid

    #region Show File

    private void buShowFile_Click(object sender, EventArgs e)
    {
      
      //Bruges til at vis filen
      buGodkendFile.Enabled = false;
      try
      {
        if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
        {
          // Commits pending edits from the bound controls before the settings are read back from
          // those controls.
          _bsLocalSettings.EndEdit();
          _dsLocalSettings.AcceptChanges();

          SettingCSV _setting = new SettingCSV();

          // The casts and int.Parse throw when a control is empty or not numeric. The empty catch
          // below then ends the handler with no message.
          _setting.TypeSCV = (CsvType)cbCsvType.SelectedIndex;
          _setting.CodePage = int.Parse(cbCodePage.Text);
          _setting.CountLinesToDef = (int)tbCountLinesFromFile.Value;
          _setting.ReadToTable = cbToDataTable.Text;
          _setting.ParseNumbers = (bool)rbBestemDataType.Value;
          _setting.FileToRead = tbFileName.Text;
          _setting.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
          _setting.ColumnHeaders = (bool)rbColumnNamesLineOne.Value;


          // The raw text preview comes first. If the grid read after it fails, Godkend stays
          // enabled.
          tbFileView.Text = GemFileFunctionsFunc.ReadCsvFileToView(_setting.FileToRead, _setting).ToString();
          buGodkendFile.Enabled = true;


          DataTable _dt = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_setting.FileToRead, _setting);
          gridFileView.DataSource = _dt;
          if (File.Exists(tbFileName.Text))
          {
            MemoryStream m = new MemoryStream();
            // The preview is written with its schema so that Load's ReadXml can rebuild the same
            // columns and types. The bytes go into the FileToRead column of the setting row.
            _dt.WriteXml(m, XmlWriteMode.WriteSchema);
            byte[] data = m.ToArray();
           
            _dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"] = data;
            _bsLocalSettings.EndEdit();
            _dsLocalSettings.AcceptChanges();

          }
        }
      }
      catch
      {
      }
    }

    private void buGodkendFile_Click(object sender, EventArgs e)
    {
      // If mappings already exist, the user must confirm before they are rebuilt, and answering No
      // changes nothing. The else-if branch runs the same rebuild without asking when the table is
      // empty.
      if(_dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
      {
        DialogResult answer = MessageBox.Show("Opsætning er dannet før!\nHvis du vil ændre den, så svar nej og,\nskift til fanen [Opsætning kolonner]\n\nVil du slette opsætning og danne en ny?",
            "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (answer == DialogResult.Yes)
        {
          try
          {
            // Disabled at the start, so after a rebuild another "Vis fil" is needed before Godkend
            // can run again.
            buGodkendFile.Enabled = false;
            SettingCSV _setting = new SettingCSV();

            _setting.TypeSCV = (CsvType)cbCsvType.SelectedIndex;
            _setting.CodePage = int.Parse(cbCodePage.Text);
            _setting.CountLinesToDef = (int)tbCountLinesFromFile.Value;
            _setting.ReadToTable = cbToDataTable.Text;
            _setting.ParseNumbers = (bool)rbBestemDataType.Value;
            _setting.FileToRead = tbFileName.Text;
            _setting.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
            _setting.ColumnHeaders = (bool)rbColumnNamesLineOne.Value;
            
            DataTable _dt = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_setting.FileToRead, _setting);

            // Clear removes every mapping row, and AcceptChanges commits that empty state before
            // PutDataToDefDataTable refills the table from the file read.
            _dsLocalSettings.Tables["FileDefTable"].Clear();
            _dsLocalSettings.AcceptChanges();

            // Only a true result opens the column tab, loads the target table's columns and
            // rebinds the ToFeltNavn drop-down. A false result leaves the mapping table empty.
            if (GemFileFunctionsFunc.PutDataToDefDataTable(ref _dsLocalSettings, _dt))
            {
              tcVareGruppe.Tabs[1].Enabled = true;
              if (tcVareGruppe.SelectedTab.Index == 0)
              {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
              }
              _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(_setting.ReadToTable);

              BindUltraView();
            }
          }
          catch (Exception ex)
          {
            // On an error the form goes back to the first tab and shows the message. Godkend stays
            // disabled until the file is shown again.
            buGodkendFile.Enabled = false;
            tcVareGruppe.Tabs[1].Enabled = true;
            if (tcVareGruppe.SelectedTab.Index != 0)
            {
              tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
              tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
            }
            MessageBox.Show("Fejl i opsætning: "  + ex.Message ,"www.landaro.dk",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
       else if (_dsLocalSettings.Tables["FileDefTable"].Rows.Count == 0)
      {
        try
        {
          buGodkendFile.Enabled = false;
          SettingCSV _setting = new SettingCSV();

          _setting.TypeSCV = (CsvType)cbCsvType.SelectedIndex;
          _setting.CodePage = int.Parse(cbCodePage.Text);
          _setting.CountLinesToDef = (int)tbCountLinesFromFile.Value;
          _setting.ReadToTable = cbToDataTable.Text;
          _setting.ParseNumbers = (bool)rbBestemDataType.Value;
          _setting.FileToRead = tbFileName.Text;
          _setting.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
          _setting.ColumnHeaders = (bool)rbColumnNamesLineOne.Value;
          DataTable _dt = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_setting.FileToRead, _setting);
          _dsLocalSettings.Tables["FileDefTable"].Clear();
          _dsLocalSettings.AcceptChanges();

          if (GemFileFunctionsFunc.PutDataToDefDataTable(ref _dsLocalSettings, _dt))
          {
            tcVareGruppe.Tabs[1].Enabled = true;
            if (tcVareGruppe.SelectedTab.Index == 0)
            {
              tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
              tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
            }
            _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(_setting.ReadToTable);
            BindUltraView();
          }
        }
        catch (Exception ex)
        {
          buGodkendFile.Enabled = false;
          tcVareGruppe.Tabs[1].Enabled = true;
          if (tcVareGruppe.SelectedTab.Index != 0)
          {
            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
          }
          MessageBox.Show("Fejl i opsætning: " +  ex.Message ,"www.landaro.dk",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    #endregion Show File

    #region Action

    private void gridFileView_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      // Shows row numbers in a 45-pixel selector and makes a click select the whole row, for
      // browsing the sample file.
      e.Layout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowNumbers;
      e.Layout.Override.RowSelectorWidth = 45;


      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
    }

    #endregion

    #region User editgrid

    private void buSaveLine_Click(object sender, EventArgs e)
    {
      //Check om der findes en i forvejen

      bool ok = true;
      string _errorCollumnName = "";
      // When the edited row carries the action flag, every other row is checked by ListIndex. The
      // first other flagged row stops the scan. For example, if row A is already flagged and row B
      // is saved with the flag, the message names A and B's flag is reset to false.
      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value == true)
      {
        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _row in gridFile.Rows)
        {
          if (_row.ListIndex != gridFile.ActiveRow.ListIndex)
          {
            if ((bool)_row.Cells["ActionColoumn"].Value == true)
            {
              _errorCollumnName = _row.Cells["FromFeltNavn"].Value.ToString();
              ok = false;
              break;
            }
          }
        }
      }
      if (!ok)
      {
        MessageBox.Show("Der må kun markeres en aktion kolonne!\n" +
            "Kolonne: " + _errorCollumnName + " har aktion i forvejen\n\n" +
            "Fjern markering fra " + _errorCollumnName + ", og prøv igen","www.landaro.dk",MessageBoxButtons.OK, MessageBoxIcon.Error);

        gridFile.ActiveRow.Cells["ActionColoumn"].Value = false;
      }
      // ok is also true when the edited row has no flag, so the button is enabled then as well.
      // gridFile_AfterRowActivate sets it again from the flag on the next activation.
      if (ok)
      {
        buActionSetting.Enabled = true;
      }
        
      else
        buActionSetting.Enabled = false;
        
      // true keeps the values edited in the template, while buCancelLine_Click passes false to
      // drop them.
      rowEditTemplateLine.Close(true);
    }

    /// <summary>
    /// Handles the Click event of the buCancelLine control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buCancelLine_Click(object sender, EventArgs e)
    {
      rowEditTemplateLine.Close(false);
    }

    private void buActionSetting_Click(object sender, EventArgs e)
    {
      // Only the flagged row has action rules. The dialog gets a copy of the current rules and the
      // file column's name.
      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value == true)
      {
        GemImportActionColumn _action = new GemImportActionColumn();

        _action._dtAction = _dtActionTable.Copy();
        _action._collumnAction = gridFile.ActiveRow.Cells["FromFeltNavn"].Value.ToString();
        DialogResult _res = _action.ShowDialog();
        if (_res == DialogResult.OK)
        {
          // An empty result from the dialog leaves the stored XML and _dtActionTable unchanged.
          if (_action._dsAction.Tables["ActionSettingTable"].Rows.Count > 0)
          {
            MemoryStream m = new MemoryStream();
            // Written with its schema in the same form that Load reads back from the
            // ActionSettings column.
            _action._dsAction.Tables["ActionSettingTable"].WriteXml(m, XmlWriteMode.WriteSchema);
            byte[] data = m.ToArray();
            _dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"] = data;

            _dtActionTable.Clear();
            _dtActionTable = _action._dsAction.Tables["ActionSettingTable"].Copy();
            _dtActionTable.AcceptChanges();

          }
        }
        _action.Dispose();
      }
    }
    #endregion User editgrid

    private void gridFile_AfterRowActivate(object sender, EventArgs e)
    {
      Infragistics.Win.UltraWinGrid.UltraGridBand b = gridFile.DisplayLayout.Bands[0];
      // Only a new row may choose its file column. The type and sample cells stay read-only
      // because cb_col_name_ValueChanged fills them. Target, load flag and action stay editable on
      // every row.
      if (gridFile.ActiveRow.IsAddRow)
      {
       
        b.Columns["FromFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

        b.Columns["FromFeltType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        b.Columns["DataFromFile"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        b.Columns["DataToColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        b.Columns["ToFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        b.Columns["ActionColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
      }
      else
      {
        
        b.Columns["FromFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        b.Columns["FromFeltType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        b.Columns["DataFromFile"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        b.Columns["DataToColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        b.Columns["ToFeltNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        b.Columns["ActionColoumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

      }
      // Keeps the action button in step with the flag of whichever row is active.
      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value == true)
      {
        buActionSetting.Enabled = true;
      }
      else
        buActionSetting.Enabled = false;
    }

    private void tbToFeltNavn_TextChanged(object sender, EventArgs e)
    {
    }

    private void gridFile_DoubleClick(object sender, EventArgs e)
    {
      //Hvis sidste linje ikke er tom og opretter ny
      try
      {
        // Runs the save check first, which closes any open template, before a new row is started.
        buSaveLine.PerformClick();
        if (!gridFile.ActiveRow.IsAddRow)
        {
          // A new row is added only when the active row is not already the add row. It is
          // activated as the last row, filled with empty texts and a load flag of 1, and put into
          // edit mode. Any exception, such as having no active row, is ignored.
          Infragistics.Win.UltraWinGrid.UltraGridRow _row = gridFile.DisplayLayout.Bands[0].AddNew();
          gridFile.Rows[gridFile.Rows.Count - 1].Activate();
          gridFile.Rows[gridFile.Rows.Count - 1].Selected = true;
          gridFile.ActiveRow.Cells["FromFeltNavn"].Value = "";
          gridFile.ActiveRow.Cells["FromFeltType"].Value = "";
          gridFile.ActiveRow.Cells["DataFromFile"].Value = "";
          gridFile.ActiveRow.Cells["DataToColoumn"].Value = 1;
          gridFile.ActiveRow.Cells["ToFeltNavn"].Value = "";
          gridFile.ActiveRow.Cells["ToFeltType"].Value = "";
          gridFile.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
      }
      catch { }
    }

    private void cb_col_name_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      int vis_pos = 0;
      ultraCombo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      ultraCombo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      ultraCombo.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      // The band is cb_col_name's own list, which is the mapping table. Only the file column name
      // and the sample value are shown.
      Infragistics.Win.UltraWinGrid.UltraGridBand b = e.Layout.Bands[0];
      for (int i = 0; i <= b.Columns.Count - 1; i++)
      {
        b.Columns[i].Hidden = true;
        Landaro.Utilities.GridFilter.@default = b.Columns[i];
      }
      vis_pos++;
      b.Columns["FromFeltNavn"].Header.Caption = "Kolonne Fil";
      b.Columns["FromFeltNavn"].Width = 100;
      b.Columns["FromFeltNavn"].Header.VisiblePosition = vis_pos;
      b.Columns["FromFeltNavn"].Hidden = false;
      b.Columns["FromFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

      vis_pos++;
      b.Columns["DataFromFile"].Header.Caption = "Eksempel.data";
      b.Columns["DataFromFile"].Width = 150;
      b.Columns["DataFromFile"].Header.VisiblePosition = vis_pos;
      b.Columns["DataFromFile"].Hidden = false;
      b.Columns["DataFromFile"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
    }

    private void cb_col_name_ValueChanged(object sender, EventArgs e)
    {
      
      // Copies the type and sample of the chosen file column into the active row. The match is the
      // first grid row whose FromFeltNavn equals the chosen text exactly, case included. First
      // throws when no row matches.
      if (!string.IsNullOrEmpty(cb_col_name.Text))
      {
        int index = -1;
        var rec = gridFile.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Where(r => r.Cells["FromFeltNavn"].Value.ToString().Equals(cb_col_name.Text)).First();
        index = rec.Index;
        gridFile.ActiveRow.Cells["FromFeltType"].Value = gridFile.DisplayLayout.Rows[index].Cells["FromFeltType"].Value;
        gridFile.ActiveRow.Cells["DataFromFile"].Value = gridFile.DisplayLayout.Rows[index].Cells["DataFromFile"].Value;
        
      }
    }
    #endregion GemImportCSV

    #endregion Methods
  }
}
