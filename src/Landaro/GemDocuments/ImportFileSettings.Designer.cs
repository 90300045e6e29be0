using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
namespace Landaro.GemDocuments
{
	public class ImportFileSettings : System.Windows.Forms.Form
	{
    public SplashScreen.CWaitFormSmall _runWaitForm;    
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    private Infragistics.Win.Misc.UltraPanel ImportFileSettings_Fill_Panel;
    private Infragistics.Win.UltraWinGrid.UltraGrid gridFile;
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private System.Windows.Forms.RichTextBox tbFileView;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCsvType;
    private Infragistics.Win.UltraWinGrid.UltraCombo cbCodePage;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSettings_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSettings_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSettings_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSettings_Toolbars_Dock_Area_Top;
    private UltraTabControl tcVareGruppe;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private UltraTabPageControl ultraTabPageControl4;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.Misc.UltraPanel ultraPanel5;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private UltraTabPageControl ultraTabPageControl6;
    private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateLine;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.Misc.UltraButton buStyklisteDelete;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraButton buCancelLine;
    private Infragistics.Win.Misc.UltraButton buSaveLine;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbToFeltNavn;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbFromFeltNavn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbDataFromFile;
    private UltraTextEditor tbFileName;
    private Infragistics.Win.Misc.UltraButton buLoadFileName;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private UltraOptionSet rbBestemDataType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private UltraNumericEditor tbCountLinesFromFile;
    private Infragistics.Win.Misc.UltraButton buShowFile;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private Infragistics.Win.Misc.UltraButton buGodkendFile;
    private UltraGrid gridFileView;
    public DataSet _dsLocalSettings = new DataSet();
    public BindingSource _bsLocalSettings = new BindingSource();
    public DataTable _dtLocalSettings = new DataTable();
    public DataTable _dtLocalFileSettings = new DataTable();
    public BindingSource _bsLocalFileSettings = new BindingSource();
    private DataTable _dtSysColumns = new DataTable();
    public DataTable _dtActionTable = new DataTable();
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbFromFeltType;
    private Infragistics.Win.UltraWinGrid.UltraCombo cb_col_name;
    private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    private UltraOptionSet rbColumnNamesLineOne;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbDataToColoumn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel14;
    private UltraComboEditor cbDecimalAdskiller;
    private Infragistics.Win.Misc.UltraLabel ultraLabel15;
    private DataTable _dtCodePage = new DataTable();
    private List<EnumValueClass> ListCsvType = new List<EnumValueClass>();
    private ImportDefType def_type = ImportDefType.None;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbActionColumn;
    private Infragistics.Win.Misc.UltraLabel ultraLabel16;
    private Infragistics.Win.Misc.UltraButton buActionSetting;
    public UltraCombo cbToDataTable;
    private Infragistics.Win.Misc.UltraLabel ultraLabel18;
    private Infragistics.Win.Misc.UltraLabel ultraLabel17;
    private Infragistics.Win.Misc.UltraLabel ultraLabel19;
    private UltraTabPageControl ultraTabPageControl2;
    private UltraCombo ultraCombo;
    private Infragistics.Win.Misc.UltraPanel ultraPanel3;
    private System.ComponentModel.IContainer components = null;

    public ImportFileSettings(DataTable _dtSettings, DataTable _dtFileSettings, ImportDefType _type)
		{
      this.InitializeComponent();
      def_type = _type;
      MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
      GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
      MenuToolLib.MenuClass.CreateTab("GemImportCSV", ultraToolbarsManager1);
      _dtLocalSettings = _dtSettings.Copy();
      _dtLocalFileSettings = _dtFileSettings.Copy();
		}
    private void ImportFileSettings_Load(object sender, EventArgs e)
    {
      this.KeyPreview = true;
      Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
      cbToDataTable.DataSource = GemFileFunctionsFunc.GetSysTableList();
      cbToDataTable.DisplayMember = "TABLE_NAME";
      cbToDataTable.ValueMember = "TABLE_NAME";

      _dtCodePage.ReadXmlSchema(Application.StartupPath + "\\Reports\\CodepageLayout.xml");
      _dtCodePage.ReadXml(Application.StartupPath + "\\Reports\\CodePage.xml");

      cbCodePage.DataSource = _dtCodePage;
      cbCodePage.DisplayMember = "No";
      cbCodePage.ValueMember = "No";

      cb_col_name.DataSource = _dtLocalFileSettings;
      cb_col_name.DisplayMember = "FromFeltNavn";
      cb_col_name.ValueMember = "FromFeltNavn";

      ListCsvType = SystemEnumsData.DataCsvType();
      cbCsvType.DataSource = ListCsvType;
      cbCsvType.DisplayMember = "Description";
      cbCsvType.ValueMember = "ID";
      cbCsvType.SelectedIndex = 0;

      //Put Template on grid
      gridFile.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;

      //Opsætning til grid
      _dsLocalSettings = new DataSet();
      _dsLocalSettings.Tables.Add(_dtLocalSettings);
      _dsLocalSettings.Tables.Add(_dtLocalFileSettings);
      _dsLocalSettings.AcceptChanges();

      _bsLocalSettings.DataSource = _dsLocalSettings;
      _bsLocalSettings.DataMember = "SettingTable";

      _bsLocalFileSettings.DataSource = _dsLocalSettings;
      _bsLocalFileSettings.DataMember = "FileDefTable";

      //Databindinger her
      cbCodePage.DataBindings.Add("Text", _bsLocalSettings, "CodePage").ReadValue();
      cbCsvType.DataBindings.Add("SelectedIndex", _bsLocalSettings, "TypeSCV").ReadValue();
      cbToDataTable.DataBindings.Add("Text", _bsLocalSettings, "ReadToTable").ReadValue();

      tbCountLinesFromFile.DataBindings.Add("Value", _bsLocalSettings, "CountLinesToDef").ReadValue();
      rbBestemDataType.DataBindings.Add("Value", _bsLocalSettings, "ParseNumbers").ReadValue();
      rbColumnNamesLineOne.DataBindings.Add("Value", _bsLocalSettings, "ColumnHeaders").ReadValue();

      tbFileName.DataBindings.Add("Text", _bsLocalSettings, "FileNameToRead").ReadValue();
      cbDecimalAdskiller.DataBindings.Add("Value", _bsLocalSettings, "DecimalSeperator").ReadValue();

      //Hvis fil visning er data ha en fast værdi til
      if (_dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"] != DBNull.Value)
      {
        byte[] imageBytes = (byte[])_dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"];
        MemoryStream ms = new MemoryStream(imageBytes);
        DataTable dt = new DataTable();
        dt.ReadXml(ms);
        gridFileView.DataSource = dt;
      }
      //UnLock Tab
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
      else tcVareGruppe.Tabs[1].Enabled = false;


      //Action Table 
      if (_dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"] != DBNull.Value)
      {
        byte[] imageBytes = (byte[])_dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"];
        MemoryStream ms = new MemoryStream(imageBytes);
        _dtActionTable = new DataTable();
        _dtActionTable.ReadXml(ms);
      }
      else 
      {
        ImportActionSetting actiononSettings = new ImportActionSetting();
        _dtActionTable = actiononSettings.CreteActionSetting();
      }


      gridFile.SetDataBinding(_bsLocalFileSettings, "");
    }
    private void ImportFileSettings_KeyDown(object sender, KeyEventArgs e){
      shortcuts shortcut;
      shortcut = new shortcuts();
      shortcut.name = this.Name;
      shortcut.keys_pressed = e;

      Landaro.Utilities.shortcuts.run_general_shortcuts(shortcut);
    }

    #region Ultra View Grid Combo
    private void BindUltraView()
    {
      List<ColumnNameList> columnchoose = new List<ColumnNameList>();

      if (def_type == ImportDefType.KasseKladde)
      {
        columnchoose = BuildColumnLists.KasseKladde(_dtSysColumns);

        ColumnNameList cnTest = new ColumnNameList();
        cnTest.DisplayName = "Filnavn";
        cnTest.OriginalName = "Filename";
        cnTest.DataType = "varchar";
        columnchoose.Add(cnTest);

        columnchoose = columnchoose.OrderBy(o => o.DisplayName).ToList();
      } else columnchoose = BuildColumnLists.FAKLIN_TMP(_dtSysColumns);

      ultraCombo.SetDataBinding(columnchoose, null);
      ultraCombo.ValueMember = "OriginalName";
      ultraCombo.DisplayMember = "DisplayName";
    }
    private void ultraCombo_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int iCol = 0;
      ultraCombo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      ultraCombo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      ultraCombo.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      UltraGridBand band = e.Layout.Bands[0];
      for (int i = 0; i <= band.Columns.Count - 1; i++)
      {
        band.Columns[i].Hidden = true;
        GridFilter.@default = band.Columns[i];
      }
      iCol++;
      band.Columns["DisplayName"].Header.Caption = "Navn";
      band.Columns["DisplayName"].Width = 200;
      band.Columns["DisplayName"].Header.VisiblePosition = iCol;
      band.Columns["DisplayName"].Hidden = false;
      band.Columns["DisplayName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      iCol++;
      band.Columns["DataType"].Header.Caption = "Datatype";
      band.Columns["DataType"].Width = 150;
      band.Columns["DataType"].Header.VisiblePosition = iCol;
      band.Columns["DataType"].Hidden = false;
      band.Columns["DataType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    private void ultraCombo_ValueChanged(object sender, EventArgs e)
    {
      gridFile.ActiveRow.Cells["DataToColoumn"].Value = 1;
    }
    private void gridFile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int iCol = 0;
      gridFile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      gridFile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      gridFile.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.RowTemplate;
      UltraGridBand band = e.Layout.Bands[0];
      for (int i = 0; i <= band.Columns.Count - 1; i++)
      {
        band.Columns[i].Hidden = true;
      }
      iCol++;
      band.Columns["FromFeltNavn"].Header.Caption = "Import kolonne";
      band.Columns["FromFeltNavn"].Width = 100;
      band.Columns["FromFeltNavn"].Header.VisiblePosition = iCol;
      band.Columns["FromFeltNavn"].Hidden = false;
      band.Columns["FromFeltNavn"].ValueList = cb_col_name;
      band.Columns["FromFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      band.Columns["FromFeltNavn"].CellActivation = Activation.AllowEdit;
      band.Columns["FromFeltNavn"].TabStop = false;
      iCol++;
      band.Columns["DataFromFile"].Header.Caption = "Eksempel.data";
      band.Columns["DataFromFile"].Width = 200;
      band.Columns["DataFromFile"].Header.VisiblePosition = iCol;
      band.Columns["DataFromFile"].Hidden = false;
      band.Columns["DataFromFile"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      band.Columns["DataFromFile"].CellActivation = Activation.NoEdit;
      band.Columns["DataFromFile"].TabStop = false;
      iCol++;
      band.Columns["DataToColoumn"].Header.Caption = "Indlæs";
      band.Columns["DataToColoumn"].Width = 60;
      band.Columns["DataToColoumn"].Header.VisiblePosition = iCol;
      band.Columns["DataToColoumn"].Hidden = false;
      band.Columns["DataToColoumn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      band.Columns["DataToColoumn"].CellActivation = Activation.NoEdit;
      band.Columns["DataToColoumn"].TabStop = false;
      iCol++;
      band.Columns["ToFeltNavn"].Header.Caption = "Landaro kolonne";
      band.Columns["ToFeltNavn"].Width = 150;
      band.Columns["ToFeltNavn"].Header.VisiblePosition = iCol;
      band.Columns["ToFeltNavn"].Hidden = false;
      band.Columns["ToFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      band.Columns["ToFeltNavn"].CellActivation = Activation.NoEdit;
      band.Columns["ToFeltNavn"].ValueList = ultraCombo;
      Landaro.Functions.ultragrid.set_grid_override_settings(gridFile, true, true, true, false);
    }
    private void buLoadFileName_Click(object sender, EventArgs e)
    {
      OpenFileDialog loadFile = new OpenFileDialog();
      if (loadFile.ShowDialog(this) == DialogResult.OK)
        tbFileName.Text = loadFile.FileName;
    }
    private void cbToDataTable_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int iCol = 0;
      cbToDataTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      cbToDataTable.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      UltraGridBand band = e.Layout.Bands[0];
      for (int i = 0; i <= band.Columns.Count - 1; i++)
      {
        band.Columns[i].Hidden = true;
        GridFilter.@default = band.Columns[i];
      }
      iCol++;
      band.Columns["TABLE_NAME"].Header.Caption = "Kartotek";
      band.Columns["TABLE_NAME"].Width = 200;
      band.Columns["TABLE_NAME"].Header.VisiblePosition = iCol;
      band.Columns["TABLE_NAME"].Hidden = false;
      band.Columns["TABLE_NAME"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      band.Columns["TABLE_NAME"].CellActivation = Activation.Disabled;
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    #endregion
    private void buShowFile_Click(object sender, EventArgs e)
    {
      //Kun denne eneste gang, ved visning af Source fil
      buGodkendFile.Enabled = false;

      try
      {
        if (tbFileName.Text != "" && System.IO.File.Exists(tbFileName.Text))
        {
          _bsLocalSettings.EndEdit();
          _dsLocalSettings.AcceptChanges();

          SettingCSV fileSettings = new SettingCSV();
          fileSettings.TypeSCV = (GemBox.Spreadsheet.CsvType)cbCsvType.SelectedIndex;
          fileSettings.CodePage = int.Parse(cbCodePage.Text);
          fileSettings.CountLinesToDef = (int)tbCountLinesFromFile.Value;
          fileSettings.ReadToTable = cbToDataTable.Text;
          fileSettings.ParseNumbers = true;
          fileSettings.FileToRead = tbFileName.Text;
          fileSettings.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
          fileSettings.ColumnHeaders = false;

          tbFileView.Text = GemFileFunctionsFunc.ReadCsvFileToView(fileSettings.FileToRead, fileSettings).ToString();

          buGodkendFile.Enabled = true;

          DataTable dtExample = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(fileSettings.FileToRead, fileSettings, (bool)rbColumnNamesLineOne.Value);

          //Divider med 100 ved udfyldelse
          if (string.IsNullOrEmpty(fileSettings.DecimalSeperator))
          {
            foreach (DataRow dr in dtExample.Rows)
            {
              foreach (DataColumn dc in dtExample.Columns)
              {
                Type type = dr[dc.ColumnName].GetType();
                if (type == typeof(decimal) || type == typeof(double))
                {
                  decimal dec;
                  decimal.TryParse(Convert.ToString(dr[dc.ColumnName]), out dec);
                  dr[dc.ColumnName] = dec / 100;
                }
              }
            }
          }

          gridFileView.DataSource = dtExample;
          if (System.IO.File.Exists(tbFileName.Text))
          {
            MemoryStream ms = new MemoryStream();
            dtExample.WriteXml(ms, XmlWriteMode.WriteSchema);
            Byte[] imageBytes = ms.ToArray();
            //Save data to local table
            _dsLocalSettings.Tables["SettingTable"].Rows[0]["FileToRead"] = imageBytes;
            _bsLocalSettings.EndEdit();
            _dsLocalSettings.AcceptChanges();
          }
        }
      }
      catch (Exception err)
      {
        MessageBox.Show("Fejl: " + err.Message,
          "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void buGodkendFile_Click(object sender, EventArgs e)
    {
      if (_dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
      {
        if (MessageBox.Show(
          "Opsætning er dannet før!\n" +
          "Hvis du vil ændre den, så svar nej og,\n" +
          "skift til fanen [Opsætning kolonner]\n\n" +
          "Vil du slette opsætning og danne en ny?",
          "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          try
          {
            //Kun denne eneste gang, ved visning af Source fil
            buGodkendFile.Enabled = false;

            SettingCSV fileSettings = new SettingCSV();
            fileSettings.TypeSCV = (GemBox.Spreadsheet.CsvType)cbCsvType.SelectedIndex;
            fileSettings.CodePage = int.Parse(cbCodePage.Text);
            fileSettings.CountLinesToDef = (int)tbCountLinesFromFile.Value;
            fileSettings.ReadToTable = cbToDataTable.Text;
            fileSettings.ParseNumbers = false;
            fileSettings.FileToRead = tbFileName.Text;
            fileSettings.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
            fileSettings.ColumnHeaders = false;

            DataTable dtExample = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(fileSettings.FileToRead, fileSettings);

            _dsLocalSettings.Tables["FileDefTable"].Clear();
            _dsLocalSettings.AcceptChanges();

            if (GemFileFunctionsFunc.PutDataToDefDataTable(ref _dsLocalSettings, dtExample))
            {
              tcVareGruppe.Tabs[1].Enabled = true;
              if (tcVareGruppe.SelectedTab.Index == 0)
              {
                tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
                tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
              }

              _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(fileSettings.ReadToTable);
              BindUltraView();
            }
          }
          catch (Exception err)
          {
            buGodkendFile.Enabled = false;

            tcVareGruppe.Tabs[1].Enabled = _dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0;
            if (tcVareGruppe.SelectedTab.Index != 0)
            {
              tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
              tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
            }
            MessageBox.Show("Fejl i opsætning: " + err.Message,
              "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      else if (_dsLocalSettings.Tables["FileDefTable"].Rows.Count == 0)
      {
        try
        {
          //Kun denne eneste gang, ved visning af Source fil
          buGodkendFile.Enabled = false;

          SettingCSV fileSettings = new SettingCSV();
          fileSettings.TypeSCV = (GemBox.Spreadsheet.CsvType)cbCsvType.SelectedIndex;
          fileSettings.CodePage = int.Parse(cbCodePage.Text);
          fileSettings.CountLinesToDef = (int)tbCountLinesFromFile.Value;
          fileSettings.ReadToTable = cbToDataTable.Text;
          fileSettings.ParseNumbers = false;
          fileSettings.FileToRead = tbFileName.Text;
          fileSettings.DecimalSeperator = cbDecimalAdskiller.Value.ToString();
          DataTable dtExample = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(fileSettings.FileToRead, fileSettings);

          _dsLocalSettings.Tables["FileDefTable"].Clear();
          _dsLocalSettings.AcceptChanges();

          if (GemFileFunctionsFunc.PutDataToDefDataTable(ref _dsLocalSettings, dtExample))
          {
            tcVareGruppe.Tabs[1].Enabled = true;
            if (tcVareGruppe.SelectedTab.Index == 0)
            {
              tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1];
              tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1];
            }

            _dtSysColumns = GemFileFunctionsFunc.GetSysColumnList(fileSettings.ReadToTable);
            BindUltraView();
          }
        }
        catch (Exception err)
        {
          buGodkendFile.Enabled = false;

          tcVareGruppe.Tabs[1].Enabled = _dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0;
          if (tcVareGruppe.SelectedTab.Index != 0)
          {
            tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0];
            tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0];
          }
          MessageBox.Show("Fejl i opsætning: " + err.Message,
            "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      switch (e.Tool.Key.ToLower())
      {
        #region Save
        case "save":
          _bsLocalSettings.EndEdit();
          _bsLocalFileSettings.EndEdit();
          _dsLocalSettings.AcceptChanges();
          
          this.DialogResult = DialogResult.OK;
          break;
        #endregion
        #region Cancel
        case "cancel":
          this.DialogResult = DialogResult.Cancel;
          break;
        #endregion
        #region ExitForm
        case "exitform":
          this.DialogResult = DialogResult.Cancel;
          this.Close();
          break;
        #endregion
      }
    }
    private void gridFileView_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      //Datasource er en datatable, så tilpasser den sig irregler som tilføjes der
      e.Layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
      e.Layout.Override.RowSelectorWidth = 45; // ekstra bred pga skul ikke være suppage

      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    private void buSaveLine_Click(object sender, EventArgs e)
    {
      bool actionOnce = true;
      string cellName = "";

      //Check om feltet er indlæst og hvis det er sæt aktion op
      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value)
      {
        foreach (UltraGridRow rowCheck in gridFile.Rows)
        {
          if (rowCheck.ListIndex != gridFile.ActiveRow.ListIndex)
          {
            if ((bool)rowCheck.Cells["ActionColoumn"].Value)
            {
              cellName = rowCheck.Cells["FromFeltNavn"].Value.ToString();
              actionOnce = false;
              break;
            }
          }
        }
      }

      if (!actionOnce)
      {
        MessageBox.Show("Der må kun markeres en aktion kolonne!\n" +
          "Kolonne: " + cellName + " har aktion i forvejen\n\n" +
          "Fjern markering fra " + cellName + ", og prøv igen"
          , "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

        gridFile.ActiveRow.Cells["ActionColoumn"].Value = false;
      }

      //ENable ActionSetting button
      if (actionOnce) buActionSetting.Enabled = true;
      else buActionSetting.Enabled = false;

      rowEditTemplateLine.Close(true);
    }
    private void buCancelLine_Click(object sender, EventArgs e)
    {
      rowEditTemplateLine.Close(false);
    }
    private void buActionSetting_Click(object sender, EventArgs e)
    {
      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value)
      {
        GemImportActionColumn actionSetting = new GemImportActionColumn();
        actionSetting._dtAction = _dtActionTable.Copy();
        actionSetting._collumnAction = gridFile.ActiveRow.Cells["FromFeltNavn"].Value.ToString();
        DialogResult reault = actionSetting.ShowDialog();
        if (reault == System.Windows.Forms.DialogResult.OK)
        {
          if (actionSetting._dsAction.Tables["ActionSettingTable"].Rows.Count > 0)
          {
            MemoryStream ms = new MemoryStream();
            actionSetting._dsAction.Tables["ActionSettingTable"].WriteXml(ms, XmlWriteMode.WriteSchema);
            Byte[] actionBytes = ms.ToArray();
            //Save data to local table
            _dsLocalSettings.Tables["SettingTable"].Rows[0]["ActionSettings"] = actionBytes;
            //Inssert actionTable to local ActionTable
            _dtActionTable.Clear();
            _dtActionTable = actionSetting._dsAction.Tables["ActionSettingTable"].Copy();
            _dtActionTable.AcceptChanges();
          }
        }
        actionSetting.Dispose();
      }      
    }
    private void gridFile_AfterRowActivate(object sender, EventArgs e)
    {
      UltraGridBand band = this.gridFile.DisplayLayout.Bands[0];

      if (this.gridFile.ActiveRow.IsAddRow)
      {
        band.Columns["FromFeltNavn"].CellActivation = Activation.AllowEdit;
        band.Columns["FromFeltType"].CellActivation = Activation.Disabled;
        band.Columns["DataFromFile"].CellActivation = Activation.Disabled;
        band.Columns["DataToColoumn"].CellActivation = Activation.AllowEdit;
        band.Columns["ToFeltNavn"].CellActivation = Activation.AllowEdit;
        band.Columns["ActionColoumn"].CellActivation = Activation.AllowEdit;
      }
      else
      {
        band.Columns["FromFeltNavn"].CellActivation = Activation.Disabled;
        band.Columns["FromFeltType"].CellActivation = Activation.Disabled;
        band.Columns["DataFromFile"].CellActivation = Activation.Disabled;
        band.Columns["DataToColoumn"].CellActivation = Activation.AllowEdit;
        band.Columns["ToFeltNavn"].CellActivation = Activation.AllowEdit;
        band.Columns["ActionColoumn"].CellActivation = Activation.AllowEdit;
      }

      if ((bool)gridFile.ActiveRow.Cells["ActionColoumn"].Value)
      {
        //Enable ActionButton
        this.buActionSetting.Enabled = true;
      }
      else
      {
        //Disable ActionButton
        this.buActionSetting.Enabled = false;
      }
    }

    private void tbToFeltNavn_TextChanged(object sender, EventArgs e)
    {
    }
    private void gridFile_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        //Gem og ny opsætningslinje
        buSaveLine.PerformClick();

        if (!(gridFile.ActiveRow.IsAddRow))
        {
          //Opret ny
          UltraGridRow newRow = gridFile.DisplayLayout.Bands[0].AddNew();
          gridFile.Rows[gridFile.Rows.Count - 1].Activate();
          gridFile.Rows[gridFile.Rows.Count - 1].Selected = true;

          // Clear data in new Row ----------------------------------
          gridFile.ActiveRow.Cells["FromFeltNavn"].Value = "";
          gridFile.ActiveRow.Cells["FromFeltType"].Value = "";
          gridFile.ActiveRow.Cells["DataFromFile"].Value = "";
          gridFile.ActiveRow.Cells["DataToColoumn"].Value = 1;
          gridFile.ActiveRow.Cells["ToFeltNavn"].Value = "";
          gridFile.ActiveRow.Cells["ToFeltType"].Value = "";
          //----------------------------------- Clear data in new Row

          gridFile.PerformAction(UltraGridAction.EnterEditMode);

        }
      }
      catch
      {
      }
    }
    private void cb_col_name_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int iCol = 0;
      cb_col_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      cb_col_name.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      cb_col_name.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      UltraGridBand band = e.Layout.Bands[0];
      for (int i = 0; i <= band.Columns.Count - 1; i++)
      {
        band.Columns[i].Hidden = true;
        GridFilter.@default = band.Columns[i];
      }

      iCol++;
      band.Columns["FromFeltNavn"].Header.Caption = "Kolonne Fil";
      band.Columns["FromFeltNavn"].Width = 100;
      band.Columns["FromFeltNavn"].Header.VisiblePosition = iCol;
      band.Columns["FromFeltNavn"].Hidden = false;
      band.Columns["FromFeltNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

      iCol++;
      band.Columns["DataFromFile"].Header.Caption = "Eksempel.data";
      band.Columns["DataFromFile"].Width = 150;
      band.Columns["DataFromFile"].Header.VisiblePosition = iCol;
      band.Columns["DataFromFile"].Hidden = false;
      band.Columns["DataFromFile"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    private void cb_col_name_ValueChanged(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(cb_col_name.Text))
      {
        int iRowIndex = -1;
        UltraGridRow foundrow = gridFile.Rows.Cast<UltraGridRow>().Where(r => r.Cells["FromFeltNavn"].Value.ToString().Equals(cb_col_name.Text)).First();
        iRowIndex = foundrow.Index;

        gridFile.ActiveRow.Cells["FromFeltType"].Value = gridFile.DisplayLayout.Rows[iRowIndex].Cells["FromFeltType"].Value;
        gridFile.ActiveRow.Cells["DataFromFile"].Value = gridFile.DisplayLayout.Rows[iRowIndex].Cells["DataFromFile"].Value;
      }
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.GemDocuments.ImportFileSettings));
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tbFileView = new System.Windows.Forms.RichTextBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDecimalAdskiller = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.rbColumnNamesLineOne = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.buGodkendFile = new Infragistics.Win.Misc.UltraButton();
            this.buShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.tbCountLinesFromFile = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cbToDataTable = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.rbBestemDataType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.cbCsvType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbCodePage = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridFile = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraCombo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_col_name = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tbActionColumn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDataToColoumn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFromFeltType = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.buStyklisteDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.buSaveLine = new Infragistics.Win.Misc.UltraButton();
            this.tbToFeltNavn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbFromFeltNavn = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDataFromFile = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.buActionSetting = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridFileView = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ImportFileSettings_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ImportFileSettings_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ImportFileSettings_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileSettings_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).BeginInit();
            this.gbVareGruppe.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountLinesFromFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbToDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBestemDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFile)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_col_name)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileView)).BeginInit();
            this.ImportFileSettings_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportFileSettings_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).BeginInit();
            this.tcVareGruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gbVareGruppe);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1004, 522);
            // 
            // gbVareGruppe
            // 
            this.gbVareGruppe.Controls.Add(this.ultraPanel2);
            this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance29.FontData.SizeInPoints = 10F;
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbVareGruppe.HeaderAppearance = appearance29;
            this.gbVareGruppe.Location = new System.Drawing.Point(0, 190);
            this.gbVareGruppe.Name = "gbVareGruppe";
            this.gbVareGruppe.Size = new System.Drawing.Size(1004, 332);
            this.gbVareGruppe.TabIndex = 559;
            this.gbVareGruppe.Text = "Fileview";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tbFileView);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(998, 310);
            this.ultraPanel2.TabIndex = 9;
            // 
            // tbFileView
            // 
            this.tbFileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFileView.Location = new System.Drawing.Point(0, 0);
            this.tbFileView.Name = "tbFileView";
            this.tbFileView.ReadOnly = true;
            this.tbFileView.Size = new System.Drawing.Size(998, 310);
            this.tbFileView.TabIndex = 5;
            this.tbFileView.Text = "";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            appearance28.FontData.SizeInPoints = 10F;
            appearance28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance28;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1004, 190);
            this.ultraGroupBox1.TabIndex = 560;
            this.ultraGroupBox1.Text = "CSV Fil læse- og skrive- opsætning";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbDecimalAdskiller);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel1.ClientArea.Controls.Add(this.rbColumnNamesLineOne);
            this.ultraPanel1.ClientArea.Controls.Add(this.buGodkendFile);
            this.ultraPanel1.ClientArea.Controls.Add(this.buShowFile);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbCountLinesFromFile);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbToDataTable);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.rbBestemDataType);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbFileName);
            this.ultraPanel1.ClientArea.Controls.Add(this.buLoadFileName);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbCsvType);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbCodePage);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(998, 168);
            this.ultraPanel1.TabIndex = 8;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(15, 97);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel14.TabIndex = 638;
            this.ultraLabel14.Text = "Decimal adskiller i fil";
            // 
            // cbDecimalAdskiller
            // 
            valueListItem5.DataValue = ",";
            valueListItem5.DisplayText = "(\",\") Komma";
            valueListItem6.DataValue = ".";
            valueListItem6.DisplayText = "(\".\") Punktum";
            valueListItem7.DataValue = "";
            valueListItem7.DisplayText = "(Ingen separator) Divider med 100";
            this.cbDecimalAdskiller.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cbDecimalAdskiller.Location = new System.Drawing.Point(147, 93);
            this.cbDecimalAdskiller.Name = "cbDecimalAdskiller";
            this.cbDecimalAdskiller.Size = new System.Drawing.Size(202, 21);
            this.cbDecimalAdskiller.TabIndex = 637;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(567, 40);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel13.TabIndex = 636;
            this.ultraLabel13.Text = "Linje 1 i filen er kolonnenavne?";
            // 
            // rbColumnNamesLineOne
            // 
            this.rbColumnNamesLineOne.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbColumnNamesLineOne.CheckedIndex = 1;
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = true;
            valueListItem8.DisplayText = "Ja";
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = false;
            valueListItem9.DisplayText = "Nej";
            this.rbColumnNamesLineOne.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9});
            this.rbColumnNamesLineOne.Location = new System.Drawing.Point(773, 40);
            this.rbColumnNamesLineOne.Name = "rbColumnNamesLineOne";
            this.rbColumnNamesLineOne.Size = new System.Drawing.Size(77, 15);
            this.rbColumnNamesLineOne.TabIndex = 635;
            this.rbColumnNamesLineOne.Text = "Nej";
            // 
            // buGodkendFile
            // 
            this.buGodkendFile.Enabled = false;
            this.buGodkendFile.Location = new System.Drawing.Point(381, 128);
            this.buGodkendFile.Name = "buGodkendFile";
            this.buGodkendFile.Padding = new System.Drawing.Size(3, 0);
            this.buGodkendFile.ShowOutline = false;
            this.buGodkendFile.Size = new System.Drawing.Size(164, 35);
            this.buGodkendFile.TabIndex = 634;
            this.buGodkendFile.Text = "Godkend";
            this.buGodkendFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGodkendFile.Click += new System.EventHandler(this.buGodkendFile_Click);
            // 
            // buShowFile
            // 
            this.buShowFile.Location = new System.Drawing.Point(796, 87);
            this.buShowFile.Name = "buShowFile";
            this.buShowFile.Padding = new System.Drawing.Size(3, 0);
            this.buShowFile.ShowOutline = false;
            this.buShowFile.Size = new System.Drawing.Size(90, 35);
            this.buShowFile.TabIndex = 633;
            this.buShowFile.Text = "Vis fil";
            this.buShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buShowFile.Click += new System.EventHandler(this.buShowFile_Click);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(634, 97);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(129, 14);
            this.ultraLabel11.TabIndex = 632;
            this.ultraLabel11.Text = "til opsætning (MAX. 100)";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(436, 97);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(109, 14);
            this.ultraLabel10.TabIndex = 631;
            this.ultraLabel10.Text = "Læs antal linjer fra fil";
            // 
            // tbCountLinesFromFile
            // 
            this.tbCountLinesFromFile.Location = new System.Drawing.Point(567, 93);
            this.tbCountLinesFromFile.MaskInput = "{LOC}nn,nnn,nnn";
            this.tbCountLinesFromFile.MaxValue = 100;
            this.tbCountLinesFromFile.MinValue = 0;
            this.tbCountLinesFromFile.Name = "tbCountLinesFromFile";
            this.tbCountLinesFromFile.NullText = "1";
            this.tbCountLinesFromFile.PromptChar = ' ';
            this.tbCountLinesFromFile.Size = new System.Drawing.Size(61, 21);
            this.tbCountLinesFromFile.TabIndex = 630;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(15, 14);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(126, 14);
            this.ultraLabel9.TabIndex = 629;
            this.ultraLabel9.Text = "Kartotek der indlæses til";
            // 
            // cbToDataTable
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbToDataTable.DisplayLayout.Appearance = appearance14;
            this.cbToDataTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbToDataTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cbToDataTable.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbToDataTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.cbToDataTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbToDataTable.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.cbToDataTable.DisplayLayout.MaxColScrollRegions = 1;
            this.cbToDataTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbToDataTable.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbToDataTable.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.cbToDataTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbToDataTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.cbToDataTable.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbToDataTable.DisplayLayout.Override.CellAppearance = appearance21;
            this.cbToDataTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbToDataTable.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cbToDataTable.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.cbToDataTable.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.cbToDataTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbToDataTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.cbToDataTable.DisplayLayout.Override.RowAppearance = appearance24;
            this.cbToDataTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbToDataTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.cbToDataTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbToDataTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbToDataTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbToDataTable.Location = new System.Drawing.Point(147, 10);
            this.cbToDataTable.Name = "cbToDataTable";
            this.cbToDataTable.Size = new System.Drawing.Size(202, 22);
            this.cbToDataTable.TabIndex = 628;
            this.cbToDataTable.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbToDataTable_InitializeLayout);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(567, 60);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(182, 14);
            this.ultraLabel8.TabIndex = 627;
            this.ultraLabel8.Text = "Prøv af bestemme datatyper i filen?";
            this.ultraLabel8.Visible = false;
            // 
            // rbBestemDataType
            // 
            this.rbBestemDataType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbBestemDataType.CheckedIndex = 1;
            valueListItem10.DataValue = true;
            valueListItem10.DisplayText = "Ja";
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = false;
            valueListItem11.DisplayText = "Nej";
            this.rbBestemDataType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11});
            this.rbBestemDataType.Location = new System.Drawing.Point(773, 60);
            this.rbBestemDataType.Name = "rbBestemDataType";
            this.rbBestemDataType.Size = new System.Drawing.Size(77, 15);
            this.rbBestemDataType.TabIndex = 626;
            this.rbBestemDataType.Text = "Nej";
            this.rbBestemDataType.Visible = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(15, 42);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel7.TabIndex = 625;
            this.ultraLabel7.Text = "Kolonne adskiller i fil";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(15, 69);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel2.TabIndex = 624;
            this.ultraLabel2.Text = "Tegnsæt i fil";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(436, 18);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel1.TabIndex = 623;
            this.ultraLabel1.Text = "Fil til opsætning";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(567, 14);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(283, 21);
            this.tbFileName.TabIndex = 622;
            // 
            // buLoadFileName
            // 
            appearance26.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.buLoadFileName.Appearance = appearance26;
            this.buLoadFileName.Location = new System.Drawing.Point(856, 14);
            this.buLoadFileName.Name = "buLoadFileName";
            this.buLoadFileName.Padding = new System.Drawing.Size(3, 0);
            this.buLoadFileName.ShowOutline = false;
            this.buLoadFileName.Size = new System.Drawing.Size(30, 27);
            this.buLoadFileName.TabIndex = 621;
            this.buLoadFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
            // 
            // cbCsvType
            // 
            this.cbCsvType.Location = new System.Drawing.Point(147, 38);
            this.cbCsvType.Name = "cbCsvType";
            this.cbCsvType.Size = new System.Drawing.Size(202, 21);
            this.cbCsvType.TabIndex = 4;
            // 
            // cbCodePage
            // 
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            appearance96.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbCodePage.DisplayLayout.Appearance = appearance96;
            this.cbCodePage.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbCodePage.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance97.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.GroupByBox.Appearance = appearance97;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCodePage.DisplayLayout.GroupByBox.BandLabelAppearance = appearance98;
            this.cbCodePage.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance99.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance99.BackColor2 = System.Drawing.SystemColors.Control;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance99.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCodePage.DisplayLayout.GroupByBox.PromptAppearance = appearance99;
            this.cbCodePage.DisplayLayout.MaxColScrollRegions = 1;
            this.cbCodePage.DisplayLayout.MaxRowScrollRegions = 1;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            appearance100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCodePage.DisplayLayout.Override.ActiveCellAppearance = appearance100;
            appearance101.BackColor = System.Drawing.SystemColors.Highlight;
            appearance101.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbCodePage.DisplayLayout.Override.ActiveRowAppearance = appearance101;
            this.cbCodePage.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbCodePage.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.Override.CardAreaAppearance = appearance102;
            appearance103.BorderColor = System.Drawing.Color.Silver;
            appearance103.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbCodePage.DisplayLayout.Override.CellAppearance = appearance103;
            this.cbCodePage.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbCodePage.DisplayLayout.Override.CellPadding = 0;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCodePage.DisplayLayout.Override.GroupByRowAppearance = appearance104;
            appearance105.TextHAlignAsString = "Left";
            this.cbCodePage.DisplayLayout.Override.HeaderAppearance = appearance105;
            this.cbCodePage.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbCodePage.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.BorderColor = System.Drawing.Color.Silver;
            this.cbCodePage.DisplayLayout.Override.RowAppearance = appearance106;
            this.cbCodePage.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbCodePage.DisplayLayout.Override.TemplateAddRowAppearance = appearance107;
            this.cbCodePage.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbCodePage.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbCodePage.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbCodePage.Location = new System.Drawing.Point(147, 65);
            this.cbCodePage.Name = "cbCodePage";
            this.cbCodePage.Size = new System.Drawing.Size(202, 22);
            this.cbCodePage.TabIndex = 1;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel5);
            this.ultraTabPageControl4.Enabled = false;
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1004, 522);
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(1004, 522);
            this.ultraPanel5.TabIndex = 9;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.gridFile);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance130.FontData.SizeInPoints = 10F;
            appearance130.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox3.HeaderAppearance = appearance130;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1004, 522);
            this.ultraGroupBox3.TabIndex = 562;
            this.ultraGroupBox3.Text = "Feltopsætning";
            // 
            // gridFile
            // 
            this.gridFile.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFile.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFile.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFile.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFile.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFile.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFile.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFile.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFile.DisplayLayout.Override.CellPadding = 0;
            this.gridFile.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridFile.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFile.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFile.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridFile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridFile.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFile.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gridFile.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFile.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFile.Location = new System.Drawing.Point(3, 19);
            this.gridFile.Name = "gridFile";
            this.gridFile.Size = new System.Drawing.Size(998, 500);
            this.gridFile.TabIndex = 7;
            this.gridFile.Text = "ultraGrid1";
            this.gridFile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFile_InitializeLayout);
            this.gridFile.AfterRowActivate += new System.EventHandler(this.gridFile_AfterRowActivate);
            this.gridFile.DoubleClick += new System.EventHandler(this.gridFile_DoubleClick);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1004, 522);
            // 
            // rowEditTemplateLine
            // 
            appearance155.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.Appearance = appearance155;
            this.rowEditTemplateLine.AutoScroll = true;
            this.rowEditTemplateLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rowEditTemplateLine.Controls.Add(this.ultraCombo);
            this.rowEditTemplateLine.Controls.Add(this.cb_col_name);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel12);
            this.rowEditTemplateLine.Controls.Add(this.tbActionColumn);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel15);
            this.rowEditTemplateLine.Controls.Add(this.tbDataToColoumn);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel5);
            this.rowEditTemplateLine.Controls.Add(this.tbFromFeltType);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel3);
            this.rowEditTemplateLine.Controls.Add(this.buStyklisteDelete);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel4);
            this.rowEditTemplateLine.Controls.Add(this.buCancelLine);
            this.rowEditTemplateLine.Controls.Add(this.buSaveLine);
            this.rowEditTemplateLine.Controls.Add(this.tbToFeltNavn);
            this.rowEditTemplateLine.Controls.Add(this.tbFromFeltNavn);
            this.rowEditTemplateLine.Controls.Add(this.ultraLabel6);
            this.rowEditTemplateLine.Controls.Add(this.tbDataFromFile);
            this.rowEditTemplateLine.DialogSettings.AcceptButton = this.buSaveLine;
            this.rowEditTemplateLine.DialogSettings.CancelButton = this.buCancelLine;
            this.rowEditTemplateLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditTemplateLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditTemplateLine.DialogSettings.Icon")));
            this.rowEditTemplateLine.Location = new System.Drawing.Point(5, 3);
            this.rowEditTemplateLine.Name = "rowEditTemplateLine";
            this.rowEditTemplateLine.Size = new System.Drawing.Size(823, 100);
            this.rowEditTemplateLine.TabIndex = 640;
            this.rowEditTemplateLine.Visible = false;
            // 
            // ultraCombo
            // 
            appearance131.BackColor = System.Drawing.Color.White;
            appearance131.BackColorDisabled = System.Drawing.Color.White;
            appearance131.ForeColor = System.Drawing.Color.Black;
            appearance131.ForeColorDisabled = System.Drawing.Color.Black;
            appearance131.TextHAlignAsString = "Left";
            this.ultraCombo.Appearance = appearance131;
            this.ultraCombo.AutoSize = false;
            this.ultraCombo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            appearance132.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo.DisplayLayout.Appearance = appearance132;
            this.ultraCombo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance133.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance133.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance133.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance133.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo.DisplayLayout.GroupByBox.Appearance = appearance133;
            appearance134.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance134;
            this.ultraCombo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance135.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance135.BackColor2 = System.Drawing.SystemColors.Control;
            appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance135.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo.DisplayLayout.GroupByBox.PromptAppearance = appearance135;
            this.ultraCombo.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            appearance136.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo.DisplayLayout.Override.ActiveCellAppearance = appearance136;
            appearance137.BackColor = System.Drawing.SystemColors.Highlight;
            appearance137.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo.DisplayLayout.Override.ActiveRowAppearance = appearance137;
            this.ultraCombo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance138.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo.DisplayLayout.Override.CardAreaAppearance = appearance138;
            appearance139.BorderColor = System.Drawing.Color.Silver;
            appearance139.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo.DisplayLayout.Override.CellAppearance = appearance139;
            this.ultraCombo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo.DisplayLayout.Override.CellPadding = 0;
            appearance140.BackColor = System.Drawing.SystemColors.Control;
            appearance140.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance140.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance140.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance140.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo.DisplayLayout.Override.GroupByRowAppearance = appearance140;
            appearance141.TextHAlignAsString = "Left";
            this.ultraCombo.DisplayLayout.Override.HeaderAppearance = appearance141;
            this.ultraCombo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance157.BackColor = System.Drawing.SystemColors.Window;
            appearance157.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo.DisplayLayout.Override.RowAppearance = appearance157;
            this.ultraCombo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance158.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo.DisplayLayout.Override.TemplateAddRowAppearance = appearance158;
            this.ultraCombo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraCombo.Location = new System.Drawing.Point(569, 60);
            this.ultraCombo.Name = "ultraCombo";
            this.ultraCombo.Size = new System.Drawing.Size(123, 23);
            this.ultraCombo.TabIndex = 21;
            this.ultraCombo.UseAppStyling = false;
            this.ultraCombo.Visible = false;
            this.ultraCombo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraCombo_InitializeLayout);
            this.ultraCombo.ValueChanged += new System.EventHandler(this.ultraCombo_ValueChanged);
            // 
            // cb_col_name
            // 
            appearance159.BackColor = System.Drawing.Color.White;
            appearance159.BackColorDisabled = System.Drawing.Color.White;
            appearance159.ForeColor = System.Drawing.Color.Black;
            appearance159.ForeColorDisabled = System.Drawing.Color.Black;
            appearance159.TextHAlignAsString = "Left";
            this.cb_col_name.Appearance = appearance159;
            this.cb_col_name.AutoSize = false;
            this.cb_col_name.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance160.BackColor = System.Drawing.SystemColors.Window;
            appearance160.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_col_name.DisplayLayout.Appearance = appearance160;
            this.cb_col_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_col_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance161.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance161.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance161.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance161.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_col_name.DisplayLayout.GroupByBox.Appearance = appearance161;
            appearance162.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_col_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance162;
            this.cb_col_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance163.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance163.BackColor2 = System.Drawing.SystemColors.Control;
            appearance163.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance163.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_col_name.DisplayLayout.GroupByBox.PromptAppearance = appearance163;
            this.cb_col_name.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_col_name.DisplayLayout.MaxRowScrollRegions = 1;
            appearance164.BackColor = System.Drawing.SystemColors.Window;
            appearance164.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_col_name.DisplayLayout.Override.ActiveCellAppearance = appearance164;
            appearance165.BackColor = System.Drawing.SystemColors.Highlight;
            appearance165.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_col_name.DisplayLayout.Override.ActiveRowAppearance = appearance165;
            this.cb_col_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_col_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance166.BackColor = System.Drawing.SystemColors.Window;
            this.cb_col_name.DisplayLayout.Override.CardAreaAppearance = appearance166;
            appearance167.BorderColor = System.Drawing.Color.Silver;
            appearance167.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_col_name.DisplayLayout.Override.CellAppearance = appearance167;
            this.cb_col_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_col_name.DisplayLayout.Override.CellPadding = 0;
            appearance168.BackColor = System.Drawing.SystemColors.Control;
            appearance168.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance168.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance168.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance168.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_col_name.DisplayLayout.Override.GroupByRowAppearance = appearance168;
            appearance169.TextHAlignAsString = "Left";
            this.cb_col_name.DisplayLayout.Override.HeaderAppearance = appearance169;
            this.cb_col_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_col_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance170.BackColor = System.Drawing.SystemColors.Window;
            appearance170.BorderColor = System.Drawing.Color.Silver;
            this.cb_col_name.DisplayLayout.Override.RowAppearance = appearance170;
            this.cb_col_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance171.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_col_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance171;
            this.cb_col_name.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_col_name.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_col_name.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_col_name.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_col_name.Location = new System.Drawing.Point(3, 52);
            this.cb_col_name.Name = "cb_col_name";
            this.cb_col_name.Size = new System.Drawing.Size(123, 23);
            this.cb_col_name.TabIndex = 20;
            this.cb_col_name.UseAppStyling = false;
            this.cb_col_name.Visible = false;
            this.cb_col_name.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_col_name_InitializeLayout);
            this.cb_col_name.ValueChanged += new System.EventHandler(this.cb_col_name_ValueChanged);
            // 
            // ultraLabel12
            // 
            appearance172.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance172;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(151, 52);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel12.TabIndex = 19;
            this.ultraLabel12.Tag = "Aktion";
            this.ultraLabel12.Text = "Aktion:";
            this.ultraLabel12.UseAppStyling = false;
            this.ultraLabel12.Visible = false;
            // 
            // tbActionColumn
            // 
            appearance173.BackColor = System.Drawing.Color.White;
            appearance173.BackColor2 = System.Drawing.Color.White;
            appearance173.BackColorDisabled = System.Drawing.Color.White;
            appearance173.BackColorDisabled2 = System.Drawing.Color.White;
            appearance173.TextHAlignAsString = "Center";
            this.tbActionColumn.Appearance = appearance173;
            this.tbActionColumn.BackColor = System.Drawing.Color.White;
            this.tbActionColumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbActionColumn.ColumnKey = "ActionColoumn";
            this.tbActionColumn.Location = new System.Drawing.Point(151, 72);
            this.tbActionColumn.Name = "tbActionColumn";
            this.tbActionColumn.Size = new System.Drawing.Size(43, 23);
            this.tbActionColumn.TabIndex = 18;
            this.tbActionColumn.Text = "Band or column does not exist.";
            this.tbActionColumn.Visible = false;
            // 
            // ultraLabel15
            // 
            appearance174.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance174;
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(634, 3);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel15.TabIndex = 17;
            this.ultraLabel15.Tag = "Indlæs";
            this.ultraLabel15.Text = "Indlæs:";
            this.ultraLabel15.UseAppStyling = false;
            // 
            // tbDataToColoumn
            // 
            appearance175.BackColor = System.Drawing.Color.White;
            appearance175.BackColor2 = System.Drawing.Color.White;
            appearance175.BackColorDisabled = System.Drawing.Color.White;
            appearance175.BackColorDisabled2 = System.Drawing.Color.White;
            appearance175.TextHAlignAsString = "Center";
            this.tbDataToColoumn.Appearance = appearance175;
            this.tbDataToColoumn.BackColor = System.Drawing.Color.White;
            this.tbDataToColoumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbDataToColoumn.ColumnKey = "DataToColoumn";
            this.tbDataToColoumn.Location = new System.Drawing.Point(634, 23);
            this.tbDataToColoumn.Name = "tbDataToColoumn";
            this.tbDataToColoumn.Size = new System.Drawing.Size(43, 23);
            this.tbDataToColoumn.TabIndex = 16;
            this.tbDataToColoumn.Text = "Band or column does not exist.";
            // 
            // ultraLabel5
            // 
            appearance176.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance176;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(132, 3);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel5.TabIndex = 13;
            this.ultraLabel5.Tag = "Fra Felt datatype";
            this.ultraLabel5.Text = "Fra Felt datatype:";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // tbFromFeltType
            // 
            appearance177.BackColor = System.Drawing.Color.White;
            appearance177.BackColor2 = System.Drawing.Color.White;
            appearance177.BackColorDisabled = System.Drawing.Color.White;
            appearance177.BackColorDisabled2 = System.Drawing.Color.White;
            appearance177.TextHAlignAsString = "Left";
            this.tbFromFeltType.Appearance = appearance177;
            this.tbFromFeltType.BackColor = System.Drawing.Color.White;
            this.tbFromFeltType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFromFeltType.ColumnKey = "FromFeltType";
            this.tbFromFeltType.Location = new System.Drawing.Point(132, 23);
            this.tbFromFeltType.Name = "tbFromFeltType";
            this.tbFromFeltType.Size = new System.Drawing.Size(123, 23);
            this.tbFromFeltType.TabIndex = 12;
            this.tbFromFeltType.Text = "Band or column does not exist.";
            // 
            // ultraLabel3
            // 
            appearance178.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance178;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(683, 3);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Tag = "Til Felt";
            this.ultraLabel3.Text = "Til Felt:";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // buStyklisteDelete
            // 
            appearance179.Image = ((object)(resources.GetObject("appearance63.Image")));
            appearance179.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance63.ImageBackground")));
            this.buStyklisteDelete.Appearance = appearance179;
            this.buStyklisteDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buStyklisteDelete.Location = new System.Drawing.Point(726, 60);
            this.buStyklisteDelete.Name = "buStyklisteDelete";
            this.buStyklisteDelete.Padding = new System.Drawing.Size(3, 0);
            this.buStyklisteDelete.ShowOutline = false;
            this.buStyklisteDelete.Size = new System.Drawing.Size(80, 30);
            this.buStyklisteDelete.TabIndex = 7;
            this.buStyklisteDelete.Text = "&Slet";
            this.buStyklisteDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buStyklisteDelete.Visible = false;
            // 
            // ultraLabel4
            // 
            appearance180.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance180;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Tag = "Fra Felt";
            this.ultraLabel4.Text = "Fra Felt:";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // buCancelLine
            // 
            appearance181.Image = ((object)(resources.GetObject("appearance65.Image")));
            appearance181.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance65.ImageBackground")));
            this.buCancelLine.Appearance = appearance181;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buCancelLine.Location = new System.Drawing.Point(443, 60);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(3, 0);
            this.buCancelLine.ShowOutline = false;
            this.buCancelLine.Size = new System.Drawing.Size(80, 30);
            this.buCancelLine.TabIndex = 6;
            this.buCancelLine.Text = "&Fortryd";
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // buSaveLine
            // 
            appearance182.Image = ((object)(resources.GetObject("appearance66.Image")));
            appearance182.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance66.ImageBackground")));
            this.buSaveLine.Appearance = appearance182;
            this.buSaveLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buSaveLine.Location = new System.Drawing.Point(357, 60);
            this.buSaveLine.Name = "buSaveLine";
            this.buSaveLine.Padding = new System.Drawing.Size(3, 0);
            this.buSaveLine.ShowOutline = false;
            this.buSaveLine.Size = new System.Drawing.Size(80, 30);
            this.buSaveLine.TabIndex = 5;
            this.buSaveLine.Text = "&Gem";
            this.buSaveLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSaveLine.Click += new System.EventHandler(this.buSaveLine_Click);
            // 
            // tbToFeltNavn
            // 
            appearance183.BackColor = System.Drawing.Color.White;
            appearance183.BackColor2 = System.Drawing.Color.White;
            appearance183.BackColorDisabled = System.Drawing.Color.White;
            appearance183.BackColorDisabled2 = System.Drawing.Color.White;
            appearance183.TextHAlignAsString = "Center";
            this.tbToFeltNavn.Appearance = appearance183;
            this.tbToFeltNavn.BackColor = System.Drawing.Color.White;
            this.tbToFeltNavn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbToFeltNavn.ColumnKey = "ToFeltNavn";
            this.tbToFeltNavn.Location = new System.Drawing.Point(683, 23);
            this.tbToFeltNavn.Name = "tbToFeltNavn";
            this.tbToFeltNavn.Size = new System.Drawing.Size(123, 23);
            this.tbToFeltNavn.TabIndex = 4;
            this.tbToFeltNavn.Text = "Band or column does not exist.";
            this.tbToFeltNavn.TextChanged += new System.EventHandler(this.tbToFeltNavn_TextChanged);
            // 
            // tbFromFeltNavn
            // 
            appearance184.BackColor = System.Drawing.Color.White;
            appearance184.BackColor2 = System.Drawing.Color.White;
            appearance184.BackColorDisabled = System.Drawing.Color.White;
            appearance184.BackColorDisabled2 = System.Drawing.Color.White;
            appearance184.TextHAlignAsString = "Left";
            this.tbFromFeltNavn.Appearance = appearance184;
            this.tbFromFeltNavn.BackColor = System.Drawing.Color.White;
            this.tbFromFeltNavn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFromFeltNavn.ColumnKey = "FromFeltNavn";
            this.tbFromFeltNavn.Location = new System.Drawing.Point(3, 23);
            this.tbFromFeltNavn.Name = "tbFromFeltNavn";
            this.tbFromFeltNavn.Size = new System.Drawing.Size(123, 23);
            this.tbFromFeltNavn.TabIndex = 1;
            this.tbFromFeltNavn.Text = "Band or column does not exist.";
            // 
            // ultraLabel6
            // 
            appearance185.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance185;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(261, 3);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Tag = "Eksempel data";
            this.ultraLabel6.Text = "Eksempel data:";
            this.ultraLabel6.UseAppStyling = false;
            // 
            // tbDataFromFile
            // 
            appearance186.BackColor = System.Drawing.Color.White;
            appearance186.BackColor2 = System.Drawing.Color.White;
            appearance186.BackColorDisabled = System.Drawing.Color.White;
            appearance186.BackColorDisabled2 = System.Drawing.Color.White;
            appearance186.TextHAlignAsString = "Left";
            this.tbDataFromFile.Appearance = appearance186;
            this.tbDataFromFile.BackColor = System.Drawing.Color.White;
            this.tbDataFromFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbDataFromFile.ColumnKey = "DataFromFile";
            this.tbDataFromFile.Location = new System.Drawing.Point(261, 23);
            this.tbDataFromFile.Name = "tbDataFromFile";
            this.tbDataFromFile.Size = new System.Drawing.Size(367, 23);
            this.tbDataFromFile.TabIndex = 2;
            this.tbDataFromFile.TabStop = false;
            this.tbDataFromFile.Text = "Band or column does not exist.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1004, 522);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox2.Controls.Add(this.buActionSetting);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            appearance187.FontData.SizeInPoints = 10F;
            appearance187.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox2.HeaderAppearance = appearance187;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1004, 96);
            this.ultraGroupBox2.TabIndex = 561;
            this.ultraGroupBox2.Text = "Feltopsætning og handlingsaktion";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(328, 59);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(305, 14);
            this.ultraLabel19.TabIndex = 639;
            this.ultraLabel19.Text = "(Sæt V i \"Aktion\" den kolonne, som indeholder denne værdi.";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(328, 44);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(462, 14);
            this.ultraLabel18.TabIndex = 638;
            this.ultraLabel18.Text = "Værdier i en kolonne, som angiver RETTE/OPRETTE/SLETTE kode fra importfil ved imp" +
    "ort";
            // 
            // ultraLabel17
            // 
            appearance188.FontData.UnderlineAsString = "True";
            this.ultraLabel17.Appearance = appearance188;
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(328, 28);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(88, 14);
            this.ultraLabel17.TabIndex = 637;
            this.ultraLabel17.Text = "Handlingsaktion:";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(19, 44);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(147, 14);
            this.ultraLabel16.TabIndex = 636;
            this.ultraLabel16.Text = "Handlingsaktions opsætning";
            // 
            // buActionSetting
            // 
            appearance189.Image = ((object)(resources.GetObject("appearance72.Image")));
            appearance189.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance72.ImageBackground")));
            this.buActionSetting.Appearance = appearance189;
            this.buActionSetting.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buActionSetting.Enabled = false;
            this.buActionSetting.Location = new System.Drawing.Point(202, 34);
            this.buActionSetting.Name = "buActionSetting";
            this.buActionSetting.Padding = new System.Drawing.Size(3, 0);
            this.buActionSetting.ShowOutline = false;
            this.buActionSetting.Size = new System.Drawing.Size(90, 35);
            this.buActionSetting.TabIndex = 635;
            this.buActionSetting.Text = "Aktion";
            this.buActionSetting.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buActionSetting.Click += new System.EventHandler(this.buActionSetting_Click);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridFileView);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 548);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(1008, 157);
            this.ultraPanel3.TabIndex = 563;
            // 
            // gridFileView
            // 
            this.gridFileView.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFileView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFileView.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance190.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance190.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance190.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance190.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFileView.DisplayLayout.GroupByBox.Appearance = appearance190;
            appearance191.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFileView.DisplayLayout.GroupByBox.BandLabelAppearance = appearance191;
            this.gridFileView.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFileView.DisplayLayout.GroupByBox.Hidden = true;
            appearance192.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance192.BackColor2 = System.Drawing.SystemColors.Control;
            appearance192.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance192.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFileView.DisplayLayout.GroupByBox.PromptAppearance = appearance192;
            this.gridFileView.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFileView.DisplayLayout.MaxRowScrollRegions = 1;
            appearance193.BackColor = System.Drawing.SystemColors.Window;
            appearance193.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridFileView.DisplayLayout.Override.ActiveCellAppearance = appearance193;
            appearance194.BackColor = System.Drawing.SystemColors.Highlight;
            appearance194.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFileView.DisplayLayout.Override.ActiveRowAppearance = appearance194;
            this.gridFileView.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFileView.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFileView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFileView.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFileView.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance195.BackColor = System.Drawing.SystemColors.Window;
            this.gridFileView.DisplayLayout.Override.CardAreaAppearance = appearance195;
            appearance196.BorderColor = System.Drawing.Color.Silver;
            appearance196.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridFileView.DisplayLayout.Override.CellAppearance = appearance196;
            this.gridFileView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFileView.DisplayLayout.Override.CellPadding = 0;
            this.gridFileView.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridFileView.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFileView.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFileView.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance197.BackColor = System.Drawing.SystemColors.Control;
            appearance197.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance197.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance197.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance197.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFileView.DisplayLayout.Override.GroupByRowAppearance = appearance197;
            appearance198.TextHAlignAsString = "Left";
            this.gridFileView.DisplayLayout.Override.HeaderAppearance = appearance198;
            this.gridFileView.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFileView.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance199.BackColor = System.Drawing.SystemColors.Window;
            appearance199.BorderColor = System.Drawing.Color.Silver;
            this.gridFileView.DisplayLayout.Override.RowAppearance = appearance199;
            this.gridFileView.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFileView.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFileView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFileView.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            appearance200.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFileView.DisplayLayout.Override.TemplateAddRowAppearance = appearance200;
            this.gridFileView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFileView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFileView.DisplayLayout.UseFixedHeaders = true;
            this.gridFileView.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFileView.Location = new System.Drawing.Point(0, 0);
            this.gridFileView.Name = "gridFileView";
            this.gridFileView.Size = new System.Drawing.Size(1008, 157);
            this.gridFileView.TabIndex = 8;
            this.gridFileView.Text = "ultraGrid1";
            this.gridFileView.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFileView_InitializeLayout);
            // 
            // ImportFileSettings_Fill_Panel
            // 
            // 
            // ImportFileSettings_Fill_Panel.ClientArea
            // 
            this.ImportFileSettings_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
            this.ImportFileSettings_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.ImportFileSettings_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportFileSettings_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportFileSettings_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ImportFileSettings_Fill_Panel.Name = "ImportFileSettings_Fill_Panel";
            this.ImportFileSettings_Fill_Panel.Size = new System.Drawing.Size(1008, 705);
            this.ImportFileSettings_Fill_Panel.TabIndex = 0;
            // 
            // tcVareGruppe
            // 
            this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl4);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl2);
            this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.tcVareGruppe.Name = "tcVareGruppe";
            this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcVareGruppe.Size = new System.Drawing.Size(1008, 548);
            this.tcVareGruppe.TabIndex = 15;
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Opsætning";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "Opsætning kolonner";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "ToPopForm";
            ultraTab4.Visible = false;
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "OldControls";
            ultraTab6.Visible = false;
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab1,
            ultraTab4,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1004, 522);
            // 
            // _ImportFileSettings_Toolbars_Dock_Area_Left
            // 
            this._ImportFileSettings_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileSettings_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileSettings_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ImportFileSettings_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileSettings_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ImportFileSettings_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ImportFileSettings_Toolbars_Dock_Area_Left.Name = "_ImportFileSettings_Toolbars_Dock_Area_Left";
            this._ImportFileSettings_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 705);
            this._ImportFileSettings_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ImportFileSettings_Toolbars_Dock_Area_Right
            // 
            this._ImportFileSettings_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileSettings_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileSettings_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ImportFileSettings_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileSettings_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ImportFileSettings_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 55);
            this._ImportFileSettings_Toolbars_Dock_Area_Right.Name = "_ImportFileSettings_Toolbars_Dock_Area_Right";
            this._ImportFileSettings_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 705);
            this._ImportFileSettings_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileSettings_Toolbars_Dock_Area_Top
            // 
            this._ImportFileSettings_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileSettings_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileSettings_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ImportFileSettings_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileSettings_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ImportFileSettings_Toolbars_Dock_Area_Top.Name = "_ImportFileSettings_Toolbars_Dock_Area_Top";
            this._ImportFileSettings_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1024, 55);
            this._ImportFileSettings_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportFileSettings_Toolbars_Dock_Area_Bottom
            // 
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 760);
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.Name = "_ImportFileSettings_Toolbars_Dock_Area_Bottom";
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1024, 8);
            this._ImportFileSettings_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ImportFileSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ImportFileSettings_Fill_Panel);
            this.Controls.Add(this._ImportFileSettings_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ImportFileSettings_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ImportFileSettings_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ImportFileSettings_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportFileSettings";
            this.Text = "ImportFileSettings";
            this.Load += new System.EventHandler(this.ImportFileSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportFileSettings_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbVareGruppe)).EndInit();
            this.gbVareGruppe.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalAdskiller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbColumnNamesLineOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountLinesFromFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbToDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbBestemDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsvType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodePage)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFile)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
            this.rowEditTemplateLine.ResumeLayout(false);
            this.rowEditTemplateLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_col_name)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFileView)).EndInit();
            this.ImportFileSettings_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportFileSettings_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).EndInit();
            this.tcVareGruppe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
   
    
	}
}
