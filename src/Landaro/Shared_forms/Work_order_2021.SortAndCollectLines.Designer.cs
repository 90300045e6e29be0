using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    partial class Work_order_2021
    {
        private void Cb_departments_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.Departments)
            {
                int column_account_index = 0;
                this.Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                this.Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
                this.Cb_departments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
                for (int q = 0; q <= band.Columns.Count - 1; q++)
                {
                    band.Columns[q].Hidden = true;
                    Landaro.Utilities.GridFilter.@default = band.Columns[q];
                }
                column_account_index += 1;
                band.Columns["name"].Header.Caption = "Afdeling";
                band.Columns["name"].Width = 150;
                band.Columns["name"].Hidden = false;
                band.Columns["name"].Header.VisiblePosition = column_account_index;
                band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }
        }
        private void CbDim_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_account_index = 0;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[q].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[q];
                band.Columns[q].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            }
            column_account_index += 1;
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 80;
            band.Columns["Value"].Header.VisiblePosition = column_account_index;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";
            band.Columns["Value"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        private void CbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_account_index = 0;
            this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].Hidden = true;
            }
            column_account_index += 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = column_account_index;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        private void Checkbox_sync_to_mobil_CheckedChanged(object sender, EventArgs e)
        {
            if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 1)
            {
                using (var a = new Landaro.DAL.db_conn(this.Name))
                {
                    if (this.Grid_list.ActiveRow != null)
                    {
                        int tmp_number = 0;
                        bool tmp_changed_prv = false;
                        bool tmp_is_sync_to_mobil_prv = false;
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out tmp_number);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out tmp_changed_prv);
                        bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out tmp_is_sync_to_mobil_prv);
                        CurrentWo_TmpHeader.sync_to_mobil = this.checkbox_sync_to_mobil.Checked;
                        SaveWorkOrderContext();
                    }
                }
            }
        }
        private void Cb_supplier_no_AfterCloseUp(object sender, EventArgs e)
        {
        }
        private void Cb_supplier_no_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }
        private void Cb_SalesPerson_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_index = 0;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].Hidden = true;
            }
            column_index += 1;
            band.Columns["Initials"].Header.Caption = "Initialer";
            band.Columns["Initials"].Width = 100;
            band.Columns["Initials"].Header.VisiblePosition = column_index;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            column_index += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = column_index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        private void Insert_line_under_Click(object sender, EventArgs e)
        {
            if (this.GridLines.ActiveRow != null)
            {
                InsertNewLine(Convert.ToInt32(CurrentWo_TmpLine.LinieNr));
            }
        }
        private void Delete_line_Click(object sender, EventArgs e)
        {
            DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
        }
        private void Insert_line_at_bottom_Click(object sender, EventArgs e)
        {
            this.Grid_list.Focus();
            RemoveTmpLine(false);
            InsertNewLine();
        }
        private void Sort_lines_date_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (var a = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    string _sql_command = "";
                    _sql_command = "With cte As ( ";
                    _sql_command = _sql_command + "SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN ";
                    _sql_command = _sql_command + "FROM OPGLIN_TMP ";
                    _sql_command = _sql_command + "WHERE (wo_head_id = @wo_head_id) AND(Company = @company) ";
                    _sql_command = _sql_command + ")";
                    _sql_command = _sql_command + "UPDATE cte SET LinieNr = RN;";
                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = _sql_command;
                    a.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Show_error_and_close_wait_form(ex, "Sorter linjer efter dato");
                        return;
                    }
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                    Refresh_wo_listview("sort_lines_date_Click");
                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        private void Sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (var a = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    string _sql_command = "";
                    _sql_command = "With cte As ( ";
                    _sql_command = _sql_command + "SELECT *, ROW_NUMBER() OVER ( ";
                    _sql_command = _sql_command + "ORDER BY ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 0 THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 0 THEN LeveringsDato ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND VareType = 1 THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) ";
                    _sql_command = _sql_command + "		END ";
                    _sql_command = _sql_command + ") AS RN ";
                    _sql_command = _sql_command + "FROM OPGLIN_TMP ";
                    _sql_command = _sql_command + "WHERE (wo_head_id = @wo_head_id) AND(Company = @company) ";
                    _sql_command = _sql_command + ")";
                    _sql_command = _sql_command + "UPDATE cte SET LinieNr = RN;";
                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = _sql_command;
                    a.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Show_error_and_close_wait_form(ex, "Sorter linjer efter tekst/vare/ydelser");
                        return;
                    }
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                    Refresh_wo_listview("sort_lines_type_Click");
                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        private void Sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (var a = new Landaro.DAL.db_conn(this.Name))
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    string _sql_command = "";
                    _sql_command = "With cte As ( ";
                    _sql_command = _sql_command + "SELECT *, ROW_NUMBER() OVER ( ";
                    _sql_command = _sql_command + "ORDER BY ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 0 THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 0 THEN LeveringsDato ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND VareType = 1 THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType ";
                    _sql_command = _sql_command + "		END DESC, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) ";
                    _sql_command = _sql_command + "		END, ";
                    _sql_command = _sql_command + "		CASE ";
                    _sql_command = _sql_command + "			WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato ";
                    _sql_command = _sql_command + "		END ";
                    _sql_command = _sql_command + "	) AS RN ";
                    _sql_command = _sql_command + "FROM OPGLIN_TMP ";
                    _sql_command = _sql_command + "WHERE (wo_head_id = @wo_head_id) AND(Company = @company) ";
                    _sql_command = _sql_command + ")";
                    _sql_command = _sql_command + "UPDATE cte SET LinieNr = RN;";
                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = _sql_command;
                    a.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                    a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Show_error_and_close_wait_form(ex, "Sorter linjer efter tekst/ydelser/vare");
                        return;
                    }
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                    Refresh_wo_listview("sort_lines_type_Click");
                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        private void Show_error_and_close_wait_form(Exception ex, string caption)
        {
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            Landaro.Utilities.LandaroMessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void Collect_lines_Click(object sender, EventArgs e)
        {
            string _warehouse = "";
            if (Landaro.Utilities.LicenseUtils.Warehouses)
            {
                _warehouse = ", [Lagersted] ";
            }
            string _dimension = "";
            if (Landaro.Utilities.LicenseUtils.Dimensions)
            {
                _dimension = ", [Dimension] ";
            }
            if (Landaro.Utilities.LandaroMessageBox.Show("Sammenlægges efter\n[VareNr], [Betegnelse], [Pris], [Rabat]" + _warehouse + _dimension + "\n\n\nADVARSEL: Dette kan ikke fortrydes!", "Ønsker du at sammenlægge linjerne?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int _BilagsNr = -1;
                int.TryParse(this.tbBilagsNr.Text, out _BilagsNr);
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Sammelægger.. [ linjer ]..", 200);
                try
                {
                    // Collect lines
                    DataTable _dtTmpLines = new DataTable();
                    _dtTmpLines = SamleLinjer(wo_hvd_id);
                    if (_dtTmpLines.Rows.Count > 0)
                    {
                        DataTable _dtOpgLinjer = new DataTable();
                        using (var a = new Landaro.DAL.db_conn(this.Name))
                        {
                            _dtOpgLinjer = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_hvd_id, false, a.da);
                        }
                        // Slet linjer
                        Landaro.Utilities.SqlTracking.StartTracking();
                        for (int i = 0; i <= _dtOpgLinjer.Rows.Count - 1; i++)
                        {
                            ToolLib.DbFunctionsAll.DoDeleteTA(_dtOpgLinjer, i, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                        }
                        // Opret linjer
                        for (int i = 0; i <= _dtTmpLines.Rows.Count - 1; i++)
                        {
                            ToolLib.DbFunctionsAll.DoInsertTA(_dtTmpLines, i, _BilagsNr, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                        }
                        Landaro.Utilities.SqlTracking.CommitTransAction();
                        // Renumber lines ;
                        using (var a = new Landaro.DAL.db_conn(this.Name))
                        {
                            _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                            string _sql_command = "";
                            _sql_command = "With cte As ( ";
                            _sql_command = _sql_command + "SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN ";
                            _sql_command = _sql_command + "FROM OPGLIN_TMP ";
                            _sql_command = _sql_command + "WHERE (wo_head_id = @wo_head_id) AND(Company = @company) ";
                            _sql_command = _sql_command + ")";
                            _sql_command = _sql_command + "UPDATE cte SET LinieNr = RN;";
                            a.da.UpdateCommand = a.cn.CreateCommand();
                            a.da.UpdateCommand.CommandText = _sql_command;
                            a.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", CurrentWo_TmpHeader.Id);
                            a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                            try
                            {
                                a.da.UpdateCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Show_error_and_close_wait_form(ex, "Sammenlæg linjer");
                                Refresh_wo_listview("collect_lines_Click 02");
                                return;
                            }
                            Refresh_wo_listview("collect_lines_Click 01");
                        }
                    }
                }
                catch (Exception ex)
                {
                    string _ExMessage = ex.Message;
                    Landaro.Utilities.SqlTracking.RollBackTracking();
                    Show_error_and_close_wait_form(ex, "Sammenlæg linjer");
                    return;
                }
                // Vis Linjer ;
                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                Refresh_wo_listview("collect_lines_Click 02");
                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        private void Renumber_lines(int _bilagsNo)
        {
            using (var a = new Landaro.DAL.db_conn(this.Name))
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Re-nummerer.. [ linjer ]..", 200);
                string _sql_command = "";
                _sql_command = "With cte As ( ";
                _sql_command = _sql_command + "SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN ";
                _sql_command = _sql_command + "FROM OPGLIN_TMP ";
                _sql_command = _sql_command + "WHERE (BilagsNr = @bilagsnr) AND (Company = @company) ";
                _sql_command = _sql_command + ")";
                _sql_command = _sql_command + "UPDATE cte SET LinieNr = RN;";
                a.da.UpdateCommand = a.cn.CreateCommand();
                a.da.UpdateCommand.CommandText = _sql_command;
                a.da.UpdateCommand.Parameters.AddWithValue("@bilagsnr", _bilagsNo);
                a.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                try
                {
                    a.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Show_error_and_close_wait_form(ex, "Re-nummerer linjer");
                    Refresh_wo_listview(true, true, "renumber_lines", true, false, true, false);
                    return;
                }
                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                Refresh_wo_listview(true, true, "renumber_lines", true, false, true, false);
                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        private void Show_or_noshow_invoiced_lines_Click(object sender, EventArgs e)
        {
            if (_show_noshow_invoiced_lines)
            {
                _show_noshow_invoiced_lines = false;
            }
            else if (!_show_noshow_invoiced_lines)
            {
                _show_noshow_invoiced_lines = true;
            }
            this.GridLines.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);
            if (this.GridLines.ActiveRow != null)
            {
                Landaro.Utilities.GridFunction.select_row_from_index(this.GridLines, this.GridLines.Rows.Count - 1);
            }
        }
        private void Move_line_to_another_wo_Click(object sender, EventArgs e)
        {
            if (this.GridLines.ActiveRow != null)
            {
                bool _bool_is_sendt_to_invoice = false;
                if (this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                {
                    bool.TryParse((this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value).ToString(), out _bool_is_sendt_to_invoice);
                }
                else
                {
                    CurrentWo_TmpLine.is_sendt_to_invoice = false;
                }
                if (!_bool_is_sendt_to_invoice)
                {
                    using (var a = new Landaro.DAL.db_conn(this.Name))
                    {
                        int _BilagsNr = 0;
                        int.TryParse(tbBilagsNr.Text, out _BilagsNr);
                        DataTable _dtOpgLinjer = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, false, a.da);
                        if (!_dtOpgLinjer.Columns.Contains("is_selected"))
                        {
                            DataColumn c = new DataColumn("is_selected", typeof(bool)) { AllowDBNull = false, DefaultValue = false };
                            _dtOpgLinjer.Columns.Add(c);
                        }
                        DataRow _drOpgLin = _dtOpgLinjer.AsEnumerable().Where(r => r.Field<int>("id") == CurrentWo_TmpLine.Id).First();
                        _drOpgLin["is_selected"] = true;

                        wo_move_line _form = new wo_move_line(_BilagsNr, this.tbx_opg_title.Text)
                        {
                            _dtOpgLinjerMarked = _dtOpgLinjer.Copy(),
                            Text = "Kopier/Flyt linje",
                        };
                        if (_form.ShowDialog() == DialogResult.OK)
                        {
                            // Slet line efter flyt
                            if (this.Grid_list.ActiveRow != null && this.Grid_list.Selected.Rows.Count == 1)
                            {
                                if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at slette de flyttet linjer", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    foreach (DataRow dr in _form._dtOpgLinjerMarked.Rows)
                                    {
                                        bool b_is_selected_line = false;
                                        bool.TryParse(dr["is_selected"].ToString(), out b_is_selected_line);
                                        int i_opjlin_tmp_id = 0;
                                        int.TryParse(dr["id"].ToString(), out i_opjlin_tmp_id);
                                        if (b_is_selected_line)
                                        {
                                            DeleteLineFunc(false, i_opjlin_tmp_id, false, false);
                                        }
                                    }
                                    Renumber_lines(_BilagsNr);
                                    Calc_and_upd_header_total("move_line_to_another_wo_Click");
                                }
                                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "Linjen er kopieret/flyttet til arbejdsordre: " + _form.new_work_order, "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
                            }
                            else
                            {
                                // Hvis det er kopier da refresh list
                                Refresh_wo_listview(false, false, "move_line_to_another_wo_Click 02", true, true, true, false);
                            }
                        }
                    }
                }
                else
                {
                    Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "En faktureret linje, kan ikke kopieres/flyttes til en anden arbejdsordre!", "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
                }
            }
            else
            {
                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Flyt linjer", "Ingen linjer er markeret, funktion afbrydes!", "FlytLinjer", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }
    }
}
