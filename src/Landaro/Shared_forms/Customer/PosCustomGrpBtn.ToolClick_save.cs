/*
 * Handles the toolbar and tab events of a form for editing button groups and their buttons. Edit
 * unlocks the group boxes and moves to a detail tab. Save writes the two picked colours as ARGB
 * integers onto CurrentItem, saves DataContext and returns the form to the list tab. Cancel rolls
 * DataContext back and reloads both views. Selecting a tab loads the detail of the grid's active
 * row, or returns to the list tab when no row is active.
 */
using Infragistics.Win.Misc;
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Landaro.Utilities.EF;
using Landaro.Functions;
using System.Data.Entity;

namespace Landaro.Shared_forms.Customer
{
    public partial class PosCustomGrpBtn : System.Windows.Forms.Form
    {
        #region ToolClick

        private void ToolClick_save()
        {
            // The wait cursor is reset after the try/catch, so it is restored whether or not
            // saving fails.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // ToArgb packs alpha, red, green and blue into one signed int, so opaque colours
                // come out negative; opaque red gives -65536, which is shown in the text box and
                // stored in button_color.
                int iVal = CpGrpBtnColor.Color.ToArgb();
                TbxGrpBtnColorInt.Text = Convert.ToString(iVal);
                int int_out = 0;
                int.TryParse(Convert.ToString(iVal), out int_out);
                CurrentItem.button_color = int_out;

                int iVal1 = CpGrpFontColor.Color.ToArgb();
                TbxGrpFontColorInt.Text = Convert.ToString(iVal1);
                int int_out1 = 0;
                int.TryParse(Convert.ToString(iVal1), out int_out1);
                CurrentItem.font_color = int_out1;

                // Save
                EF_Save.LandaroPOSContext(DataContext);                

                // Toolbar
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;                
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                // Both SelectedTab and ActiveTab are set so the list tab is shown and also holds
                // focus.
                TcMain.SelectedTab = TcMain.Tabs[0];
                TcMain.ActiveTab = TcMain.Tabs[0];
                BtnSave.Enabled = false;

                DbFunctionsAll.SetMemGroupEnable(GbGroup, "");
                DbFunctionsAll.SetMemGroupEnable(GbButtons, "");
                
            }
            catch
            { LandaroMessageBox.Show("Fejl i opdatering! Prøv igen","www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error); }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reverses the toolbar state that save and cancel set. Only save and cancel stay usable
        /// until one of them runs.
        /// </summary>
        private void ToolClick_edit()
        {
            // Toolbar
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;            
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            // GroupBox
            DbFunctionsAll.SetMemGroupEnable(GbGroup, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbButtons, "enable");

            // From the list or group tab, editing jumps to the group tab and selects the group
            // label text. That tab change runs TcMain_SelectedTabChanged, which loads the active
            // row or sends the user back to tab 0. From tab 2, editing stays there and selects the
            // button label text instead.
            if (TcMain.SelectedTab.Index == 0 || TcMain.SelectedTab.Index == 1)
            {
                TcMain.SelectedTab = TcMain.Tabs[1];
                TcMain.ActiveTab = TcMain.Tabs[1];
                TbxGrpLabel.Focus();
                TbxGrpLabel.SelectAll();
            }
            else if (TcMain.SelectedTab.Index == 2)
            {
                TbxBtnLabel.Focus();
                TbxBtnLabel.SelectAll();                
            }
            BtnSave.Enabled = true;
        }

        private void ToolClick_cancel()
        {
            // The id is read before the rollback so the same record can be reloaded afterwards.
            // With no current item it stays 0.
            int current_id = 0;
            if(CurrentItem != null)
                current_id = CurrentItem.id;

            EF_Tools.RollBack(DataContext);

            // Reloads the detail after the rollback, so the fields show the restored values rather
            // than the discarded edits.
            GetDetailData(current_id);

            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;            
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

            // Refreshes the list grid after the rollback.
            GetListData(0);

            TcMain.SelectedTab = TcMain.Tabs[0];
            TcMain.ActiveTab = TcMain.Tabs[0];
            BtnSave.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(GbGroup, "");
            DbFunctionsAll.SetMemGroupEnable(GbButtons, "");
            
        }

        #endregion
                                                        

        #region GridGroups

        private void GridGroups_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int iVis = 0;

            // Apply override settings
            GridGroups.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            GridGroups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            GridGroups.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column starts hidden with sorting and filtering applied, so only the columns
            // shown below appear in the grid.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.ApplySortingAndFilteringOn(band.Columns[i]);
            }

            // iVis counts visible positions; "label" is the only column shown, at position 1.
            iVis += 1;
            band.Columns["label"].Header.Caption = "Gruppe";
            band.Columns["label"].Width = 350;
            band.Columns["label"].Header.VisiblePosition = iVis;
            band.Columns["label"].Hidden = false;
            band.Columns["label"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultragrid.set_grid_override_settings(GridGroups, true, true, true);


        }

        private void GridGroups_DoubleClickRow(Object sender, DoubleClickRowEventArgs e)
        {
            // Moving to tab 1 fires TcMain_SelectedTabChanged, which loads the detail for this
            // row.
            if (GridGroups.ActiveRow != null && GridGroups.ActiveRow.Index != -1)
            {
                TcMain.SelectedTab = TcMain.Tabs[1];
                TcMain.ActiveTab = TcMain.Tabs[1];
            }
        }

        private void GridGroups_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }


        #endregion

                               
        #region TcMain

        private void TcMain_SelectedTabChanged(Object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Every tab change, the list tab included, rereads the active row's Id. The detail
                // is reloaded only when that id differs from CurrentId, so returning to the same
                // group does not reload it.
                if (TcMain.SelectedTab.Index >= 0)
                {
                    if (GridGroups.ActiveRow != null && GridGroups.ActiveRow.Index != -1)
                    {                        
                        int id = 0;
                        // A missing or non-numeric Id leaves id at 0.
                        int.TryParse(Convert.ToString(GridGroups.ActiveRow.Cells["Id"].Value), out id);
                        if (id != CurrentId)
                        {                            
                            GetDetailData(id);
                            CurrentId = id;
                        }
                    }
                    else
                    {
                        // With no active row there is nothing to show in detail, so the form falls
                        // back to the list tab. That change fires this handler again, where the
                        // same check sends it to tab 0 once more.
                        TcMain.SelectedTab = TcMain.Tabs[0];
                        TcMain.ActiveTab = TcMain.Tabs[0];
                    }
                }

            }
            catch (Exception ex)
            {
                // The current time string has "/" and spaces replaced with "_" and colons removed
                // before it is passed to the error log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PosCustomGrpBtn.cs TcMain_SelectedIndexChanged (#FULL)", ex);
            }
        }
        #endregion  



        #region functions

        private void TbxProduct_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F5 opens the product search, seeded with the current product text.
            if (e.KeyCode == Keys.F5)

            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                string prod_no = F5_search.search_of_products(TbxBtnProduct.Text, ref result, this.Name);

                // The text box changes only when the search is confirmed with OK and returns a
                // non-empty product number.
                if (result == DialogResult.OK && (prod_no != ""))
                {
                    TbxBtnProduct.Text = prod_no;
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
