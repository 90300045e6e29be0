/*
 * Builds the log viewer form's controls: tab pages that each hold a filterable, read-only grid,
 * plus group boxes of numeric count editors and labels. Grid events and the context-menu click are
 * wired to this form's handlers, and the remaining setup runs in InitializeComponentPart2 through
 * Part4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Data.Linq;
using System.IO;


using Buffer = System.Buffer;
using Hashtable = System.Collections.Hashtable;
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using IOException = System.IO.IOException;
using DateTime = System.DateTime;
using Thread = System.Threading.Thread;
using Keys = System.Windows.Forms.Keys;
using ThreadState = System.Threading.ThreadState;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinChart;

namespace Landaro.Functions
{
    public partial class view_log : Form
    {
        /// <summary>
        /// All controls are created first, then layout is suspended and BeginInit is called before
        /// any property is set. The Part2–Part4 calls at the end therefore run while that suspended
        /// state is still in effect.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFiles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorExport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            visAlleLinjerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorExport_detail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorExport_detail_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_err_count_type6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_err_count_type5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_err_count_type4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_err_count_type_other = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_err_count_type_total_files = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_err_count_type_total = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_err_count_type24 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_err_count_type10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_err_count_type3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_err_count_type2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorImport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorImport_detail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl18 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesErrorImport_detail_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_err_count_type6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_err_count_type5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_err_count_type4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_err_count_type_other = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_err_count_type_total_files = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_err_count_type_total = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_err_count_type24 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_err_count_type10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_err_count_type3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_err_count_type2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneExport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneExport_detail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneExport_detail_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_count_type6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_count_type5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_count_type4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_count_type_other = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_count_type_total_files = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_count_type_total = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            tb_r2a_e_count_type24 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_count_type10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_count_type3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_r2a_e_count_type2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneImport = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneImport_detail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLogFilesDoneImport_detail_all = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_count_type6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_count_type5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_count_type4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_count_type_other = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_count_type_total_files = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_count_type_total = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            tb_a2r_i_count_type24 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_count_type10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_count_type3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_a2r_i_count_type2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tc_log_files = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tc_log_files_export_error = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tc_log_files_import_error = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tc_log_files_export_done = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            tc_log_files_import_done = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage6 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            gb_log_files = new Infragistics.Win.Misc.UltraGroupBox();
            bu_update_data_all = new Infragistics.Win.Misc.UltraButton();
            bu_update_data = new Infragistics.Win.Misc.UltraButton();
            ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            cb_to_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            cb_from_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            tc_log_files_all = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.Windows.Forms.Control)(ultraTabPageControl1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFiles)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl2)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDetail)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl6)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorExport)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.Windows.Forms.Control)(ultraTabPageControl7)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorExport_detail)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorExport_detail_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox3)).BeginInit();
            ((System.Windows.Forms.Control)(ultraGroupBox3)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type_other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type_total_files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_err_count_type2)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl8)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorImport)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl9)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorImport_detail)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl18)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesErrorImport_detail_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox4)).BeginInit();
            ((System.Windows.Forms.Control)(ultraGroupBox4)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type_other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type_total_files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_err_count_type2)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl12)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneExport)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl13)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneExport_detail)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl16)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneExport_detail_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ((System.Windows.Forms.Control)(ultraGroupBox1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type_other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type_total_files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_r2a_e_count_type2)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl14)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneImport)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl15)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneImport_detail)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl17)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridLogFilesDoneImport_detail_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ((System.Windows.Forms.Control)(ultraGroupBox2)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type_other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type_total_files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_a2r_i_count_type2)).BeginInit();
            ((System.Windows.Forms.Control)(ultraTabPageControl3)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files)).SuspendLayout();
            ((System.Windows.Forms.Control)(ultraTabPageControl4)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files_export_error)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files_export_error)).SuspendLayout();
            ((System.Windows.Forms.Control)(ultraTabPageControl5)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files_import_error)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files_import_error)).SuspendLayout();
            ((System.Windows.Forms.Control)(ultraTabPageControl10)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files_export_done)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files_export_done)).SuspendLayout();
            ((System.Windows.Forms.Control)(ultraTabPageControl11)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files_import_done)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files_import_done)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_log_files)).BeginInit();
            ((System.Windows.Forms.Control)(gb_log_files)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cb_to_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_from_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tc_log_files_all)).BeginInit();
            ((System.Windows.Forms.Control)(tc_log_files_all)).SuspendLayout();
            SuspendLayout();
            //
            // ultraTabPageControl1
            //
            ((System.Windows.Forms.Control)(ultraTabPageControl1)).Controls.Add((System.Windows.Forms.Control)(gridLogFiles));
            ((System.Windows.Forms.Control)(ultraTabPageControl1)).Location = new System.Drawing.Point(1, 23);
            ((System.Windows.Forms.Control)(ultraTabPageControl1)).Name = "ultraTabPageControl1";
            ((System.Windows.Forms.Control)(ultraTabPageControl1)).Size = new System.Drawing.Size(976, 474);
            //
            // gridLogFiles
            //
            gridLogFiles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFiles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFiles.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFiles.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFiles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFiles.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFiles.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFiles.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFiles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFiles.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFiles.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFiles.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFiles.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFiles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFiles.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFiles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFiles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFiles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridLogFiles.DisplayLayout.Override.CellPadding = 0;
            gridLogFiles.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            gridLogFiles.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFiles.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFiles.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFiles.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFiles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridLogFiles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFiles.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFiles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFiles.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFiles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFiles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFiles.DisplayLayout.UseFixedHeaders = true;
            gridLogFiles.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFiles.Location = new System.Drawing.Point(0, 0);
            gridLogFiles.Name = "gridLogFiles";
            gridLogFiles.Size = new System.Drawing.Size(976, 474);
            gridLogFiles.TabIndex = 7;
            gridLogFiles.Text = "ultraGrid1";
            this.gridLogFiles.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFiles_InitializeLayout);
            this.gridLogFiles.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFiles_InitializeRow);
            this.gridLogFiles.AfterRowActivate += new System.EventHandler(this.gridLogFiles_AfterRowActivate);
            this.gridLogFiles.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridLogFiles_DoubleClickRow);
            //
            // ultraTabPageControl2
            //
            ((System.Windows.Forms.Control)(ultraTabPageControl2)).Controls.Add((System.Windows.Forms.Control)(gridLogFilesDetail));
            ((System.Windows.Forms.Control)(ultraTabPageControl2)).Location = new System.Drawing.Point(-10000, -10000);
            ((System.Windows.Forms.Control)(ultraTabPageControl2)).Name = "ultraTabPageControl2";
            ((System.Windows.Forms.Control)(ultraTabPageControl2)).Size = new System.Drawing.Size(864, 495);
            //
            // gridLogFilesDetail
            //
            gridLogFilesDetail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDetail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDetail.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDetail.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDetail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDetail.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDetail.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDetail.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDetail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDetail.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDetail.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDetail.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDetail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDetail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDetail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDetail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDetail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDetail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridLogFilesDetail.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDetail.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            gridLogFilesDetail.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDetail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDetail.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDetail.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridLogFilesDetail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDetail.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDetail.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDetail.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDetail.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDetail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDetail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDetail.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDetail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDetail.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDetail.Name = "gridLogFilesDetail";
            gridLogFilesDetail.Size = new System.Drawing.Size(864, 495);
            gridLogFilesDetail.TabIndex = 8;
            gridLogFilesDetail.Text = "ultraGrid1";
            this.gridLogFilesDetail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesDetail_InitializeLayout);
            this.gridLogFilesDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesDetail_InitializeRow);
            //
            // ultraTabPageControl6
            //
            ((System.Windows.Forms.Control)(ultraTabPageControl6)).Controls.Add((System.Windows.Forms.Control)(gridLogFilesErrorExport));
            ((System.Windows.Forms.Control)(ultraTabPageControl6)).Location = new System.Drawing.Point(1, 23);
            ((System.Windows.Forms.Control)(ultraTabPageControl6)).Name = "ultraTabPageControl6";
            ((System.Windows.Forms.Control)(ultraTabPageControl6)).Size = new System.Drawing.Size(976, 474);
            //
            // gridLogFilesErrorExport
            //
            gridLogFilesErrorExport.ContextMenuStrip = contextMenuStrip1;
            gridLogFilesErrorExport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesErrorExport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesErrorExport.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesErrorExport.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesErrorExport.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridLogFilesErrorExport.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesErrorExport.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            gridLogFilesErrorExport.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesErrorExport.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesErrorExport.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesErrorExport.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesErrorExport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridLogFilesErrorExport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesErrorExport.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesErrorExport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesErrorExport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesErrorExport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesErrorExport.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesErrorExport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesErrorExport.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesErrorExport.Location = new System.Drawing.Point(0, 0);
            gridLogFilesErrorExport.Name = "gridLogFilesErrorExport";
            gridLogFilesErrorExport.Size = new System.Drawing.Size(976, 474);
            gridLogFilesErrorExport.TabIndex = 7;
            gridLogFilesErrorExport.Text = "ultraGrid1";
            this.gridLogFilesErrorExport.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorExport_InitializeLayout);
            this.gridLogFilesErrorExport.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesErrorExport_InitializeRow);
            this.gridLogFilesErrorExport.AfterRowActivate += new System.EventHandler(this.gridLogFilesErrorExport_AfterRowActivate);
            this.gridLogFilesErrorExport.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridLogFilesErrorExport_DoubleClickRow);
            ((System.Windows.Forms.Control)(gridLogFilesErrorExport)).MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLogFilesErrorExport_MouseDown);
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            visAlleLinjerToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            //
            // visAlleLinjerToolStripMenuItem
            //
            visAlleLinjerToolStripMenuItem.Name = "visAlleLinjerToolStripMenuItem";
            visAlleLinjerToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            visAlleLinjerToolStripMenuItem.Text = "Vis alle linjer";
            visAlleLinjerToolStripMenuItem.Click += new System.EventHandler(this.visAlleLinjerToolStripMenuItem_Click);
            //
            // ultraTabPageControl7
            //
            ((System.Windows.Forms.Control)(ultraTabPageControl7)).Controls.Add((System.Windows.Forms.Control)(gridLogFilesErrorExport_detail));
            ((System.Windows.Forms.Control)(ultraTabPageControl7)).Location = new System.Drawing.Point(-10000, -10000);
            ((System.Windows.Forms.Control)(ultraTabPageControl7)).Name = "ultraTabPageControl7";
            ((System.Windows.Forms.Control)(ultraTabPageControl7)).Size = new System.Drawing.Size(976, 474);
            //
            // gridLogFilesErrorExport_detail
            //
            gridLogFilesErrorExport_detail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesErrorExport_detail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport_detail.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport_detail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesErrorExport_detail.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesErrorExport_detail.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesErrorExport_detail.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesErrorExport_detail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesErrorExport_detail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesErrorExport_detail.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesErrorExport_detail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesErrorExport_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesErrorExport_detail.Location = new System.Drawing.Point(0, 0);
            gridLogFilesErrorExport_detail.Name = "gridLogFilesErrorExport_detail";
            gridLogFilesErrorExport_detail.Size = new System.Drawing.Size(976, 474);
            gridLogFilesErrorExport_detail.TabIndex = 8;
            gridLogFilesErrorExport_detail.Text = "ultraGrid1";
            this.gridLogFilesErrorExport_detail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorExport_detail_InitializeLayout);
            //
            // ultraTabPageControl19
            //
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).Controls.Add((System.Windows.Forms.Control)(gridLogFilesErrorExport_detail_all));
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).Controls.Add((System.Windows.Forms.Control)(ultraGroupBox3));
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).Location = new System.Drawing.Point(-10000, -10000);
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).Name = "ultraTabPageControl19";
            ((System.Windows.Forms.Control)(ultraTabPageControl19)).Size = new System.Drawing.Size(976, 474);
            //
            // gridLogFilesErrorExport_detail_all
            //
            gridLogFilesErrorExport_detail_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesErrorExport_detail_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail_all.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport_detail_all.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesErrorExport_detail_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesErrorExport_detail_all.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesErrorExport_detail_all.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesErrorExport_detail_all.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesErrorExport_detail_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesErrorExport_detail_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesErrorExport_detail_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesErrorExport_detail_all.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesErrorExport_detail_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesErrorExport_detail_all.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesErrorExport_detail_all.Location = new System.Drawing.Point(0, 0);
            gridLogFilesErrorExport_detail_all.Name = "gridLogFilesErrorExport_detail_all";
            gridLogFilesErrorExport_detail_all.Size = new System.Drawing.Size(976, 399);
            gridLogFilesErrorExport_detail_all.TabIndex = 566;
            gridLogFilesErrorExport_detail_all.Text = "ultraGrid1";
            this.gridLogFilesErrorExport_detail_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorExport_detail_all_InitializeLayout);
            this.gridLogFilesErrorExport_detail_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesErrorExport_detail_all_InitializeRow);
            //
            // ultraGroupBox3
            //
            ((System.Windows.Forms.Control)(ultraGroupBox3)).Controls.Add((System.Windows.Forms.Control)(ultraLabel23));
            ((System.Windows.Forms.Control)(ultraGroupBox3)).Controls.Add((System.Windows.Forms.Control)(ultraLabel24));
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
