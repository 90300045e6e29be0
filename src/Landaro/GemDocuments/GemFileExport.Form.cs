/*
 * Writes a table of rows to a CSV file using options picked on the form: CSV type, code page,
 * decimal separator, quoting and a header line. On load the option controls get their lists and
 * defaults, and the grid is bound to _dtOutPutData. The make-file button turns the grid into a
 * DataTable and passes it, with the path in tbOutPutFile, to CreateCSVFromDataTable. That method
 * copies the option controls into a SettingCSV and hands both to
 * GemFileFunctionsFunc.CreateCsvFile while a wait form shows progress.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using GlobalCacheAll;

using Landaro.Utilities;
using Landaro.Functions;
using GemBox.Spreadsheet;

using ToolLib;

using MenuToolLib;
using GemBox.Document;


namespace Landaro.GemDocuments
{
    public partial class GemFileExport : Form
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Public so a caller can fill it; Load binds it to gridOutputFile, so its rows are what
        /// the export starts from.
        /// </summary>
        public DataTable _dtOutPutData = new DataTable();
        private DataTable _dtCodePage = new DataTable();


        public GemFileExport()
        {
            InitializeComponent();
        }

        private void GemFileExport_Load(object sender, EventArgs e)
        {

            // The schema is read before the data so the columns, including "No", exist with their
            // types when the rows load; a missing file throws out of Load.
            _dtCodePage.ReadXmlSchema(Application.StartupPath + @"\Reports\CodepageLayout.xml");
            _dtCodePage.ReadXml(Application.StartupPath + @"\Reports\CodePage.xml");
            cbCodePage.DataSource = _dtCodePage;
            cbCodePage.DisplayMember = "No";
            cbCodePage.ValueMember = "No";
            // 1252 is preselected only if a row with that No exists in CodePage.xml.
            cbCodePage.Value = 1252;

            cbCsvType.DataSource = Enum.GetValues(typeof(GemBox.Spreadsheet.CsvType));
            // Index 1 is the second CsvType value in enum order.
            cbCsvType.SelectedIndex = 1;

            // Index 1 is the "." item set up in the designer; index 0 would be ",".
            cbDecimalAdskiller.SelectedIndex = 1; // Punktum

            // GridOutPut
            gridOutputFile.DataSource = _dtOutPutData;

        }


        /// <summary>
        /// Make GemCsv Export structure - From a DataTable
        /// </summary>
        public bool CreateCSVFromDataTable(string _filename, DataTable _dtOutPut)
        {
            // Show Wait from
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion +
                " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Skriver CSV fil...til disk [START]", 500);
            bool _ok = true;
           
            try
            {

                SettingCSV _setting = new SettingCSV();
                // The combo position is cast back to CsvType, so it matches the listed value only
                // while the enum values run 0, 1, 2 in list order.
                _setting.TypeSCV = (CsvType)cbCsvType.SelectedIndex;
                // Code page text that is not a whole number throws here, lands in the catch, and
                // the method returns false.
                _setting.CodePage = int.Parse(cbCodePage.Text);

                _setting.CountLinesToDef = 0;
                _setting.ReadToTable = "";
                _setting.ParseNumbers = false;

                // "Ja" is the DataValue of the first option item; the other item gives false.
                _setting.AlwaysQuoteValues = rbKolonneTegn.Value.ToString()=="Ja"? true:false;
                _setting.FileToRead = tbOutPutFile.Text;
                _setting.DecimalSeperator = cbDecimalAdskiller.Value.ToString();

                _setting.ColumnHeaders =  (rbColumnNamesLineOne.Value.ToString() == "Ja" ? true : false);

                _ok = GemFileFunctionsFunc.CreateCsvFile(_filename, _setting, _dtOutPut);
            }
            catch
            {
                // Any exception, from building the settings or from writing, is swallowed and
                // shown only as the failure text on the wait form.
                _ok = false;
            }

            finally
            {
                if (_ok)
                    _runWaitForm.settext1("Skriver CSV fil...til disk [OK]", 500);
                else
                    _runWaitForm.settext1("Skriver CSV fil...til disk [ 'Fejl' ]", 1000);
                // Runs on success and failure alike, so the wait form is closed and disposed on
                // both paths before returning.
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();

                if (_ok)
                    MessageBox.Show("Fil: " + tbOutPutFile.Text + " er dannet.", "www.vendor.example",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // False when writing failed.
            return _ok;
        }

        private void buMakeOutPut_Click(object sender, EventArgs e)
        {
            System.Data.DataTable _dtOutPut = grid_tools.GridVisibleToDataTable(gridOutputFile);

            // The result is ignored because CreateCSVFromDataTable already reports success or
            // failure to the user.
            CreateCSVFromDataTable(tbOutPutFile.Text, _dtOutPut);
        }

        private void buOutPutDir_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dialog = new SaveFileDialog();
            Dialog.Title = "Angiv sti og navn på export fil";
            Dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            Dialog.FileName = "Varegrupper_landaro.csv";
            Dialog.DefaultExt = "*.csv";
            Dialog.Filter = "CSV fil format (*.csv)|*.csv|Text fil format (*.txt)|*.txt";

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                // Only the text box changes; nothing is written until the make-file button is
                // pressed.
                tbOutPutFile.Text = Dialog.FileName;
            }
        }

        private void gridOutputFile_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ultragrid.set_grid_override_settings(gridOutputFile, true, true, true, false);
        }
       
    }
}
