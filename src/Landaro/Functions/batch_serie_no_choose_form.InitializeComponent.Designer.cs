using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batch_serie_no_choose_form));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.batch_serie_no_choose_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel_left = new Infragistics.Win.Misc.UltraPanel();
            this.grid_serie_no_choose_from = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_batch_no_choose_from = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panal_top_choose_from = new Infragistics.Win.Misc.UltraPanel();
            this.l_choose_serie_no_bu = new System.Windows.Forms.Label();
            this.l_choose_batch_no_bu = new System.Windows.Forms.Label();
            this.l_batch_choosed_count = new System.Windows.Forms.Label();
            this.bu_batch_no_add = new Infragistics.Win.Misc.UltraButton();
            this.bu_serie_no_add = new Infragistics.Win.Misc.UltraButton();
            this.l_serie_choosed_count = new System.Windows.Forms.Label();
            this.l_batch_no_max = new System.Windows.Forms.Label();
            this.tb_batch_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_choose_batch_no = new System.Windows.Forms.Label();
            this.l_serie_no_max = new System.Windows.Forms.Label();
            this.tb_serie_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_choose_serie_no = new System.Windows.Forms.Label();
            this.l_batch_and_serie_no_choose_from = new System.Windows.Forms.Label();
            this.panel_right = new Infragistics.Win.Misc.UltraPanel();
            this.grid_serie_no_choosed_line = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panal_top_choosed = new Infragistics.Win.Misc.UltraPanel();
            this.l_remove_batch_no_bu = new System.Windows.Forms.Label();
            this.l_remove_serie_no_bu = new System.Windows.Forms.Label();
            this.bu_batch_no_remove = new Infragistics.Win.Misc.UltraButton();
            this.bu_serie_no_remove = new Infragistics.Win.Misc.UltraButton();
            this.tb_batch_no_choosed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_batch_no_choosed = new System.Windows.Forms.Label();
            this.l_serie_no_remove = new System.Windows.Forms.Label();
            this.l_batch_and_serie_no_choosed = new System.Windows.Forms.Label();
            this.panel_bund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.batch_serie_no_choose_form_Fill_Panel.ClientArea.SuspendLayout();
            this.batch_serie_no_choose_form_Fill_Panel.SuspendLayout();
            this.panel_left.ClientArea.SuspendLayout();
            this.panel_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_no_choose_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_no_choose_from)).BeginInit();
            this.panal_top_choose_from.ClientArea.SuspendLayout();
            this.panal_top_choose_from.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_serie_no)).BeginInit();
            this.panel_right.ClientArea.SuspendLayout();
            this.panel_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_no_choosed_line)).BeginInit();
            this.panal_top_choosed.ClientArea.SuspendLayout();
            this.panal_top_choosed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no_choosed)).BeginInit();
            this.panel_bund.ClientArea.SuspendLayout();
            this.panel_bund.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Top
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Top";
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1377, 32);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Bottom
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 803);
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Bottom";
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1377, 8);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Left
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Left";
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 771);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Right
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1369, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Right";
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 771);
            // 
            // batch_serie_no_choose_form_Fill_Panel.ClientArea
            // 
            this.batch_serie_no_choose_form_Fill_Panel.ClientArea.Controls.Add(this.panel_left);
            this.batch_serie_no_choose_form_Fill_Panel.ClientArea.Controls.Add(this.panel_right);
            this.batch_serie_no_choose_form_Fill_Panel.ClientArea.Controls.Add(this.panel_bund);
            this.batch_serie_no_choose_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.batch_serie_no_choose_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batch_serie_no_choose_form_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.batch_serie_no_choose_form_Fill_Panel.Name = "batch_serie_no_choose_form_Fill_Panel";
            this.batch_serie_no_choose_form_Fill_Panel.Size = new System.Drawing.Size(1361, 771);
            this.batch_serie_no_choose_form_Fill_Panel.TabIndex = 8;
            // 
            // panel_left
            // 
            this.panel_left.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // panel_left.ClientArea
            // 
            this.panel_left.ClientArea.Controls.Add(this.grid_serie_no_choose_from);
            this.panel_left.ClientArea.Controls.Add(this.grid_batch_no_choose_from);
            this.panel_left.ClientArea.Controls.Add(this.panal_top_choose_from);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(776, 688);
            this.panel_left.TabIndex = 600;
            // 
            // grid_serie_no_choose_from
            // 
            this.grid_serie_no_choose_from.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_serie_no_choose_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_no_choose_from.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_serie_no_choose_from.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_serie_no_choose_from.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_no_choose_from.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_serie_no_choose_from.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_serie_no_choose_from.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_serie_no_choose_from.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_serie_no_choose_from.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_serie_no_choose_from.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_serie_no_choose_from.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_no_choose_from.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_no_choose_from.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_no_choose_from.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_serie_no_choose_from.DisplayLayout.Override.CellPadding = 0;
            this.grid_serie_no_choose_from.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_serie_no_choose_from.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_serie_no_choose_from.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_serie_no_choose_from.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance1.TextHAlignAsString = "Left";
            this.grid_serie_no_choose_from.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.grid_serie_no_choose_from.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_serie_no_choose_from.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_serie_no_choose_from.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_serie_no_choose_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_no_choose_from.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_serie_no_choose_from.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_serie_no_choose_from.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_serie_no_choose_from.DisplayLayout.UseFixedHeaders = true;
            this.grid_serie_no_choose_from.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_serie_no_choose_from.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_serie_no_choose_from.Location = new System.Drawing.Point(0, 344);
            this.grid_serie_no_choose_from.Name = "grid_serie_no_choose_from";
            this.grid_serie_no_choose_from.Size = new System.Drawing.Size(774, 342);
            this.grid_serie_no_choose_from.TabIndex = 597;
            this.grid_serie_no_choose_from.Text = "ultraGrid1";
            this.grid_serie_no_choose_from.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_serie_no_choose_from_InitializeLayout);
            this.grid_serie_no_choose_from.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_serie_no_choose_from_InitializeRow);
            this.grid_serie_no_choose_from.AfterRowActivate += new System.EventHandler(this.grid_serie_no_choose_from_AfterRowActivate);
            // 
            // grid_batch_no_choose_from
            // 
            this.grid_batch_no_choose_from.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_batch_no_choose_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_no_choose_from.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_batch_no_choose_from.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_batch_no_choose_from.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_batch_no_choose_from.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_batch_no_choose_from.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_batch_no_choose_from.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_batch_no_choose_from.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_batch_no_choose_from.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_batch_no_choose_from.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_batch_no_choose_from.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_no_choose_from.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_no_choose_from.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_no_choose_from.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_batch_no_choose_from.DisplayLayout.Override.CellPadding = 0;
            this.grid_batch_no_choose_from.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_batch_no_choose_from.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_batch_no_choose_from.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_batch_no_choose_from.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance2.TextHAlignAsString = "Left";
            this.grid_batch_no_choose_from.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.grid_batch_no_choose_from.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_batch_no_choose_from.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_batch_no_choose_from.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_batch_no_choose_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_no_choose_from.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_batch_no_choose_from.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_no_choose_from.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_no_choose_from.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_no_choose_from.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_no_choose_from.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid_batch_no_choose_from.Location = new System.Drawing.Point(0, 144);
            this.grid_batch_no_choose_from.Name = "grid_batch_no_choose_from";
            this.grid_batch_no_choose_from.Size = new System.Drawing.Size(774, 200);
            this.grid_batch_no_choose_from.TabIndex = 596;
            this.grid_batch_no_choose_from.Text = "ultraGrid1";
            this.grid_batch_no_choose_from.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_no_choose_from_InitializeLayout);
            this.grid_batch_no_choose_from.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_batch_no_choose_from_InitializeRow);
            this.grid_batch_no_choose_from.AfterRowActivate += new System.EventHandler(this.grid_batch_no_choose_from_AfterRowActivate);
            // 
            // panal_top_choose_from.ClientArea
            // 
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_choose_serie_no_bu);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_choose_batch_no_bu);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_batch_choosed_count);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.bu_batch_no_add);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.bu_serie_no_add);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_serie_choosed_count);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_batch_no_max);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.tb_batch_no);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_choose_batch_no);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_serie_no_max);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.tb_serie_no);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_choose_serie_no);
            this.panal_top_choose_from.ClientArea.Controls.Add(this.l_batch_and_serie_no_choose_from);
            this.panal_top_choose_from.Dock = System.Windows.Forms.DockStyle.Top;
            this.panal_top_choose_from.Location = new System.Drawing.Point(0, 0);
            this.panal_top_choose_from.Name = "panal_top_choose_from";
            this.panal_top_choose_from.Size = new System.Drawing.Size(774, 144);
            this.panal_top_choose_from.TabIndex = 595;
            // 
            // l_choose_serie_no_bu
            // 
            this.l_choose_serie_no_bu.AutoSize = true;
            this.l_choose_serie_no_bu.BackColor = System.Drawing.Color.White;
            this.l_choose_serie_no_bu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_choose_serie_no_bu.Location = new System.Drawing.Point(689, 45);
            this.l_choose_serie_no_bu.Name = "l_choose_serie_no_bu";
            this.l_choose_serie_no_bu.Size = new System.Drawing.Size(49, 17);
            this.l_choose_serie_no_bu.TabIndex = 683;
            this.l_choose_serie_no_bu.Text = "(vælg)";
            // 
            // l_choose_batch_no_bu
            // 
            this.l_choose_batch_no_bu.AutoSize = true;
            this.l_choose_batch_no_bu.BackColor = System.Drawing.Color.White;
            this.l_choose_batch_no_bu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_choose_batch_no_bu.Location = new System.Drawing.Point(316, 45);
            this.l_choose_batch_no_bu.Name = "l_choose_batch_no_bu";
            this.l_choose_batch_no_bu.Size = new System.Drawing.Size(49, 17);
            this.l_choose_batch_no_bu.TabIndex = 682;
            this.l_choose_batch_no_bu.Text = "(vælg)";
            // 
            // l_batch_choosed_count
            // 
            this.l_batch_choosed_count.AutoSize = true;
            this.l_batch_choosed_count.BackColor = System.Drawing.Color.White;
            this.l_batch_choosed_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_batch_choosed_count.ForeColor = System.Drawing.Color.Blue;
            this.l_batch_choosed_count.Location = new System.Drawing.Point(6, 114);
            this.l_batch_choosed_count.Name = "l_batch_choosed_count";
            this.l_batch_choosed_count.Size = new System.Drawing.Size(227, 17);
            this.l_batch_choosed_count.TabIndex = 680;
            this.l_batch_choosed_count.Text = "** Antal batchnumre angivet: # af #";
            // 
            // bu_batch_no_add
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.bu_batch_no_add.Appearance = appearance3;
            this.bu_batch_no_add.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.bu_batch_no_add.Location = new System.Drawing.Point(319, 67);
            this.bu_batch_no_add.Name = "bu_batch_no_add";
            this.bu_batch_no_add.Padding = new System.Drawing.Size(3, 0);
            this.bu_batch_no_add.ShowOutline = false;
            this.bu_batch_no_add.Size = new System.Drawing.Size(30, 27);
            this.bu_batch_no_add.TabIndex = 679;
            this.bu_batch_no_add.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_batch_no_add.Click += new System.EventHandler(this.bu_batch_no_add_Click);
            // 
            // bu_serie_no_add
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.bu_serie_no_add.Appearance = appearance4;
            this.bu_serie_no_add.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.bu_serie_no_add.Location = new System.Drawing.Point(692, 67);
            this.bu_serie_no_add.Name = "bu_serie_no_add";
            this.bu_serie_no_add.Padding = new System.Drawing.Size(3, 0);
            this.bu_serie_no_add.ShowOutline = false;
            this.bu_serie_no_add.Size = new System.Drawing.Size(30, 27);
            this.bu_serie_no_add.TabIndex = 677;
            this.bu_serie_no_add.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_serie_no_add.Click += new System.EventHandler(this.bu_serie_no_add_Click);
            // 
            // l_serie_choosed_count
            // 
            this.l_serie_choosed_count.AutoSize = true;
            this.l_serie_choosed_count.BackColor = System.Drawing.Color.White;
            this.l_serie_choosed_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_serie_choosed_count.ForeColor = System.Drawing.Color.Blue;
            this.l_serie_choosed_count.Location = new System.Drawing.Point(379, 114);
            this.l_serie_choosed_count.Name = "l_serie_choosed_count";
            this.l_serie_choosed_count.Size = new System.Drawing.Size(223, 17);
            this.l_serie_choosed_count.TabIndex = 675;
            this.l_serie_choosed_count.Text = "** Antal serienumre angivet: # af #";
            // 
            // l_batch_no_max
            // 
            this.l_batch_no_max.AutoSize = true;
            this.l_batch_no_max.BackColor = System.Drawing.Color.White;
            this.l_batch_no_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_batch_no_max.Location = new System.Drawing.Point(6, 97);
            this.l_batch_no_max.Name = "l_batch_no_max";
            this.l_batch_no_max.Size = new System.Drawing.Size(136, 17);
            this.l_batch_no_max.TabIndex = 674;
            this.l_batch_no_max.Text = "OBS: (Max. 50 tegn)";
            // 
            // tb_batch_no
            // 
            appearance5.TextHAlignAsString = "Center";
            this.tb_batch_no.Appearance = appearance5;
            this.tb_batch_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_no.Location = new System.Drawing.Point(9, 66);
            this.tb_batch_no.MaxLength = 100;
            this.tb_batch_no.Name = "tb_batch_no";
            this.tb_batch_no.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_no.TabIndex = 672;
            this.tb_batch_no.TabStop = false;
            this.tb_batch_no.UseAppStyling = false;
            // 
            // l_choose_batch_no
            // 
            this.l_choose_batch_no.AutoSize = true;
            this.l_choose_batch_no.BackColor = System.Drawing.Color.White;
            this.l_choose_batch_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_choose_batch_no.Location = new System.Drawing.Point(6, 46);
            this.l_choose_batch_no.Name = "l_choose_batch_no";
            this.l_choose_batch_no.Size = new System.Drawing.Size(243, 17);
            this.l_choose_batch_no.TabIndex = 673;
            this.l_choose_batch_no.Text = "Tast batchnummer og tryk vælg knap";
            // 
            // l_serie_no_max
            // 
            this.l_serie_no_max.AutoSize = true;
            this.l_serie_no_max.BackColor = System.Drawing.Color.White;
            this.l_serie_no_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_serie_no_max.Location = new System.Drawing.Point(379, 97);
            this.l_serie_no_max.Name = "l_serie_no_max";
            this.l_serie_no_max.Size = new System.Drawing.Size(144, 17);
            this.l_serie_no_max.TabIndex = 671;
            this.l_serie_no_max.Text = "OBS: (Max. 100 tegn)";
            // 
            // tb_serie_no
            // 
            appearance6.TextHAlignAsString = "Center";
            this.tb_serie_no.Appearance = appearance6;
            this.tb_serie_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_serie_no.Location = new System.Drawing.Point(382, 66);
            this.tb_serie_no.MaxLength = 100;
            this.tb_serie_no.Name = "tb_serie_no";
            this.tb_serie_no.Size = new System.Drawing.Size(304, 28);
            this.tb_serie_no.TabIndex = 668;
            this.tb_serie_no.TabStop = false;
            this.tb_serie_no.UseAppStyling = false;
            // 
            // l_choose_serie_no
            // 
            this.l_choose_serie_no.AutoSize = true;
            this.l_choose_serie_no.BackColor = System.Drawing.Color.White;
            this.l_choose_serie_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_choose_serie_no.Location = new System.Drawing.Point(379, 46);
            this.l_choose_serie_no.Name = "l_choose_serie_no";
            this.l_choose_serie_no.Size = new System.Drawing.Size(239, 17);
            this.l_choose_serie_no.TabIndex = 669;
            this.l_choose_serie_no.Text = "Tast serienummer og tryk vælg knap";
            // 
            // l_batch_and_serie_no_choose_from
            // 
            this.l_batch_and_serie_no_choose_from.AutoSize = true;
            this.l_batch_and_serie_no_choose_from.BackColor = System.Drawing.Color.White;
            this.l_batch_and_serie_no_choose_from.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_batch_and_serie_no_choose_from.Location = new System.Drawing.Point(6, 12);
            this.l_batch_and_serie_no_choose_from.Name = "l_batch_and_serie_no_choose_from";
            this.l_batch_and_serie_no_choose_from.Size = new System.Drawing.Size(223, 17);
            this.l_batch_and_serie_no_choose_from.TabIndex = 665;
            this.l_batch_and_serie_no_choose_from.Text = "Disponible ( Batch- Serie- numre )";
            // 
            // panel_right
            // 
            this.panel_right.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // panel_right.ClientArea
            // 
            this.panel_right.ClientArea.Controls.Add(this.grid_serie_no_choosed_line);
            this.panel_right.ClientArea.Controls.Add(this.panal_top_choosed);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Location = new System.Drawing.Point(776, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(585, 688);
            this.panel_right.TabIndex = 599;
            // 
            // grid_serie_no_choosed_line
            // 
            this.grid_serie_no_choosed_line.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_serie_no_choosed_line.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_serie_no_choosed_line.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_serie_no_choosed_line.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_serie_no_choosed_line.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_serie_no_choosed_line.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_serie_no_choosed_line.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_serie_no_choosed_line.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.CellPadding = 0;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance8.TextHAlignAsString = "Left";
            this.grid_serie_no_choosed_line.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_serie_no_choosed_line.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_serie_no_choosed_line.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_serie_no_choosed_line.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_serie_no_choosed_line.DisplayLayout.UseFixedHeaders = true;
            this.grid_serie_no_choosed_line.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_serie_no_choosed_line.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_serie_no_choosed_line.Location = new System.Drawing.Point(0, 144);
            this.grid_serie_no_choosed_line.Name = "grid_serie_no_choosed_line";
            this.grid_serie_no_choosed_line.Size = new System.Drawing.Size(583, 542);
            this.grid_serie_no_choosed_line.TabIndex = 596;
            this.grid_serie_no_choosed_line.Text = "ultraGrid1";
            this.grid_serie_no_choosed_line.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_serie_no_choosed_line_InitializeLayout);
            this.grid_serie_no_choosed_line.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_serie_no_choosed_line_InitializeRow);
            // 
            // panal_top_choosed.ClientArea
            // 
            this.panal_top_choosed.ClientArea.Controls.Add(this.l_remove_batch_no_bu);
            this.panal_top_choosed.ClientArea.Controls.Add(this.l_remove_serie_no_bu);
            this.panal_top_choosed.ClientArea.Controls.Add(this.bu_batch_no_remove);
            this.panal_top_choosed.ClientArea.Controls.Add(this.bu_serie_no_remove);
            this.panal_top_choosed.ClientArea.Controls.Add(this.tb_batch_no_choosed);
            this.panal_top_choosed.ClientArea.Controls.Add(this.l_batch_no_choosed);
            this.panal_top_choosed.ClientArea.Controls.Add(this.l_serie_no_remove);
            this.panal_top_choosed.ClientArea.Controls.Add(this.l_batch_and_serie_no_choosed);
            this.panal_top_choosed.Dock = System.Windows.Forms.DockStyle.Top;
            this.panal_top_choosed.Location = new System.Drawing.Point(0, 0);
            this.panal_top_choosed.Name = "panal_top_choosed";
            this.panal_top_choosed.Size = new System.Drawing.Size(583, 144);
            this.panal_top_choosed.TabIndex = 598;
            // 
            // l_remove_batch_no_bu
            // 
            this.l_remove_batch_no_bu.AutoSize = true;
            this.l_remove_batch_no_bu.BackColor = System.Drawing.Color.White;
            this.l_remove_batch_no_bu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_remove_batch_no_bu.Location = new System.Drawing.Point(532, 45);
            this.l_remove_batch_no_bu.Name = "l_remove_batch_no_bu";
            this.l_remove_batch_no_bu.Size = new System.Drawing.Size(46, 17);
            this.l_remove_batch_no_bu.TabIndex = 681;
            this.l_remove_batch_no_bu.Text = "(fjern)";
            // 
            // l_remove_serie_no_bu
            // 
            this.l_remove_serie_no_bu.AutoSize = true;
            this.l_remove_serie_no_bu.BackColor = System.Drawing.Color.White;
            this.l_remove_serie_no_bu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_remove_serie_no_bu.Location = new System.Drawing.Point(24, 84);
            this.l_remove_serie_no_bu.Name = "l_remove_serie_no_bu";
            this.l_remove_serie_no_bu.Size = new System.Drawing.Size(46, 17);
            this.l_remove_serie_no_bu.TabIndex = 680;
            this.l_remove_serie_no_bu.Text = "(fjern)";
            // 
            // bu_batch_no_remove
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            this.bu_batch_no_remove.Appearance = appearance9;
            this.bu_batch_no_remove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.bu_batch_no_remove.Location = new System.Drawing.Point(535, 66);
            this.bu_batch_no_remove.Name = "bu_batch_no_remove";
            this.bu_batch_no_remove.Padding = new System.Drawing.Size(3, 0);
            this.bu_batch_no_remove.ShowOutline = false;
            this.bu_batch_no_remove.Size = new System.Drawing.Size(30, 27);
            this.bu_batch_no_remove.TabIndex = 679;
            this.bu_batch_no_remove.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_batch_no_remove.Click += new System.EventHandler(this.bu_batch_no_remove_Click);
            // 
            // bu_serie_no_remove
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.bu_serie_no_remove.Appearance = appearance10;
            this.bu_serie_no_remove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.bu_serie_no_remove.Location = new System.Drawing.Point(27, 104);
            this.bu_serie_no_remove.Name = "bu_serie_no_remove";
            this.bu_serie_no_remove.Padding = new System.Drawing.Size(3, 0);
            this.bu_serie_no_remove.ShowOutline = false;
            this.bu_serie_no_remove.Size = new System.Drawing.Size(30, 27);
            this.bu_serie_no_remove.TabIndex = 678;
            this.bu_serie_no_remove.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_serie_no_remove.Click += new System.EventHandler(this.bu_serie_no_remove_Click);
            // 
            // tb_batch_no_choosed
            // 
            appearance11.TextHAlignAsString = "Center";
            this.tb_batch_no_choosed.Appearance = appearance11;
            this.tb_batch_no_choosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_no_choosed.Location = new System.Drawing.Point(225, 66);
            this.tb_batch_no_choosed.MaxLength = 100;
            this.tb_batch_no_choosed.Name = "tb_batch_no_choosed";
            this.tb_batch_no_choosed.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_no_choosed.TabIndex = 675;
            this.tb_batch_no_choosed.TabStop = false;
            this.tb_batch_no_choosed.UseAppStyling = false;
            // 
            // l_batch_no_choosed
            // 
            this.l_batch_no_choosed.AutoSize = true;
            this.l_batch_no_choosed.BackColor = System.Drawing.Color.White;
            this.l_batch_no_choosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_batch_no_choosed.Location = new System.Drawing.Point(222, 46);
            this.l_batch_no_choosed.Name = "l_batch_no_choosed";
            this.l_batch_no_choosed.Size = new System.Drawing.Size(95, 17);
            this.l_batch_no_choosed.TabIndex = 676;
            this.l_batch_no_choosed.Text = "Batchnummer";
            // 
            // l_serie_no_remove
            // 
            this.l_serie_no_remove.AutoSize = true;
            this.l_serie_no_remove.BackColor = System.Drawing.Color.White;
            this.l_serie_no_remove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_serie_no_remove.Location = new System.Drawing.Point(63, 108);
            this.l_serie_no_remove.Name = "l_serie_no_remove";
            this.l_serie_no_remove.Size = new System.Drawing.Size(126, 17);
            this.l_serie_no_remove.TabIndex = 672;
            this.l_serie_no_remove.Text = "Fjern serienummer";
            // 
            // l_batch_and_serie_no_choosed
            // 
            this.l_batch_and_serie_no_choosed.AutoSize = true;
            this.l_batch_and_serie_no_choosed.BackColor = System.Drawing.Color.White;
            this.l_batch_and_serie_no_choosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_batch_and_serie_no_choosed.Location = new System.Drawing.Point(4, 12);
            this.l_batch_and_serie_no_choosed.Name = "l_batch_and_serie_no_choosed";
            this.l_batch_and_serie_no_choosed.Size = new System.Drawing.Size(197, 17);
            this.l_batch_and_serie_no_choosed.TabIndex = 670;
            this.l_batch_and_serie_no_choosed.Text = "Valgte ( Batch- Serie- numre )";
            // 
            // panel_bund
            // 
            this.panel_bund.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // panel_bund.ClientArea
            // 
            this.panel_bund.ClientArea.Controls.Add(this.buCancel);
            this.panel_bund.ClientArea.Controls.Add(this.buOk);
            this.panel_bund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bund.Location = new System.Drawing.Point(0, 688);
            this.panel_bund.Name = "panel_bund";
            this.panel_bund.Size = new System.Drawing.Size(1361, 83);
            this.panel_bund.TabIndex = 598;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance12.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.buCancel.Appearance = appearance12;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(683, 22);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 639;
            this.buCancel.TabStop = false;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance13.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.buOk.Appearance = appearance13;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(547, 22);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 638;
            this.buOk.TabStop = false;
            this.buOk.Text = "Godkend (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // batch_serie_no_choose_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1377, 811);
            this.Controls.Add(this.batch_serie_no_choose_form_Fill_Panel);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "batch_serie_no_choose_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg batch/serie nummer";
            this.Load += new System.EventHandler(this.batch_serie_no_choose_form_Load);
            this.Shown += new System.EventHandler(this.batch_serie_no_choose_form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.batch_serie_no_choose_form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.batch_serie_no_choose_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.batch_serie_no_choose_form_Fill_Panel.ResumeLayout(false);
            this.panel_left.ClientArea.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_no_choose_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_no_choose_from)).EndInit();
            this.panal_top_choose_from.ClientArea.ResumeLayout(false);
            this.panal_top_choose_from.ClientArea.PerformLayout();
            this.panal_top_choose_from.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_serie_no)).EndInit();
            this.panel_right.ClientArea.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_serie_no_choosed_line)).EndInit();
            this.panal_top_choosed.ClientArea.ResumeLayout(false);
            this.panal_top_choosed.ClientArea.PerformLayout();
            this.panal_top_choosed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no_choosed)).EndInit();
            this.panel_bund.ClientArea.ResumeLayout(false);
            this.panel_bund.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
