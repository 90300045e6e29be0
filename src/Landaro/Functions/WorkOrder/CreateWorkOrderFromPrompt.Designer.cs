namespace Landaro.Functions.WorkOrder
{
    partial class CreateWorkOrderFromPrompt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateWorkOrderFromPrompt));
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
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ProjWorkorderPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gbOpgaveInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_SalesPerson = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label36 = new System.Windows.Forms.Label();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.Lv_employees = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label104 = new System.Windows.Forms.Label();
            this.Tbx_wo_description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.label72 = new System.Windows.Forms.Label();
            this.tbOpgLoesning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.LblDimension = new System.Windows.Forms.Label();
            this.Cb_planned_end_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.Cb_planned_start_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label100 = new System.Windows.Forms.Label();
            this.tbKundeRef_fp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Cb_departments = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblDepartments = new System.Windows.Forms.Label();
            this.Cb_planned_end_time = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.Cb_planned_start_time = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.checkbox_is_fixed_price = new System.Windows.Forms.CheckBox();
            this.tbx_opg_title = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label65 = new System.Windows.Forms.Label();
            this.tbAlfa5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label63 = new System.Windows.Forms.Label();
            this.tbAlfa4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label64 = new System.Windows.Forms.Label();
            this.tbAlfa3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label62 = new System.Windows.Forms.Label();
            this.tbAlfa2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label61 = new System.Windows.Forms.Label();
            this.checkbox_sync_to_mobil = new System.Windows.Forms.CheckBox();
            this.cbBilagsDato_info = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label56 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.Cb_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lOpgaveOgKunde = new System.Windows.Forms.Label();
            this.tbOpgInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label31 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.Cb_responsible = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label21 = new System.Windows.Forms.Label();
            this.cbOprettetDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label20 = new System.Windows.Forms.Label();
            this.Cb_wo_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.ProjWorkorderPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.ProjWorkorderPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOpgaveInfo)).BeginInit();
            this.gbOpgaveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lv_employees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_wo_description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef_fp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_departments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_opg_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato_info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_responsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOprettetDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_wo_status)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1055, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 357);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1055, 8);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 325);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1047, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 325);
            // 
            // ProjWorkorderPrompt_Fill_Panel
            // 
            // 
            // ProjWorkorderPrompt_Fill_Panel.ClientArea
            // 
            this.ProjWorkorderPrompt_Fill_Panel.ClientArea.Controls.Add(this.gbOpgaveInfo);
            this.ProjWorkorderPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProjWorkorderPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjWorkorderPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.ProjWorkorderPrompt_Fill_Panel.Name = "ProjWorkorderPrompt_Fill_Panel";
            this.ProjWorkorderPrompt_Fill_Panel.Size = new System.Drawing.Size(1039, 325);
            this.ProjWorkorderPrompt_Fill_Panel.TabIndex = 8;
            // 
            // gbOpgaveInfo
            // 
            this.gbOpgaveInfo.Controls.Add(this.cb_SalesPerson);
            this.gbOpgaveInfo.Controls.Add(this.label36);
            this.gbOpgaveInfo.Controls.Add(this.buOk);
            this.gbOpgaveInfo.Controls.Add(this.Lv_employees);
            this.gbOpgaveInfo.Controls.Add(this.label104);
            this.gbOpgaveInfo.Controls.Add(this.Tbx_wo_description);
            this.gbOpgaveInfo.Controls.Add(this.ultraLabel3);
            this.gbOpgaveInfo.Controls.Add(this.label72);
            this.gbOpgaveInfo.Controls.Add(this.tbOpgLoesning);
            this.gbOpgaveInfo.Controls.Add(this.CbDimension);
            this.gbOpgaveInfo.Controls.Add(this.LblDimension);
            this.gbOpgaveInfo.Controls.Add(this.Cb_planned_end_date);
            this.gbOpgaveInfo.Controls.Add(this.Cb_planned_start_date);
            this.gbOpgaveInfo.Controls.Add(this.ultraLabel2);
            this.gbOpgaveInfo.Controls.Add(this.ultraLabel1);
            this.gbOpgaveInfo.Controls.Add(this.label100);
            this.gbOpgaveInfo.Controls.Add(this.tbKundeRef_fp);
            this.gbOpgaveInfo.Controls.Add(this.Cb_departments);
            this.gbOpgaveInfo.Controls.Add(this.lblDepartments);
            this.gbOpgaveInfo.Controls.Add(this.Cb_planned_end_time);
            this.gbOpgaveInfo.Controls.Add(this.Cb_planned_start_time);
            this.gbOpgaveInfo.Controls.Add(this.checkbox_is_fixed_price);
            this.gbOpgaveInfo.Controls.Add(this.tbx_opg_title);
            this.gbOpgaveInfo.Controls.Add(this.label65);
            this.gbOpgaveInfo.Controls.Add(this.tbAlfa5);
            this.gbOpgaveInfo.Controls.Add(this.label63);
            this.gbOpgaveInfo.Controls.Add(this.tbAlfa4);
            this.gbOpgaveInfo.Controls.Add(this.label64);
            this.gbOpgaveInfo.Controls.Add(this.tbAlfa3);
            this.gbOpgaveInfo.Controls.Add(this.label62);
            this.gbOpgaveInfo.Controls.Add(this.tbAlfa2);
            this.gbOpgaveInfo.Controls.Add(this.label61);
            this.gbOpgaveInfo.Controls.Add(this.checkbox_sync_to_mobil);
            this.gbOpgaveInfo.Controls.Add(this.cbBilagsDato_info);
            this.gbOpgaveInfo.Controls.Add(this.label56);
            this.gbOpgaveInfo.Controls.Add(this.label50);
            this.gbOpgaveInfo.Controls.Add(this.Cb_type);
            this.gbOpgaveInfo.Controls.Add(this.lOpgaveOgKunde);
            this.gbOpgaveInfo.Controls.Add(this.tbOpgInternTxt);
            this.gbOpgaveInfo.Controls.Add(this.label31);
            this.gbOpgaveInfo.Controls.Add(this.label24);
            this.gbOpgaveInfo.Controls.Add(this.label22);
            this.gbOpgaveInfo.Controls.Add(this.Cb_responsible);
            this.gbOpgaveInfo.Controls.Add(this.label21);
            this.gbOpgaveInfo.Controls.Add(this.cbOprettetDato);
            this.gbOpgaveInfo.Controls.Add(this.label20);
            this.gbOpgaveInfo.Controls.Add(this.Cb_wo_status);
            this.gbOpgaveInfo.Controls.Add(this.label18);
            this.gbOpgaveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOpgaveInfo.Location = new System.Drawing.Point(0, 0);
            this.gbOpgaveInfo.Name = "gbOpgaveInfo";
            this.gbOpgaveInfo.Size = new System.Drawing.Size(1039, 325);
            this.gbOpgaveInfo.TabIndex = 684;
            // 
            // cb_SalesPerson
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_SalesPerson.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance2;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance12;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Location = new System.Drawing.Point(69, 173);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(113, 22);
            this.cb_SalesPerson.TabIndex = 5025;
            this.cb_SalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_SalesPerson_InitializeLayout);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 177);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 13);
            this.label36.TabIndex = 5026;
            this.label36.Text = "Sælger";
            // 
            // buOk
            // 
            appearance14.Image = resources.GetObject("appearance14.Image");
            this.buOk.Appearance = appearance14;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(926, 274);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 5022;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // Lv_employees
            // 
            this.Lv_employees.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.Lv_employees.Location = new System.Drawing.Point(731, 164);
            appearance15.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            this.Lv_employees.MainColumn.ItemAppearance = appearance15;
            this.Lv_employees.Name = "Lv_employees";
            this.Lv_employees.Size = new System.Drawing.Size(296, 100);
            this.Lv_employees.TabIndex = 190;
            this.Lv_employees.Text = "Medarbejder";
            this.Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.Lv_employees.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_employees.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_employees.ViewSettingsList.MultiColumn = false;
            this.Lv_employees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
            this.Lv_employees.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.Lv_employees_MouseEnterElement);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(424, 23);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(61, 13);
            this.label104.TabIndex = 5021;
            this.label104.Text = "Beskrivelse";
            // 
            // Tbx_wo_description
            // 
            this.Tbx_wo_description.AcceptsReturn = true;
            this.Tbx_wo_description.AccessibleDescription = "";
            this.Tbx_wo_description.AccessibleName = "";
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance16.TextHAlignAsString = "Left";
            this.Tbx_wo_description.Appearance = appearance16;
            this.Tbx_wo_description.BackColor = System.Drawing.Color.White;
            this.Tbx_wo_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tbx_wo_description.Location = new System.Drawing.Point(421, 38);
            this.Tbx_wo_description.Multiline = true;
            this.Tbx_wo_description.Name = "Tbx_wo_description";
            this.Tbx_wo_description.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.Tbx_wo_description.ShowOverflowIndicator = true;
            this.Tbx_wo_description.Size = new System.Drawing.Size(296, 100);
            this.Tbx_wo_description.TabIndex = 160;
            this.Tbx_wo_description.UseAppStyling = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(912, 23);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel3.TabIndex = 5020;
            this.ultraLabel3.Text = "Ctrl+F for faste tekster";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(734, 23);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(44, 13);
            this.label72.TabIndex = 5019;
            this.label72.Text = "Løsning";
            // 
            // tbOpgLoesning
            // 
            this.tbOpgLoesning.AcceptsReturn = true;
            this.tbOpgLoesning.AccessibleDescription = "";
            this.tbOpgLoesning.AccessibleName = "";
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Green;
            appearance17.TextHAlignAsString = "Left";
            this.tbOpgLoesning.Appearance = appearance17;
            this.tbOpgLoesning.BackColor = System.Drawing.Color.White;
            this.tbOpgLoesning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgLoesning.Location = new System.Drawing.Point(730, 38);
            this.tbOpgLoesning.Multiline = true;
            this.tbOpgLoesning.Name = "tbOpgLoesning";
            this.tbOpgLoesning.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgLoesning.ShowOverflowIndicator = true;
            this.tbOpgLoesning.Size = new System.Drawing.Size(296, 100);
            this.tbOpgLoesning.TabIndex = 180;
            this.tbOpgLoesning.UseAppStyling = false;
            // 
            // CbDimension
            // 
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbDimension.DisplayLayout.Appearance = appearance18;
            this.CbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.CbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.CbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.CbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.CbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbDimension.DisplayLayout.Override.CellAppearance = appearance25;
            this.CbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.CbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance27.TextHAlignAsString = "Left";
            this.CbDimension.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.CbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.CbDimension.DisplayLayout.Override.RowAppearance = appearance28;
            this.CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.CbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbDimension.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbDimension.Location = new System.Drawing.Point(69, 148);
            this.CbDimension.Name = "CbDimension";
            this.CbDimension.ReadOnly = true;
            this.CbDimension.Size = new System.Drawing.Size(113, 22);
            this.CbDimension.TabIndex = 60;
            this.CbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbDimension_InitializeLayout);
            // 
            // LblDimension
            // 
            this.LblDimension.AutoSize = true;
            this.LblDimension.Location = new System.Drawing.Point(6, 151);
            this.LblDimension.Name = "LblDimension";
            this.LblDimension.Size = new System.Drawing.Size(56, 13);
            this.LblDimension.TabIndex = 5018;
            this.LblDimension.Text = "Dimension";
            // 
            // Cb_planned_end_date
            // 
            this.Cb_planned_end_date.DateTime = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_planned_end_date.Location = new System.Drawing.Point(262, 74);
            this.Cb_planned_end_date.Name = "Cb_planned_end_date";
            this.Cb_planned_end_date.Size = new System.Drawing.Size(88, 21);
            this.Cb_planned_end_date.TabIndex = 80;
            this.Cb_planned_end_date.Value = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // Cb_planned_start_date
            // 
            this.Cb_planned_start_date.DateTime = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            this.Cb_planned_start_date.Location = new System.Drawing.Point(262, 48);
            this.Cb_planned_start_date.Name = "Cb_planned_start_date";
            this.Cb_planned_start_date.Size = new System.Drawing.Size(88, 21);
            this.Cb_planned_start_date.TabIndex = 70;
            this.Cb_planned_start_date.Value = new System.DateTime(2019, 11, 28, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(603, 149);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel2.TabIndex = 1036;
            this.ultraLabel2.Text = "Ctrl+F for faste tekster";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(602, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel1.TabIndex = 1035;
            this.ultraLabel1.Text = "Ctrl+F for faste tekster";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(188, 151);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(53, 13);
            this.label100.TabIndex = 1034;
            this.label100.Text = "Kunderef.";
            // 
            // tbKundeRef_fp
            // 
            this.tbKundeRef_fp.AccessibleDescription = "";
            this.tbKundeRef_fp.AccessibleName = "";
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance30.ForeColorDisabled = System.Drawing.Color.Black;
            appearance30.TextHAlignAsString = "Center";
            this.tbKundeRef_fp.Appearance = appearance30;
            this.tbKundeRef_fp.Enabled = false;
            this.tbKundeRef_fp.Location = new System.Drawing.Point(262, 147);
            this.tbKundeRef_fp.Name = "tbKundeRef_fp";
            this.tbKundeRef_fp.ReadOnly = true;
            this.tbKundeRef_fp.Size = new System.Drawing.Size(149, 21);
            this.tbKundeRef_fp.TabIndex = 110;
            // 
            // Cb_departments
            // 
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_departments.DisplayLayout.Appearance = appearance31;
            this.Cb_departments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_departments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.GroupByBox.Appearance = appearance32;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_departments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance33;
            this.Cb_departments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance34.BackColor2 = System.Drawing.SystemColors.Control;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_departments.DisplayLayout.GroupByBox.PromptAppearance = appearance34;
            this.Cb_departments.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_departments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_departments.DisplayLayout.Override.ActiveCellAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_departments.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.Cb_departments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_departments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_departments.DisplayLayout.Override.CellAppearance = appearance38;
            this.Cb_departments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Cb_departments.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_departments.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance40.TextHAlignAsString = "Left";
            this.Cb_departments.DisplayLayout.Override.HeaderAppearance = appearance40;
            this.Cb_departments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_departments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            this.Cb_departments.DisplayLayout.Override.RowAppearance = appearance41;
            this.Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_departments.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
            this.Cb_departments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Cb_departments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Cb_departments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Cb_departments.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.Cb_departments.Location = new System.Drawing.Point(69, 123);
            this.Cb_departments.Name = "Cb_departments";
            this.Cb_departments.ReadOnly = true;
            this.Cb_departments.Size = new System.Drawing.Size(113, 22);
            this.Cb_departments.TabIndex = 50;
            this.Cb_departments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_departments_InitializeLayout);
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(6, 128);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(45, 13);
            this.lblDepartments.TabIndex = 1031;
            this.lblDepartments.Text = "Afdeling";
            // 
            // Cb_planned_end_time
            // 
            this.Cb_planned_end_time.DateTime = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            this.Cb_planned_end_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Cb_planned_end_time.Location = new System.Drawing.Point(356, 74);
            this.Cb_planned_end_time.MaskInput = "{LOC}hh:mm";
            this.Cb_planned_end_time.Name = "Cb_planned_end_time";
            this.Cb_planned_end_time.ReadOnly = true;
            this.Cb_planned_end_time.Size = new System.Drawing.Size(55, 21);
            this.Cb_planned_end_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Minutes = 15;
            this.Cb_planned_end_time.SpinIncrement = dateTimeIncrement1;
            this.Cb_planned_end_time.TabIndex = 85;
            this.Cb_planned_end_time.Value = new System.DateTime(2017, 4, 9, 16, 0, 0, 0);
            // 
            // Cb_planned_start_time
            // 
            this.Cb_planned_start_time.DateTime = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            this.Cb_planned_start_time.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.Cb_planned_start_time.Location = new System.Drawing.Point(356, 48);
            this.Cb_planned_start_time.MaskInput = "{LOC}hh:mm";
            this.Cb_planned_start_time.Name = "Cb_planned_start_time";
            this.Cb_planned_start_time.ReadOnly = true;
            this.Cb_planned_start_time.Size = new System.Drawing.Size(55, 21);
            this.Cb_planned_start_time.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.Cb_planned_start_time.SpinIncrement = dateTimeIncrement2;
            this.Cb_planned_start_time.TabIndex = 75;
            this.Cb_planned_start_time.Value = new System.DateTime(2017, 4, 9, 8, 0, 0, 0);
            // 
            // checkbox_is_fixed_price
            // 
            this.checkbox_is_fixed_price.AutoSize = true;
            this.checkbox_is_fixed_price.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_is_fixed_price.Location = new System.Drawing.Point(422, 274);
            this.checkbox_is_fixed_price.Name = "checkbox_is_fixed_price";
            this.checkbox_is_fixed_price.Size = new System.Drawing.Size(123, 17);
            this.checkbox_is_fixed_price.TabIndex = 200;
            this.checkbox_is_fixed_price.Text = "Fastpris arbejdsordre";
            this.checkbox_is_fixed_price.UseVisualStyleBackColor = true;
            // 
            // tbx_opg_title
            // 
            this.tbx_opg_title.Enabled = false;
            this.tbx_opg_title.Location = new System.Drawing.Point(69, 23);
            this.tbx_opg_title.Name = "tbx_opg_title";
            this.tbx_opg_title.ReadOnly = true;
            this.tbx_opg_title.Size = new System.Drawing.Size(342, 21);
            this.tbx_opg_title.TabIndex = 10;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 27);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(27, 13);
            this.label65.TabIndex = 1021;
            this.label65.Text = "Titel";
            // 
            // tbAlfa5
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa5.Appearance = appearance43;
            this.tbAlfa5.BackColor = System.Drawing.Color.White;
            this.tbAlfa5.Enabled = false;
            this.tbAlfa5.Location = new System.Drawing.Point(69, 270);
            this.tbAlfa5.MaxLength = 40;
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAlfa5.ReadOnly = true;
            this.tbAlfa5.Size = new System.Drawing.Size(342, 21);
            this.tbAlfa5.TabIndex = 150;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 274);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(46, 13);
            this.label63.TabIndex = 1019;
            this.label63.Text = "Tekst(4)";
            // 
            // tbAlfa4
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa4.Appearance = appearance44;
            this.tbAlfa4.BackColor = System.Drawing.Color.White;
            this.tbAlfa4.Enabled = false;
            this.tbAlfa4.Location = new System.Drawing.Point(69, 246);
            this.tbAlfa4.MaxLength = 40;
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa4.ReadOnly = true;
            this.tbAlfa4.Size = new System.Drawing.Size(342, 21);
            this.tbAlfa4.TabIndex = 140;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 250);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(46, 13);
            this.label64.TabIndex = 1017;
            this.label64.Text = "Tekst(3)";
            // 
            // tbAlfa3
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa3.Appearance = appearance45;
            this.tbAlfa3.BackColor = System.Drawing.Color.White;
            this.tbAlfa3.Enabled = false;
            this.tbAlfa3.Location = new System.Drawing.Point(69, 222);
            this.tbAlfa3.MaxLength = 40;
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa3.ReadOnly = true;
            this.tbAlfa3.Size = new System.Drawing.Size(342, 21);
            this.tbAlfa3.TabIndex = 130;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 226);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(46, 13);
            this.label62.TabIndex = 1015;
            this.label62.Text = "Tekst(2)";
            // 
            // tbAlfa2
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.BackColorDisabled = System.Drawing.Color.White;
            this.tbAlfa2.Appearance = appearance46;
            this.tbAlfa2.BackColor = System.Drawing.Color.White;
            this.tbAlfa2.Enabled = false;
            this.tbAlfa2.Location = new System.Drawing.Point(69, 198);
            this.tbAlfa2.MaxLength = 40;
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa2.ReadOnly = true;
            this.tbAlfa2.Size = new System.Drawing.Size(342, 21);
            this.tbAlfa2.TabIndex = 120;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 202);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(46, 13);
            this.label61.TabIndex = 1013;
            this.label61.Text = "Tekst(1)";
            // 
            // checkbox_sync_to_mobil
            // 
            this.checkbox_sync_to_mobil.AutoSize = true;
            this.checkbox_sync_to_mobil.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_sync_to_mobil.Location = new System.Drawing.Point(575, 274);
            this.checkbox_sync_to_mobil.Name = "checkbox_sync_to_mobil";
            this.checkbox_sync_to_mobil.Size = new System.Drawing.Size(142, 17);
            this.checkbox_sync_to_mobil.TabIndex = 230;
            this.checkbox_sync_to_mobil.Text = "Mobil app synkronisering";
            this.checkbox_sync_to_mobil.UseVisualStyleBackColor = true;
            // 
            // cbBilagsDato_info
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.BackColorDisabled = System.Drawing.Color.White;
            appearance47.ForeColorDisabled = System.Drawing.Color.Black;
            appearance47.TextHAlignAsString = "Center";
            this.cbBilagsDato_info.Appearance = appearance47;
            this.cbBilagsDato_info.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato_info.Location = new System.Drawing.Point(262, 99);
            this.cbBilagsDato_info.Name = "cbBilagsDato_info";
            this.cbBilagsDato_info.NonAutoSizeHeight = 21;
            this.cbBilagsDato_info.ReadOnly = true;
            this.cbBilagsDato_info.Size = new System.Drawing.Size(88, 21);
            this.cbBilagsDato_info.TabIndex = 90;
            this.cbBilagsDato_info.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(188, 102);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(56, 13);
            this.label56.TabIndex = 621;
            this.label56.Text = "Bilagsdato";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 102);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(31, 13);
            this.label50.TabIndex = 619;
            this.label50.Text = "Type";
            // 
            // Cb_type
            // 
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_type.DisplayLayout.Appearance = appearance48;
            this.Cb_type.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_type.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_type.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.Cb_type.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_type.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.Cb_type.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_type.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_type.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_type.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.Cb_type.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_type.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_type.DisplayLayout.Override.CellAppearance = appearance55;
            this.Cb_type.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Cb_type.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_type.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.Cb_type.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.Cb_type.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_type.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.Cb_type.DisplayLayout.Override.RowAppearance = appearance58;
            this.Cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_type.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            this.Cb_type.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Cb_type.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Cb_type.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Cb_type.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.Cb_type.Location = new System.Drawing.Point(69, 98);
            this.Cb_type.Name = "Cb_type";
            this.Cb_type.ReadOnly = true;
            this.Cb_type.Size = new System.Drawing.Size(113, 22);
            this.Cb_type.TabIndex = 40;
            this.Cb_type.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_type_InitializeLayout);
            this.Cb_type.AfterCloseUp += new System.EventHandler(this.Cb_type_AfterCloseUp);
            // 
            // lOpgaveOgKunde
            // 
            this.lOpgaveOgKunde.AutoSize = true;
            this.lOpgaveOgKunde.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOpgaveOgKunde.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lOpgaveOgKunde.Location = new System.Drawing.Point(6, 4);
            this.lOpgaveOgKunde.Name = "lOpgaveOgKunde";
            this.lOpgaveOgKunde.Size = new System.Drawing.Size(161, 13);
            this.lOpgaveOgKunde.TabIndex = 616;
            this.lOpgaveOgKunde.Text = "OPGAVE NUMMER OG KUNDE ";
            this.lOpgaveOgKunde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbOpgInternTxt
            // 
            this.tbOpgInternTxt.AcceptsReturn = true;
            this.tbOpgInternTxt.AccessibleDescription = "";
            this.tbOpgInternTxt.AccessibleName = "";
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.ForeColor = System.Drawing.Color.Red;
            appearance60.TextHAlignAsString = "Left";
            this.tbOpgInternTxt.Appearance = appearance60;
            this.tbOpgInternTxt.BackColor = System.Drawing.Color.White;
            this.tbOpgInternTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOpgInternTxt.Location = new System.Drawing.Point(422, 164);
            this.tbOpgInternTxt.Multiline = true;
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgInternTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOpgInternTxt.ShowOverflowIndicator = true;
            this.tbOpgInternTxt.Size = new System.Drawing.Size(296, 100);
            this.tbOpgInternTxt.TabIndex = 170;
            this.tbOpgInternTxt.UseAppStyling = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(188, 77);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 13);
            this.label31.TabIndex = 613;
            this.label31.Text = "Planlagt slut";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(188, 51);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 13);
            this.label24.TabIndex = 611;
            this.label24.Text = "Planlagt start";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.TabIndex = 610;
            this.label22.Text = "Ansvarlig";
            // 
            // Cb_responsible
            // 
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_responsible.DisplayLayout.Appearance = appearance61;
            this.Cb_responsible.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_responsible.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_responsible.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.Cb_responsible.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_responsible.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.Cb_responsible.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_responsible.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_responsible.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_responsible.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.Cb_responsible.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_responsible.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.Cb_responsible.DisplayLayout.Override.CellAppearance = appearance68;
            this.Cb_responsible.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Cb_responsible.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.Cb_responsible.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.Cb_responsible.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Cb_responsible.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.Cb_responsible.DisplayLayout.Override.RowAppearance = appearance71;
            this.Cb_responsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Cb_responsible.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.Cb_responsible.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Cb_responsible.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Cb_responsible.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Cb_responsible.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.Cb_responsible.Location = new System.Drawing.Point(69, 73);
            this.Cb_responsible.Name = "Cb_responsible";
            this.Cb_responsible.ReadOnly = true;
            this.Cb_responsible.Size = new System.Drawing.Size(113, 22);
            this.Cb_responsible.TabIndex = 30;
            this.Cb_responsible.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_responsible_InitializeLayout);
            this.Cb_responsible.ValueChanged += new System.EventHandler(this.Cb_responsible_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(425, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 13);
            this.label21.TabIndex = 578;
            this.label21.Text = "Intern tekst";
            // 
            // cbOprettetDato
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.ForeColorDisabled = System.Drawing.Color.Black;
            appearance73.TextHAlignAsString = "Center";
            this.cbOprettetDato.Appearance = appearance73;
            this.cbOprettetDato.BackColor = System.Drawing.Color.White;
            this.cbOprettetDato.Location = new System.Drawing.Point(262, 123);
            this.cbOprettetDato.Name = "cbOprettetDato";
            this.cbOprettetDato.NonAutoSizeHeight = 21;
            this.cbOprettetDato.ReadOnly = true;
            this.cbOprettetDato.Size = new System.Drawing.Size(88, 21);
            this.cbOprettetDato.TabIndex = 100;
            this.cbOprettetDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(188, 126);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 13);
            this.label20.TabIndex = 574;
            this.label20.Text = "Oprettet dato";
            // 
            // Cb_wo_status
            // 
            this.Cb_wo_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.Cb_wo_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cb_wo_status.LimitToList = true;
            this.Cb_wo_status.Location = new System.Drawing.Point(69, 48);
            this.Cb_wo_status.Name = "Cb_wo_status";
            this.Cb_wo_status.ReadOnly = true;
            this.Cb_wo_status.Size = new System.Drawing.Size(113, 21);
            this.Cb_wo_status.SyncWithCurrencyManager = true;
            this.Cb_wo_status.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 566;
            this.label18.Text = "Status";
            // 
            // CreateWorkOrderFromPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1055, 365);
            this.cbAnsvarlig = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbAnsvarlig.Name = "cbAnsvarlig";
            this.Controls.Add(this.cbAnsvarlig);
            this.cbOpgaveType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbOpgaveType.Name = "cbOpgaveType";
            this.Controls.Add(this.cbOpgaveType);
            this.cbOpgaveStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbOpgaveStatus.Name = "cbOpgaveStatus";
            this.Controls.Add(this.cbOpgaveStatus);
            this.cbDebitor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbDebitor.Name = "cbDebitor";
            this.Controls.Add(this.cbDebitor);
            this.tbProjBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbProjBeskrivelse.Name = "tbProjBeskrivelse";
            this.Controls.Add(this.tbProjBeskrivelse);
            this.Controls.Add(this.ProjWorkorderPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateWorkOrderFromPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opret arbejdsordre";
            this.Load += new System.EventHandler(this.CreateWorkOrderFromPrompt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateWorkOrderFromPrompt_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ProjWorkorderPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ProjWorkorderPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbOpgaveInfo)).EndInit();
            this.gbOpgaveInfo.ResumeLayout(false);
            this.gbOpgaveInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lv_employees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_wo_description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgLoesning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef_fp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_departments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_end_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_planned_start_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_opg_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato_info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInternTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_responsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOprettetDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_wo_status)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel ProjWorkorderPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox gbOpgaveInfo;
        private Infragistics.Win.UltraWinListView.UltraListView Lv_employees;
        private System.Windows.Forms.Label label104;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.Label label72;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgLoesning;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbDimension;
        private System.Windows.Forms.Label LblDimension;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Cb_planned_end_date;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Cb_planned_start_date;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label100;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef_fp;
        private Infragistics.Win.UltraWinGrid.UltraCombo Cb_departments;
        private System.Windows.Forms.Label lblDepartments;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Cb_planned_end_time;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Cb_planned_start_time;
        private System.Windows.Forms.CheckBox checkbox_is_fixed_price;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_opg_title;
        private System.Windows.Forms.Label label65;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa5;
        private System.Windows.Forms.Label label63;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa4;
        private System.Windows.Forms.Label label64;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa3;
        private System.Windows.Forms.Label label62;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa2;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox checkbox_sync_to_mobil;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato_info;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lOpgaveOgKunde;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOpgInternTxt;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbOprettetDato;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        public Infragistics.Win.UltraWinGrid.UltraCombo Cb_responsible;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor Cb_wo_status;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_wo_description;
        public Infragistics.Win.UltraWinGrid.UltraCombo Cb_type;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_SalesPerson;
        private System.Windows.Forms.Label label36;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbAnsvarlig;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbOpgaveType;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbOpgaveStatus;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbDebitor;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbProjBeskrivelse;
        public System.Data.DataTable _dtDebitor;
    }
}
