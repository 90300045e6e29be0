/*
 * Handles the button and link clicks of the Intrastat form. A search clears both grids and has
 * get_data fill intra_statistics_list and _dt_intra_statistics behind a wait form. It then binds
 * the results, runs SetIntrastatLines and ValidateList, and offers the resulting messages in a
 * DebugForm. The OK button writes GridIntrastatLines to a numbered Excel file in the chosen output
 * folder, while the export button writes the grid of the selected tab to a file chosen through
 * Grid_export. bu_search disables bu_ok at its start and enables it again only when it ends
 * without an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

using Infragistics.Win.UltraWinEditors;
using Microsoft.VisualBasic;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Enities;
using System.IO;

namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {
        #region Menu funktioner

        #endregion

        #region Command and DataXXX Button Events

        /// <summary>
        /// Both action buttons are disabled and the error labels hidden first, so a search that
        /// throws leaves neither a report nor an export available.
        /// </summary>
        private void bu_search_Click(object sender, EventArgs e)
        {
            bu_ok.Enabled = false;
            bu_export_excel.Enabled = false;
            l_lines_with_error_1.Visible = false;
            l_lines_with_error_2.Visible = false;
            

            // At least one direction must be ticked; the two flags are passed on to get_data as
            // the purchase and sale selections.
            if (CbxExportSale.Checked || CbxImportPurchase.Checked)
            {
                try
                {

                    //Rensning af data
                    GridLines.DataSource = null;
                    GridOverview.DataSource = null;

                    // A fresh list replaces the previous one, so rows from an earlier search are
                    // not mixed into the new result.
                    intra_statistics_list = new List<Utilities.Enities.intra_statistics_class.intra_statistics_2022>();

                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Søger date...til intrastat [START]", 100);

                    // get_data receives the date range, both flags and the wait form; the two
                    // collections it fills are bound to the grids only after it returns.
                    get_data(cb_from_date.DateTime, cb_to_date.DateTime, CbxImportPurchase.Checked, CbxExportSale.Checked, _runWaitForm);

                    GridOverview.DataSource = _dt_intra_statistics;
                    GridLines.DataSource = intra_statistics_list;

                    _runWaitForm.SetLoaderText("Søger data...til intrastat [FÆRDIG]", 100);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                    // Excel export is offered only when the overview table has rows; an empty
                    // result leaves the button disabled.
                    if (_dt_intra_statistics.Rows.Count > 0)
                        bu_export_excel.Enabled = true;
                }
                catch (Exception ex)
                {

                    // Any exception from the search is shown to the user; the grids stay unbound and
                    // validation and the report button are skipped.
                    _runWaitForm.SetLoaderText("Søger data...fejl [FÆRDIG]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show(ex.Message, "Søger data...fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                LandaroMessageBox.Show("Ingen valg fortaget", "Vælg [Intrastat-eksport ( Salg )] og/eller [Intrastat-import ( Køb )]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }



            // These run even when neither checkbox is ticked, so they work on
            // whatever data the previous search left behind.
            SetIntrastatLines();
            // ValidateList returns messages tagged by Type; any entry typed ERROR makes the log
            // open without asking, while other entries only lead to a prompt.
            ErrorMsgList = ValidateList();
            if (ErrorMsgList.Count > 0)
            {
                List <MsgList> errList =  ErrorMsgList.Where(w => w.Type == "ERROR").ToList();

                bool showErrorList = false;
                if (errList.Count() > 0) showErrorList = true;

                // With warnings only, the user is asked whether to see the list; answering No
                // skips the log entirely.
                if (!showErrorList)
                {
                    if (LandaroMessageBox.Show("Der er fundet mangler i dataerne til Intrastat." + System.Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)                    
                        showErrorList = true;
                }

                if (showErrorList)
                {
                    DebugForm df = new DebugForm
                    {
                        Text = "Intrastat fejl log",
                        Tag = "",
                        StartPosition = FormStartPosition.CenterScreen,
                        MsgList = ErrorMsgList,
                        TopMost = true
                    };
                    // The log is shown modeless and topmost with this form sent behind it, so the
                    // messages stay visible while the form remains usable.
                    this.SendToBack();
                    df.BringToFront();
                    df.Show();
                }
            }


            // Enabled after every search attempt that did not fail, including one with no checkbox
            // ticked.
            bu_ok.Enabled = true;
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            // SetIntrastatLines runs again here, not only after a search, before
            // GridIntrastatLines is exported.
            SetIntrastatLines();
            

            string st_f_2 = "";
            string st_m_2 = "";
            _periode = "";


            // Substring(2, 2) keeps the last two digits of a four-digit year, and PadLeft turns
            // month 7 into "07", so the period is two year digits plus two month digits, taken
            // from the from-date only.
            st_f_2 = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
            st_m_2 = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');
  
            _periode = st_f_2 + st_m_2;

            string fileName = "";
            string fileNameBase = "Intastat";
            
            
            int i = 1;
            // The output folder text is joined with the file name using a path separator when
            // one is missing, so both picked and typed folders work.
            _fileName = Path.Combine(this.tbOutPutDir.Text, fileNameBase + "_" + GlobalVar.ActiveId.ToString() + "_" +_periode + "_" + i.ToString() + ".xlsx");

            // Starting at suffix 1, the suffix is raised until no file of that name exists, so
            // earlier reports for the same ActiveId and period are not overwritten; if the _1 and
            // _2 files exist, the new file gets _3.
            if (File.Exists(_fileName))
            {
                while (File.Exists(_fileName))
                {
                    i = i + 1;
                    _fileName = Path.Combine(this.tbOutPutDir.Text, fileNameBase + "_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".xlsx");
                }
            }

            // This overload takes the target path directly; the user is offered to open the file
            // only when the export reports success.
            if (Utilities.Grid_export.excel(GridIntrastatLines, _fileName))
            {
                if (Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    System.Diagnostics.Process.Start(_fileName);
            }


        }

        #endregion

        #region DataBase insert, update, delete Button Events

        #endregion

        #region DropDown Helper



        #endregion

        #region Other Control Events

        #endregion

        #region Local methods



        #endregion

        #region UltraTextInput Events

        private void buOutPutDir_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Angiv sti og navn på export fil";
            fbd.SelectedPath = tbOutPutDir.Text;
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A trailing backslash is appended to the picked folder; Path.Combine in bu_ok
                // accepts the folder text with or without it.
                this.tbOutPutDir.Text = fbd.SelectedPath + "\\";
            }

        }
        #endregion

        #region Event Key/Data Validation

        #endregion

        #region BulkCopy

        #endregion



        #region CVS-File

        #endregion

        /// <summary>
        /// The exported grid follows the selected tab: index 0 is the overview, 1 the source lines
        /// and 2 the Intrastat lines; any other index exports nothing but still closes the wait
        /// form.
        /// </summary>
        private void bu_export_excel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
            if (mcTab.SelectedTab.Index == 0)
            {
                string fileName = "";
                // The file name starts empty and is filled through ref; only on a true result is
                // that name opened in Excel.
                if (Utilities.Grid_export.excel(GridOverview, ref fileName))
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        System.Diagnostics.Process.Start(fileName);
                }
                else
                    _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 100);
            }
            else if (mcTab.SelectedTab.Index == 1)
            {
                string fileName = "";
                if (Utilities.Grid_export.excel(GridLines, ref fileName))
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        System.Diagnostics.Process.Start(fileName);
                }
                else
                    _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 100);
            }
            else if (mcTab.SelectedTab.Index == 2)
            {
                string fileName = "";
                if (Utilities.Grid_export.excel(GridIntrastatLines, ref fileName))
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        System.Diagnostics.Process.Start(fileName);
                }
                else
                    _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 100);
            }

            _runWaitForm.CloseWaitForm(1000);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Each link label passes a fixed web address to Process.Start, which opens it with the
        /// system's default handler.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dst.dk/da/Indberet/oplysningssider/intrastat");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dst.dk/Site/Dst/SingleFiles/GetArchiveFile.aspx?fi=indberetning&fo=int_vej_multiexcel--pdf");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.dst.dk/da/Indberet/oplysningssider/intrastat/udenrigsoekonomi");
        }
    }
}
