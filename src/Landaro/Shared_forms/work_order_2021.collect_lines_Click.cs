/*
 * Sets up the layouts of several dropdown grids on a work-order form and handles the toolstrip
 * actions on work-order lines: inserting, deleting, sorting, merging, renumbering, showing or
 * hiding invoiced lines, and moving a line to another work order. Sorting and renumbering each run
 * one SQL UPDATE on a common table expression that gives the header's OPGLIN_TMP rows a ROW_NUMBER
 * and writes it into LinieNr. After that, refresh_wo_listview reloads the view. Merging swaps
 * every line of the header for the rows SamleLinjer returns, inside a tracked transaction, and
 * then renumbers. The handlers share CurrentWo_TmpHeader, CurrentWo_TmpLine, wo_hvd_id and the
 * _runWaitForm field. Each long operation creates that wait form and closes and disposes it on
 * both its success path and its error path.
 */
#region global using

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;

using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;//global using ,at blive brugt til serialisering
using System.Reflection;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions; // til replace i search

using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;

using FastReport;

using FastReport.Data;
using System.Threading.Tasks;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Printing;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.FormulaUtilities;
using static Infragistics.Documents.Excel.CellReferenceMode;
using System.Data.SqlTypes;

using Infragistics.Win.UltraWinGrid.ExcelExport;

using static Infragistics.Documents.Excel.WorkbookPaperSize;
using static Infragistics.Documents.Excel.PageOrientation;
using static Infragistics.Documents.Excel.MarginName;
using static Infragistics.Documents.Excel.PageOrder;

using System.Diagnostics;

using Infragistics.Documents.Excel;//bruges til at importere data fra en excel/csv

using Infragistics.Win.Printing;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;


using Landaro.DAL;

using System.Reflection;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Security.Cryptography.X509Certificates;

using System.Net;

using Infragistics.Win.AppStyling;

#endregion



namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region setup combo for WorkOrderType
        /// <summary>
        /// Limits the job-type dropdown to one visible column, "name", captioned "Jobtype". A click
        /// selects the whole row, and only one row can be selected at a time.
        /// </summary>
        private void Cb_type_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Pos is incremented before use, so the single visible column gets VisiblePosition 1.
            int Pos = 0;

            Cb_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            Cb_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            Cb_type.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            UltraGridBand ugb = e.Layout.Bands[0];
            // Hides every column first, so the dropdown shows only the columns switched back on
            // below. Any other column the data source adds stays hidden.
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.@default = ugb.Columns[i];
            }

            Pos++;
            ugb.Columns["name"].Header.Caption = "Jobtype";
            ugb.Columns["name"].Width = 150;
            ugb.Columns["name"].Hidden = false;
            ugb.Columns["name"].Header.VisiblePosition = Pos;
            ugb.Columns["name"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            // With the cell disabled and CellClickAction set to RowSelect, a click selects the row
            // instead of starting an edit in the cell.
            ugb.Columns["name"].CellActivation = Activation.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion setup combo for WorkOrderType

        #region setup combo Cb_departments
        /// <summary>
        /// Uses the same layout pattern as the job-type combo, with the caption "Afdeling".
        /// </summary>
        private void Cb_departments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region departementer
            // The layout is set only when the departments module is licensed. Otherwise the combo
            // keeps its default layout with every column visible.
            if (LicenseUtils.ModDepartments)
            {
                int Pos = 0;

                Cb_departments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

                Cb_departments.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
                UltraGridBand ugb = e.Layout.Bands[0];
                for (int i = 0; i <= ugb.Columns.Count - 1; i++)
                {
                    ugb.Columns[i].Hidden = true;
                    GridFilter.@default = ugb.Columns[i];
                }

                Pos++;
                ugb.Columns["name"].Header.Caption = "Afdeling";
                ugb.Columns["name"].Width = 150;
                ugb.Columns["name"].Hidden = false;
                ugb.Columns["name"].Header.VisiblePosition = Pos;
                ugb.Columns["name"].SortIndicator = SortIndicator.Disabled;
                ugb.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["name"].CellActivation = Activation.Disabled;

                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
            #endregion departementer
        }



        #endregion setup combo Cb_departments

        #region setup combo for Dim 
        /// <summary>
        /// Sets up the Dim combo: every column is disabled, hidden and unsortable, and then only
        /// "Value" is shown again, sorted ascending and with no header row.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int Pos = 0;

            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;


            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                // Disabling each column and turning off its sort indicator keeps the hidden
                // columns from being edited or sorted. Only "Value" has a sort set, further down.
                ugb.Columns[i].CellActivation = Activation.Disabled;
                ugb.Columns[i].Hidden = true;
                GridFilter.@default = ugb.Columns[i];
                ugb.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            Pos++;
            ugb.Columns["Value"].Header.Caption = "Dim";
            ugb.Columns["Value"].Width = 80;
            ugb.Columns["Value"].Header.VisiblePosition = Pos;
            ugb.Columns["Value"].Hidden = false;
            ugb.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            // With EmptyString, a cleared Value is stored as an empty string instead of DBNull.
            // NullText " " makes an empty value display as a blank.
            ugb.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ugb.Columns["Value"].NullText = " ";
            // Rows appear in ascending order of Value. Because column headers are hidden just
            // below, the user cannot change this sort by clicking a header.
            ugb.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion setup combo for Dim  


        /// <summary>
        /// Shows only the "Value" column of the dimension combo, captioned "Dimension" and 180
        /// pixels wide. Every other column of the band is hidden.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int Pos = 0;

            CbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;


            CbDimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;


            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
            }

            Pos++;
            ugb.Columns["Value"].Header.Caption = "Dimension";
            ugb.Columns["Value"].Width = 180;
            ugb.Columns["Value"].Header.VisiblePosition = Pos;
            ugb.Columns["Value"].Hidden = false;
            ugb.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #region handling events for syncronise to mobil for copy from V --> M and backwards
        /// <summary>
        /// Copies the checkbox state into CurrentWo_TmpHeader.sync_to_mobil and saves it through
        /// SaveWorkOrderContext. This happens only when the tab at index 1 is selected and
        /// grid_list has an active row; otherwise the change is not written to the header.
        /// </summary>
        private void checkbox_sync_to_mobil_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 1)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    if (grid_list.ActiveRow != null)
                    {
                        int Id = 0;
                        bool BilagSync = false;
                        bool is_sync_to_mobil = false;

                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out Id);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out BilagSync);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out is_sync_to_mobil);

                        // Only the header object is updated here. SaveWorkOrderContext is what
                        // persists the new value.
                        CurrentWo_TmpHeader.sync_to_mobil = checkbox_sync_to_mobil.Checked;
                        SaveWorkOrderContext();
                    }
                }
            }
        }
        #endregion handling events for syncronise to mobil for copy from V --> M and backwards

        #region handling events - combo supplier
        private void Cb_supplier_no_AfterCloseUp(object sender, EventArgs e)
        {
        }
        private void Cb_supplier_no_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }
        /// <summary>
        /// Sets up the salesperson combo so that only "Name" is visible, captioned "Navn". A click
        /// selects the whole row.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int Pos = 0;

            cb_SalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;


            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
            }

            Pos++;
            ugb.Columns["Name"].Header.Caption = "Navn";
            ugb.Columns["Name"].Width = 180;
            ugb.Columns["Name"].Header.VisiblePosition = Pos;
            ugb.Columns["Name"].Hidden = false;
            ugb.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion handling events - combo supplier

        #region toolstrip - delete/insert/copy... line
        /// <summary>
        /// Inserts a new line positioned from the active line's LinieNr. Nothing happens when the
        /// lines grid has no active row.
        /// </summary>
        private void insert_line_under_Click(object sender, EventArgs e)
        {
            if (grid_lines.ActiveRow != null)
            {
                InsertNewLine((int)CurrentWo_TmpLine.LinieNr);
            }
        }
        /// <summary>
        /// Deletes the line held in CurrentWo_TmpLine. The handler itself does not check whether
        /// the lines grid has an active row.
        /// </summary>
        private void delete_line_Click(object sender, EventArgs e)
        {
            DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
        }
        /// <summary>
        /// Moves focus to the work-order list and removes the temporary line before inserting.
        /// InsertNewLine gets null here, where insert_line_under passes a line number.
        /// </summary>
        private void insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            grid_list.Focus();
            RemoveTmpLine(false);
            InsertNewLine(null);
        }
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            DialogResult Ds = Landaro.Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Ds == DialogResult.Yes)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                                 Application.ProductName
                               , "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright
                               , 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // Updating the CTE writes RN into LinieNr of the OPGLIN_TMP rows it selects.
                    // Only rows that match both the header id and the active company are
                    // renumbered.
                    string sql =
                    "With cte As ( SELECT *, " +
                    "ROW_NUMBER() OVER " +
                    "(ORDER BY LeveringsDato, LinieNr) AS RN " +
                    "FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" +
                    "UPDATE cte SET LinieNr = RN;";

                    // The command is placed in the adapter's UpdateCommand slot and run directly
                    // with ExecuteNonQuery. No DataTable update is involved.
                    conn.da.UpdateCommand = conn.cn.CreateCommand();
                    conn.da.UpdateCommand.CommandText = sql;
                    conn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    conn.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);

                    try
                    {
                        conn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        // Closes the wait form before showing the error so the form does not stay
                        // open over the message. The return also skips the view refresh.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Landaro.Utilities.MessageBoxLandaro.Show(exp.Message, "Sorter linjer efter dato", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");
                    // Reloads the lines so the grid shows the new LinieNr order.
                    refresh_wo_listview(true, true, "sort_lines_date_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// After confirmation, renumbers the lines in three groups. LinieType 0 comes first, by
        /// date. Next comes LinieType 1 with VareType 0, 3, 4 or 5, by item number and then date.
        /// Last comes LinieType 1 with VareType 1, by item number.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            DialogResult Ds = Landaro.Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Ds == DialogResult.Yes)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                                 Application.ProductName
                               , "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright
                               , 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // Each CASE yields a value only for its own group and NULL for all other rows.
                    // In SQL Server, NULL sorts last under DESC, so "CASE ... THEN LinieType END
                    // DESC" moves that group ahead of every row not yet placed.
                    // RIGHT(space(20)+ISNULL(VareNr,''),20) right-aligns item numbers so that "9"
                    // (19 spaces plus 9) sorts before "10" (18 spaces plus 10). A null VareNr
                    // becomes all spaces and sorts first in its group. Rows that fit no group come
                    // last, and their order among themselves is not fixed.
                    string sql =
                    "With cte As ( SELECT *, " +
                    "ROW_NUMBER() OVER " +
                    "( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 0 THEN LeveringsDato END, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END, " +
                    "CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END " +
                     " ) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" +
                    "UPDATE cte SET LinieNr = RN;";

                    conn.da.UpdateCommand = conn.cn.CreateCommand();
                    conn.da.UpdateCommand.CommandText = sql;
                    // Like the date sort, this limits the renumbering to the current header's id
                    // and the active company.
                    conn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    conn.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);

                    try
                    {
                        conn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Landaro.Utilities.MessageBoxLandaro.Show(exp.Message, "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");
                    // This refresh passes the same caller label as sort_lines_type_02_Click.
                    refresh_wo_listview(true, true, "sort_lines_type_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Uses the same grouping as sort_lines_type_01_Click, but the VareType 1 group is placed
        /// ahead of the VareType 0, 3, 4 and 5 group. Text lines still come first, by date.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            DialogResult Ds = Landaro.Utilities.MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Ds == DialogResult.Yes)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                                 Application.ProductName
                               , "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright
                               , 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // Only the order of the ORDER BY keys differs from the type 01 query.
                    // Placement relies on the same rule that NULL sorts last under DESC.
                    string sql =
                    "With cte As ( SELECT *, " +
                    "ROW_NUMBER() OVER " +
                    "( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 0 THEN LeveringsDato END, " +
                    "CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +
                    "CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END " +
                     " ) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" +
                    "UPDATE cte SET LinieNr = RN;";

                    conn.da.UpdateCommand = conn.cn.CreateCommand();
                    conn.da.UpdateCommand.CommandText = sql;
                    conn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    conn.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);

                    try
                    {
                        conn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Landaro.Utilities.MessageBoxLandaro.Show(exp.Message, "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");
                    refresh_wo_listview(true, true, "sort_lines_type_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Merges the work order's lines. The existing lines are deleted and the merged rows from
        /// SamleLinjer are inserted in one tracked transaction. The result is then renumbered and
        /// the view reloaded.
        /// </summary>
        private void collect_lines_Click(object sender, EventArgs e)
        {
            // The Lagersted and Dimension names are added to the confirmation text only when their
            // modules are licensed. This text is only shown to the user; the grouping itself is
            // done by SamleLinjer.
            string varLager = "";
            if (LicenseUtils.ModMultiStore)
                varLager = ", [Lagersted] ";
            string varDim = "";
            if (LicenseUtils.ModDim)
                varDim = ", [Dimension] ";

            DialogResult Ds = Landaro.Utilities.MessageBoxLandaro.Show("Ønsker du at sammenlægge linjerne?",
                        "Sammenlægges efter\n[VareNr], [Betegnelse], [Pris], [Rabat]" + varLager + varDim + "\n\n\n" + "ADVARSEL: Dette kan ikke fortrydes!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Ds == DialogResult.Yes)
            {
                int BilagsNr = -1;
                if (Ds == DialogResult.Yes)
                {
                    // TryParse sets BilagsNr to 0 when the textbox is not a valid integer, which
                    // replaces the initial -1.
                    int.TryParse(tbBilagsNr.Text, out BilagsNr);
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                                Application.ProductName
                                , "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright
                                , 100);
                    _runWaitForm.settext1("Sammelægger.. [ linjer ]..", 200);

                    try
                    {

                        // When SamleLinjer returns no rows, nothing is deleted or inserted.
                        // Control then goes straight to the final refresh below.
                        DataTable dtSamle = SamleLinjer(wo_hvd_id);
                        if (dtSamle.Rows.Count > 0)
                        {
                            DataTable dtLines = new DataTable();
                            // The current lines are read on a separate connection that is closed
                            // before tracking starts. Only the deletes and inserts below run
                            // inside the transaction.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                //henter linjer inlæst i Wo_Tmp
                                dtLines = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_hvd_id, false, conn.da);
                            }
                            // The deletes and inserts run on the tracking connection and
                            // transaction passed in from GlobalVar. CommitTransAction is reached
                            // only after every row has been processed, and any exception leads to
                            // RollBackTracking in the catch below.
                            SqlTracking.StartTracking();
                            //slet gamle linjer til ordre
                            for (int i = 0; i <= dtLines.Rows.Count - 1; i++)
                            {
                                // Each old line is deleted by its "Id" value, one row index at a
                                // time.
                                ToolLib.DbFunctionsAll.DoDeleteTA(dtLines, i, "Id",
                                                                     GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                            // læg sammenlagte linjer ind fra dtSamle


                            for (int i = 0; i <= dtSamle.Rows.Count - 1; i++)
                            {
                                // Adds the merged rows one at a time from dtSamle, inside the same
                                // transaction as the deletes.
                                ToolLib.DbFunctionsAll.DoInsertTA(dtSamle, i, 1, true,
                                                                    GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }

                            // Commits the tracked transaction after every delete and insert has
                            // run. Any exception raised before this point is rolled back in the
                            // catch.
                            SqlTracking.CommitTransAction();
                            //Renummer.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                                // Renumbers in current LinieNr order to close gaps. Example:
                                // merged lines numbered 2, 5 and 9 become 1, 2 and 3.
                                string sql = "With cte As ( SELECT *, " +
                                "ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN " +
                                "FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" +
                                "UPDATE cte SET LinieNr = RN;";


                                conn.da.UpdateCommand = conn.cn.CreateCommand();
                                conn.da.UpdateCommand.CommandText = sql;
                                conn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                                conn.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                                // A failure here is ignored. The merge is already committed, so
                                // the lines keep their current numbers and the view is still
                                // refreshed.
                                try
                                {
                                    conn.da.UpdateCommand.ExecuteNonQuery();
                                }
                                catch
                                {

                                }
                                refresh_wo_listview(true, true, "collect_lines_Click 01", true);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // The message is copied before the rollback, and the wait form is closed
                        // before the error box is shown. The return skips the final refresh.
                        string Message = exp.Message;
                        SqlTracking.RollBackTracking();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Landaro.Utilities.MessageBoxLandaro.Show(Message, "Sammenlæg linjer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Reached both after a successful merge and when SamleLinjer returned no rows. It
                // finishes by closing and disposing the wait form.
                _runWaitForm.settext1("Opdater.. [ Visning ]..");
                refresh_wo_listview(true, true, "collect_lines_Click 02", true);
                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }


        }
        private void renumber_lines(int _bilagsNo)
        {
            using (db_conn conn = new db_conn(this.Name))
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(
                             Application.ProductName
                           , "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright
                           , 100);
                _runWaitForm.settext1("Re-nummerer.. [ linjer ]..", 200);

                // Keeping ORDER BY LinieNr preserves the relative order and only removes gaps.
                // Example: 1, 3 and 4, left after a deletion, become 1, 2 and 3.
                string sql = "With cte As ( SELECT *, " +
                "ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN " +
                "FROM OPGLIN_TMP WHERE (BilagsNr = @bilagsNr) AND (Company = @company) )" +
                "UPDATE cte SET LinieNr = RN;";

                conn.da.UpdateCommand = conn.cn.CreateCommand();
                conn.da.UpdateCommand.CommandText = sql;
                conn.da.UpdateCommand.Parameters.AddWithValue("@bilagsNr", _bilagsNo);
                conn.da.UpdateCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                try
                {
                    conn.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    refresh_wo_listview(true, true, "renumber_lines", true, false);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    Landaro.Utilities.MessageBoxLandaro.Show(exp.Message, "Re-nummerer linjer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _runWaitForm.settext1("Opdater.. [ Visning ]..");
                refresh_wo_listview(true, true, "renumber_lines", true, false);
                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Flips the invoiced-lines flag, then has the grid run InitializeRow again for every row
        /// so that per-row initialization can read the new value.
        /// </summary>
        private void show_or_noshow_invoiced_lines_Click(object sender, System.EventArgs e)
        {
            if (_show_noshow_invoiced_lines)
                _show_noshow_invoiced_lines = false;
            else if (!_show_noshow_invoiced_lines)
                _show_noshow_invoiced_lines = true;


            grid_lines.Rows.Refresh(RefreshRow.FireInitializeRow);

            // When a line is active, the selection moves to the last row of the grid after the
            // refresh.
            if (grid_lines.ActiveRow != null)
                GridFunction.select_row_from_index(grid_lines, grid_lines.Rows.Count - 1);
        }
        /// <summary>
        /// Opens the copy/move dialog for the active line and can then delete the moved lines from
        /// this work order. Invoiced lines are refused with a popup.
        /// </summary>
        private void move_line_to_another_wo_Click(object sender, EventArgs e)
        {

            if (grid_lines.ActiveRow != null)
            {

                bool is_sendt_to_invoice = false;
                // When the cell is null, the local flag stays false, so the line is treated as not
                // invoiced. The current line object's flag is also set to false.
                if (grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_sendt_to_invoice);
                else
                    CurrentWo_TmpLine.is_sendt_to_invoice = false;

                if (!is_sendt_to_invoice)
                {


                    using (db_conn conn = new db_conn(this.Name))
                    {
                        int BilagsNr = 0;
                        // BilagsNr comes from the textbox and is 0 when the text is not an
                        // integer. It is passed both to the dialog and to renumber_lines.
                        int.TryParse(tbBilagsNr.Text, out BilagsNr);

                        int Wo_HeadId = CurrentWo_TmpHeader.Id;


                        #region lav datatable med markerede rows i dataset.

                        // Loads every line of the header and adds a non-null boolean "is_selected"
                        // column that defaults to false. After that, only the current line is
                        // marked.
                        DataTable dt = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(Wo_HeadId, false, conn.da);


                        System.Data.DataColumnCollection columns = dt.Columns;
                        if (!columns.Contains("is_selected"))
                        {
                            DataColumn dc = new DataColumn("is_selected");
                            dc.DataType = typeof(System.Boolean);
                            dc.AllowDBNull = false;
                            dc.DefaultValue = false;
                            dt.Columns.Add(dc);
                        }

                        // First throws when no loaded row has CurrentWo_TmpLine.Id. The current
                        // line must therefore already exist in OPGLIN_TMP under this header.
                        DataRow dr = dt.Rows.Cast<DataRow>().Where(r => r.Field<int>("id") == CurrentWo_TmpLine.Id).First();
                        dr["is_selected"] = true;

                        #endregion lav datatable med markerede rows i dataset.

                        wo_move_line wml = new wo_move_line(BilagsNr, tbx_opg_title.Text);
                        // The dialog gets its own copy of the table. After OK, that same table is
                        // read back, so the is_selected values it holds then decide which lines
                        // are deleted.
                        wml._dtOpgLinjerMarked = dt.Copy();/*overføre valgte linjer til klassen*/
                        wml.Text = "Kopier/Flyt linje";
                        DialogResult Ds = wml.ShowDialog();
                        if (Ds == DialogResult.OK)
                        {
                            // Deleting is offered only when exactly one work order is selected in
                            // the list and a row is active. Otherwise the list is just refreshed.
                            if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                            {

                                //Flyt linjer
                                DialogResult _ds = MessageBoxLandaroUtil.Show("?", "Ønsker du at slette de flyttet linjer", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (_ds == DialogResult.Yes)
                                {
                                    // Every row still marked is_selected is deleted by Id. If the
                                    // id cannot be parsed, Id stays 0.
                                    foreach (DataRow rowLine in wml._dtOpgLinjerMarked.Rows)
                                    {
                                        bool is_selected = false;
                                        bool.TryParse(rowLine["is_selected"].ToString(), out is_selected);

                                        int Id = 0;
                                        int.TryParse(rowLine["id"].ToString(), out Id);
                                        if (is_selected)
                                            DeleteLineFunc(false, Id, false, false);
                                    }


                                    // Deletions leave gaps in LinieNr, so the lines are renumbered
                                    // before the header totals are recalculated.
                                    renumber_lines(BilagsNr);
                                    Calc_and_upd_header_total("move_line_to_another_wo_Click");

                                }

                                // The confirmation names the target work order taken from the
                                // dialog. It is shown whether or not the user chose to delete the
                                // moved lines.
                                Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "Linjen er kopieret/flyttet til arbejdsordre: " + wml.new_work_order, "FlytLinjer", "Arbejdsordre", new Size(300, 200));

                            }
                            else
                                refresh_wo_listview(false, false, "move_line_to_another_wo_Click 02", true);

                        }
                    }
                }
                else
                {
                    Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "En faktureret linje, kan ikke kopieres/flyttes til en anden arbejdsordre!", "FlytLinjer", "Arbejdsordre", new Size(300, 200));
                }


            }
            else
            {
                Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "Ingen linjer er markeret, funktion afbrydes!", "FlytLinjer", "Arbejdsordre", new Size(300, 200));
            }

        }

        #endregion toolstrip - delete/insert/copy... line
    }
}
