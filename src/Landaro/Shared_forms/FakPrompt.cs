/*
 * A modal invoicing prompt: the caller passes a report file name and a number series, and on Load
 * the form fills its method, number-series and report-layout lists from an enum, the "Salg" number
 * series and the layout files on disk. The payment combo (data bound elsewhere) drives the due
 * date: each change of payment or document date calls GetdueDate with the selected row's "Nr" cell
 * and the document date. The form closes with OK on F6 or Return and with Cancel on F7; callers
 * read the results through the public editors.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static Landaro.Functions.GlobalFunctionsFunc;

namespace Landaro.Shared_forms
{
    public partial class FakPrompt : Form
    {
        /// <summary>
        /// Only the type of this field is read (in FakPrompt_Load); its value is not.
        /// </summary>
        InvoiceMethod _InvoiceMethod;
        string report; 
        string number_serie;


        DataTable _dtMetode = new DataTable();
        DataTable _dtNummerSerie = new DataTable();
        /// <summary>
        /// Both parameters are stored before InitializeComponent and are not read until
        /// FakPrompt_Load; an empty value for either hides the number-series and report-layout
        /// combos.
        /// </summary>
        public FakPrompt(string _report, string _number_serie)
        {
            report = _report;
            number_serie = _number_serie;

            InitializeComponent();
            
            StyleLayout.InitializeControlsLayout(Controls);
        }

        private void FakPrompt_Load(object sender, EventArgs e)
        {
            // If no number serie and report parameters are given then hide combo boxes
            if(String.IsNullOrEmpty(report) || String.IsNullOrEmpty(number_serie))
            {
                label6.Visible = false;
                cbNummerSerieName.Visible = false;
				label5.Visible = false;
				cb_report.Visible = false;
			}

			// Rows deleted here are only marked until AcceptChanges below commits them, so the row
			// with ID 1 does not reach the method combo.
			_dtMetode = SystemEnums.EnumToDataTable(_InvoiceMethod.GetType());

            for (int i = 0; i <= _dtMetode.Rows.Count - 1; i++)
            {
                int iID = -1;

                int.TryParse(_dtMetode.Rows[i]["ID"].ToString(), out iID);

                    if (iID == 1)
                    {
                        _dtMetode.Rows[i].Delete();
                    }
            }

            _dtMetode.AcceptChanges();

            cbBilagsType.DataSource = _dtMetode;
            cbBilagsType.DisplayMember = "Description";
            cbBilagsType.ValueMember = "ID";
            // Selects the first method left after the removal.
            cbBilagsType.SelectedIndex = 0;

            _dtNummerSerie = DBNummerSerieFunc.GetNummerSerieByModul("Salg");

            // Must run before binding so the "INT" series never appear in the list.
            ClearNummerSerieTable();

            cbNummerSerieName.DataSource = _dtNummerSerie;
            cbNummerSerieName.DisplayMember = "SerieNavn";
            cbNummerSerieName.ValueMember = "SerieNavn";
            // The value member is SerieNavn, so the series is chosen by its name.
            cbNummerSerieName.Value = number_serie;

			string localPath = AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\frx\\_Org\\System\\";
			var fileFilter = "DebitorFakKre*.*";
			var info = new DirectoryInfo(localPath);
			// GetFiles throws DirectoryNotFoundException if the Reports folder is missing under
			// the application base directory.
			FileInfo[] files = info.GetFiles(fileFilter);
			var file_combo = new DataTable();
			file_combo.Columns.Add("filename", typeof(string));
			file_combo.Columns.Add("display", typeof(string));
			file_combo.Columns.Add("suffix", typeof(string));
			var default_filename_suffix = get_filename_suffix(report);
			var default_filename_suffix_exists = false;
			foreach (FileInfo file in files)
			{
				var filename = file.Name;
				var suffix = get_filename_suffix(filename);
				file_combo.Rows.Add(filename, "Faktura (" + suffix + ")", suffix);
				if(!default_filename_suffix_exists && suffix == default_filename_suffix)
				{
					default_filename_suffix_exists = true;
				}
			}
			// When no layout file carries the suffix of the requested report, the default suffix
			// "dk" is used instead.
			if(!default_filename_suffix_exists)
            {
				default_filename_suffix = "dk";
			}
			cb_report.DataSource = file_combo;
			cb_report.DisplayMember = "display";
			cb_report.ValueMember = "suffix";
			// ValueMember is "suffix", so this selects the layout row by its suffix, not by file
			// name.
			cb_report.Value = default_filename_suffix;
		}

		/// <summary>
		/// Hides every column and shows only "Tekst", so the data source must have a "Tekst"
		/// column; the hidden "Nr" column is still read by the due-date handlers.
		/// </summary>
		private void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int DisplayPosition = 0;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            DisplayPosition = DisplayPosition + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 270;
            band.Columns["Tekst"].Header.VisiblePosition = DisplayPosition;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Returns the text between the first "_" and the last ".", e.g. "DebitorFakKre_dk.frx"
        /// gives begin 14 and stop 16, so "dk". With no "_" IndexOf gives -1, begin becomes 0 and
        /// the whole name before the dot is returned. The check is on the report field, not on the
        /// argument, so with no report every suffix is "".
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            if (!String.IsNullOrEmpty(report))
            {
                string varLeft = "_";
                string varRight = ".";

                int PositionBegin = (filename).IndexOf(varLeft) + varLeft.Length;
                int PositionStop = (filename).LastIndexOf(varRight);

                return filename.Substring(PositionBegin, PositionStop - PositionBegin);
            }
            return "";
        }

        /// <summary>
        /// Wired to AfterCloseUp and ValueChanged of cbBetaling; a missing selected row or
        /// unparsable date text ends in the catch, which logs the error and leaves cbForfald
        /// unchanged.
        /// </summary>
        private void cal_dueDate(object sender, EventArgs e)
		{
			try
            {
                cbForfald.Value = GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
            }
            catch (Exception ex)
            {
                // The timestamp is made file-name friendly, e.g. "08/02/2009 14:30:00" becomes
                // "08_02_2009_143000", depending on culture format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs cal_dueDate (#cbForfald)", ex, "");
            }
        }

        private void cbBilagsDato_AfterCloseUp(object sender, EventArgs e)
        {
            try
            { cbForfald.Value = GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text)); }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs cbBilagsDato_AfterCloseUp (#cbForfald)", ex, "");
            }
        }

        /// <summary>
        /// Errors are logged and swallowed, so the caller goes on with whatever rows remain.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {
                if (_dtNummerSerie.Rows.Count > 0)
                {
                    foreach (DataRow _drSlet in _dtNummerSerie.Rows)
                    {
                        if (_drSlet["Type"].ToString() == "INT")
                        {
                            _drSlet.Delete();
                        }
                    }
                    _dtNummerSerie.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs ClearNummerSerieTable (#_drSlet)", ex, "");
            }
        }


        private void FakPrompt_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the document date first, since the due date follows from it.
            cbBilagsDato.Focus();
        }


        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused editor; Keys.Return and
        /// Keys.Enter are the same value.
        /// </summary>
        private void FakPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Focus leaves the current editor before closing, so a date editor's Leave handler
                // (Fill_rest_date) can complete a partly typed date.
                FakPrompt_Fill_Panel.Focus();
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                FakPrompt_Fill_Panel.Focus();
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #region KEY_METHODES

        /// <summary>
        /// Bound to both Enter and Click, so typing replaces the whole date instead of inserting
        /// into it.
        /// </summary>
        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            UltraDateTimeEditor cbDateTime = (UltraDateTimeEditor)sender;
            cbDateTime.SelectAll();
        }
        private void Fill_rest_date(object sender, EventArgs e)
        {
            UltraDateTimeEditor cbDateTime = (UltraDateTimeEditor)sender;

            //Get entered text
            string cbDateTimeValueStrint = cbDateTime.Text;

            //If entered text is not in its correct format do:
            DateTime cbDateTimeValue;
            // A partly typed mask is filled from today: with month M and year Y, "15-__-____"
            // becomes "15-__-Y" and then "15-M-Y". If the second parse also fails, TryParse leaves
            // DateTime.MinValue, which is what the editor then gets.
            if (!DateTime.TryParse(cbDateTimeValueStrint, out cbDateTimeValue))
            {
                //Put text in variable instead of ultraControl
                //Year - keep entered value if pattern matches, else concat current year
                cbDateTimeValueStrint = cbDateTimeValueStrint.Replace("-____", "-" + DateTime.Now.Year.ToString()); //year
                //Month - add - before and after
                cbDateTimeValueStrint = cbDateTimeValueStrint.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-"); //month
                //Date - add - after
                cbDateTimeValueStrint = cbDateTimeValueStrint.Replace("__-", DateTime.Now.Day.ToString() + "-");

                cbDateTimeValueStrint = cbDateTimeValueStrint.Replace("00-00-0000", DateTime.Now.Date.ToString());

                //Convert enterred text to DateTime
                DateTime.TryParse(cbDateTimeValueStrint, out cbDateTimeValue);
            }

            cbDateTime.Value = cbDateTimeValue;
            // Matched by control name, so renaming cbBilagsDato in the designer stops the due date
            // from being recalculated here.
            if (cbDateTime.Name == "cbBilagsDato" && cbBetaling.SelectedRow != null)
            {
                cbForfald.Value = GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, cbDateTimeValue);
            }
        }

        /// <summary>
        /// Marking Return as an input key lets it reach the form's KeyDown handler, which closes
        /// the dialog with OK.
        /// </summary>
        private void FakPrompt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }
        }
        #endregion

        private void cbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            DateTime current_date = DateTime.MinValue;
            try
            {
                //Validate that cbBilagsDato is a valid DateTime
                DateTime.TryParse(Convert.ToString(cbBilagsDato.Value), out current_date);

                // A null or unparsable value leaves current_date at MinValue, which is the signal
                // to skip the due-date update.
                if (current_date != DateTime.MinValue)
                {
                    if (cbBetaling.SelectedRow != null)
                    {
                        cbForfald.Value = GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, current_date);
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FakPrompt.cs cbBilagsDato_ValueChanged (#FULL)", ex, "cbBilagsDato.Value.ToString(): " + (cbBilagsDato.Value).ToString() + Environment.NewLine + "current_date: " + current_date.ToString() + Environment.NewLine);
            }
        }


    }
}
