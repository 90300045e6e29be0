namespace Landaro.Shared_forms
{
  partial class Work_hour_change_data
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Work_hour_change_data));
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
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
      Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
      this.pBund = new Infragistics.Win.Misc.UltraPanel();
      this.BtnCopy = new Infragistics.Win.Misc.UltraButton();
      this.buCancel = new Infragistics.Win.Misc.UltraButton();
      this.buOk = new Infragistics.Win.Misc.UltraButton();
      this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
      this.TbxEndTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.TbxStartTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.TbxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.lbl_work_order = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.CbxEmployees = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.CbxWorkOrders = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.LvWoEmployees = new Infragistics.Win.UltraWinListView.UltraListView();
      this.TbxInternalNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label2 = new System.Windows.Forms.Label();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.label1 = new System.Windows.Forms.Label();
      this.TbxLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.LblDocFolderPath = new System.Windows.Forms.Label();
      this.TbxSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.CbxInternalType = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.TbxDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.RdoAppointmentType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.CbxAllDayEvent = new System.Windows.Forms.CheckBox();
      this.Cb_wo_status = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.label104 = new System.Windows.Forms.Label();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.pBund.ClientArea.SuspendLayout();
      this.pBund.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxEndTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxStartTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxEmployees)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxWorkOrders)).BeginInit();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.LvWoEmployees)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxInternalNote)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxLocation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxSubject)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxInternalType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxDescription)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RdoAppointmentType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Cb_wo_status)).BeginInit();
      this.SuspendLayout();
      // 
      // pBund
      // 
      this.pBund.ClientArea.Controls.Add(this.BtnCopy);
      this.pBund.ClientArea.Controls.Add(this.buCancel);
      this.pBund.ClientArea.Controls.Add(this.buOk);
      this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pBund.Location = new System.Drawing.Point(8, 473);
      this.pBund.Name = "pBund";
      this.pBund.Size = new System.Drawing.Size(745, 66);
      this.pBund.TabIndex = 1;
      // 
      // BtnCopy
      // 
      this.BtnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.BtnCopy.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCopy.Location = new System.Drawing.Point(624, 14);
      this.BtnCopy.Name = "BtnCopy";
      this.BtnCopy.Padding = new System.Drawing.Size(3, 0);
      this.BtnCopy.ShowOutline = false;
      this.BtnCopy.Size = new System.Drawing.Size(100, 40);
      this.BtnCopy.TabIndex = 1011;
      this.BtnCopy.Text = "Kopi af aftalen";
      this.BtnCopy.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
      // 
      // buCancel
      // 
      this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      appearance1.Image = resources.GetObject("appearance1.Image");
      this.buCancel.Appearance = appearance1;
      this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buCancel.Location = new System.Drawing.Point(374, 14);
      this.buCancel.Name = "buCancel";
      this.buCancel.Padding = new System.Drawing.Size(3, 0);
      this.buCancel.ShowOutline = false;
      this.buCancel.Size = new System.Drawing.Size(100, 40);
      this.buCancel.TabIndex = 1010;
      this.buCancel.Text = "Fortryd (F7)";
      this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
      // 
      // buOk
      // 
      this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      appearance2.Image = resources.GetObject("appearance2.Image");
      this.buOk.Appearance = appearance2;
      this.buOk.Location = new System.Drawing.Point(268, 14);
      this.buOk.Name = "buOk";
      this.buOk.Padding = new System.Drawing.Size(3, 0);
      this.buOk.ShowOutline = false;
      this.buOk.Size = new System.Drawing.Size(100, 40);
      this.buOk.TabIndex = 1000;
      this.buOk.Text = "Ok (F6)";
      this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.buOk.Click += new System.EventHandler(this.buOk_Click);
      // 
      // ultraFormManager1
      // 
      this.ultraFormManager1.Form = this;
      // 
      // _Work_hour_change_data_UltraFormManager_Dock_Area_Left
      // 
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Left";
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 507);
      // 
      // _Work_hour_change_data_UltraFormManager_Dock_Area_Right
      // 
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(753, 32);
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Right";
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 507);
      // 
      // _Work_hour_change_data_UltraFormManager_Dock_Area_Top
      // 
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Top";
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(761, 32);
      // 
      // _Work_hour_change_data_UltraFormManager_Dock_Area_Bottom
      // 
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 539);
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Name = "_Work_hour_change_data_UltraFormManager_Dock_Area_Bottom";
      this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(761, 8);
      // 
      // TbxEndTime
      // 
      appearance3.BackColor = System.Drawing.Color.White;
      this.TbxEndTime.Appearance = appearance3;
      this.TbxEndTime.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxEndTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.TbxEndTime.Location = new System.Drawing.Point(137, 100);
      this.TbxEndTime.MaskInput = "{LOC}hh:mm";
      this.TbxEndTime.Name = "TbxEndTime";
      this.TbxEndTime.NullText = "00:00";
      this.TbxEndTime.Size = new System.Drawing.Size(88, 21);
      this.TbxEndTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement1.Minutes = 15;
      this.TbxEndTime.SpinIncrement = dateTimeIncrement1;
      this.TbxEndTime.TabIndex = 50;
      this.TbxEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.TbxEndTime.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxEndTime.ValueChanged += new System.EventHandler(this.TbxEndTime_ValueChanged);
      this.TbxEndTime.Enter += new System.EventHandler(this.TbxEndTime_Enter);
      this.TbxEndTime.Validating += new System.ComponentModel.CancelEventHandler(this.TbxDate_Validating);
      // 
      // TbxStartTime
      // 
      appearance4.BackColor = System.Drawing.Color.White;
      this.TbxStartTime.Appearance = appearance4;
      this.TbxStartTime.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxStartTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
      this.TbxStartTime.Location = new System.Drawing.Point(137, 72);
      this.TbxStartTime.MaskInput = "{LOC}hh:mm";
      this.TbxStartTime.Name = "TbxStartTime";
      this.TbxStartTime.NullText = "00:00";
      this.TbxStartTime.Size = new System.Drawing.Size(88, 21);
      this.TbxStartTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      dateTimeIncrement2.Minutes = 15;
      this.TbxStartTime.SpinIncrement = dateTimeIncrement2;
      this.TbxStartTime.TabIndex = 40;
      this.TbxStartTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
      this.TbxStartTime.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxStartTime.ValueChanged += new System.EventHandler(this.TbxStartTime_ValueChanged);
      this.TbxStartTime.Enter += new System.EventHandler(this.TbxStartTime_Enter);
      this.TbxStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.TbxDate_Validating);
      // 
      // TbxDate
      // 
      appearance5.BackColor = System.Drawing.Color.White;
      this.TbxDate.Appearance = appearance5;
      this.TbxDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
      this.TbxDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxDate.Location = new System.Drawing.Point(137, 44);
      this.TbxDate.MaskInput = "{date}";
      this.TbxDate.Name = "TbxDate";
      this.TbxDate.NullText = "00-00-0000";
      this.TbxDate.Size = new System.Drawing.Size(88, 21);
      dateTimeIncrement3.Days = 1;
      this.TbxDate.SpinIncrement = dateTimeIncrement3;
      this.TbxDate.TabIndex = 20;
      this.TbxDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
      this.TbxDate.ValueChanged += new System.EventHandler(this.TbxDate_ValueChanged);
      this.TbxDate.AfterCloseUp += new System.EventHandler(this.TbxDate_AfterCloseUp);
      this.TbxDate.Validating += new System.ComponentModel.CancelEventHandler(this.TbxDate_Validating);
      // 
      // lbl_work_order
      // 
      appearance6.TextVAlignAsString = "Middle";
      this.lbl_work_order.Appearance = appearance6;
      this.lbl_work_order.AutoSize = true;
      this.lbl_work_order.Location = new System.Drawing.Point(381, 100);
      this.lbl_work_order.Name = "lbl_work_order";
      this.lbl_work_order.Size = new System.Drawing.Size(120, 14);
      this.lbl_work_order.TabIndex = 1000;
      this.lbl_work_order.Text = "Arbejdsordre (F5=Søg)";
      // 
      // ultraLabel2
      // 
      appearance7.TextVAlignAsString = "Middle";
      this.ultraLabel2.Appearance = appearance7;
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(13, 15);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(118, 14);
      this.ultraLabel2.TabIndex = 1100;
      this.ultraLabel2.Text = "Medarbejder (F5=Søg)";
      // 
      // CbxEmployees
      // 
      appearance8.BackColor = System.Drawing.SystemColors.Window;
      appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.CbxEmployees.DisplayLayout.Appearance = appearance8;
      this.CbxEmployees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.CbxEmployees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxEmployees.DisplayLayout.GroupByBox.Appearance = appearance9;
      appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxEmployees.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
      this.CbxEmployees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance11.BackColor2 = System.Drawing.SystemColors.Control;
      appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxEmployees.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
      this.CbxEmployees.DisplayLayout.MaxColScrollRegions = 1;
      this.CbxEmployees.DisplayLayout.MaxRowScrollRegions = 1;
      appearance12.BackColor = System.Drawing.SystemColors.Window;
      appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
      this.CbxEmployees.DisplayLayout.Override.ActiveCellAppearance = appearance12;
      appearance13.BackColor = System.Drawing.SystemColors.Highlight;
      appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.CbxEmployees.DisplayLayout.Override.ActiveRowAppearance = appearance13;
      this.CbxEmployees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      this.CbxEmployees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
      appearance14.BackColor = System.Drawing.SystemColors.Window;
      this.CbxEmployees.DisplayLayout.Override.CardAreaAppearance = appearance14;
      appearance15.BorderColor = System.Drawing.Color.Silver;
      appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.CbxEmployees.DisplayLayout.Override.CellAppearance = appearance15;
      this.CbxEmployees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.CbxEmployees.DisplayLayout.Override.CellPadding = 0;
      appearance16.BackColor = System.Drawing.SystemColors.Control;
      appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance16.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxEmployees.DisplayLayout.Override.GroupByRowAppearance = appearance16;
      appearance17.TextHAlignAsString = "Left";
      this.CbxEmployees.DisplayLayout.Override.HeaderAppearance = appearance17;
      this.CbxEmployees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.CbxEmployees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance18.BackColor = System.Drawing.SystemColors.Window;
      appearance18.BorderColor = System.Drawing.Color.Silver;
      this.CbxEmployees.DisplayLayout.Override.RowAppearance = appearance18;
      this.CbxEmployees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
      this.CbxEmployees.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
      this.CbxEmployees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.CbxEmployees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.CbxEmployees.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.CbxEmployees.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.CbxEmployees.Location = new System.Drawing.Point(137, 11);
      this.CbxEmployees.Name = "CbxEmployees";
      this.CbxEmployees.Size = new System.Drawing.Size(219, 22);
      this.CbxEmployees.TabIndex = 10;
      this.CbxEmployees.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbxEmployees_InitializeLayout);
      this.CbxEmployees.ValueChanged += new System.EventHandler(this.CbxEmployees_ValueChanged);
      this.CbxEmployees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbxEmployees_KeyDown);
      // 
      // CbxWorkOrders
      // 
      appearance20.BackColor = System.Drawing.SystemColors.Window;
      appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.CbxWorkOrders.DisplayLayout.Appearance = appearance20;
      this.CbxWorkOrders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.CbxWorkOrders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance21.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxWorkOrders.DisplayLayout.GroupByBox.Appearance = appearance21;
      appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxWorkOrders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
      this.CbxWorkOrders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance23.BackColor2 = System.Drawing.SystemColors.Control;
      appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxWorkOrders.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
      this.CbxWorkOrders.DisplayLayout.MaxColScrollRegions = 1;
      this.CbxWorkOrders.DisplayLayout.MaxRowScrollRegions = 1;
      appearance24.BackColor = System.Drawing.SystemColors.Window;
      appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
      this.CbxWorkOrders.DisplayLayout.Override.ActiveCellAppearance = appearance24;
      appearance25.BackColor = System.Drawing.SystemColors.Highlight;
      appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.CbxWorkOrders.DisplayLayout.Override.ActiveRowAppearance = appearance25;
      this.CbxWorkOrders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      this.CbxWorkOrders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
      appearance26.BackColor = System.Drawing.SystemColors.Window;
      this.CbxWorkOrders.DisplayLayout.Override.CardAreaAppearance = appearance26;
      appearance27.BorderColor = System.Drawing.Color.Silver;
      appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.CbxWorkOrders.DisplayLayout.Override.CellAppearance = appearance27;
      this.CbxWorkOrders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.CbxWorkOrders.DisplayLayout.Override.CellPadding = 0;
      appearance28.BackColor = System.Drawing.SystemColors.Control;
      appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance28.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxWorkOrders.DisplayLayout.Override.GroupByRowAppearance = appearance28;
      appearance29.TextHAlignAsString = "Left";
      this.CbxWorkOrders.DisplayLayout.Override.HeaderAppearance = appearance29;
      this.CbxWorkOrders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.CbxWorkOrders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance30.BackColor = System.Drawing.SystemColors.Window;
      appearance30.BorderColor = System.Drawing.Color.Silver;
      this.CbxWorkOrders.DisplayLayout.Override.RowAppearance = appearance30;
      this.CbxWorkOrders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
      this.CbxWorkOrders.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
      this.CbxWorkOrders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.CbxWorkOrders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.CbxWorkOrders.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.CbxWorkOrders.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.CbxWorkOrders.Location = new System.Drawing.Point(509, 96);
      this.CbxWorkOrders.Name = "CbxWorkOrders";
      this.CbxWorkOrders.Size = new System.Drawing.Size(216, 22);
      this.CbxWorkOrders.TabIndex = 80;
      this.CbxWorkOrders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbxWorkOrders_InitializeLayout);
      this.CbxWorkOrders.ValueChanged += new System.EventHandler(this.CbxWorkOrders_ValueChanged);
      this.CbxWorkOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbxWorkOrders_KeyDown);
      // 
      // ultraPanel1
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
      this.ultraPanel1.ClientArea.Controls.Add(this.LvWoEmployees);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxInternalNote);
      this.ultraPanel1.ClientArea.Controls.Add(this.label2);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
      this.ultraPanel1.ClientArea.Controls.Add(this.label1);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxLocation);
      this.ultraPanel1.ClientArea.Controls.Add(this.LblDocFolderPath);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxSubject);
      this.ultraPanel1.ClientArea.Controls.Add(this.CbxInternalType);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxDescription);
      this.ultraPanel1.ClientArea.Controls.Add(this.RdoAppointmentType);
      this.ultraPanel1.ClientArea.Controls.Add(this.CbxAllDayEvent);
      this.ultraPanel1.ClientArea.Controls.Add(this.Cb_wo_status);
      this.ultraPanel1.ClientArea.Controls.Add(this.label104);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
      this.ultraPanel1.ClientArea.Controls.Add(this.CbxWorkOrders);
      this.ultraPanel1.ClientArea.Controls.Add(this.lbl_work_order);
      this.ultraPanel1.ClientArea.Controls.Add(this.CbxEmployees);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxEndTime);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxStartTime);
      this.ultraPanel1.ClientArea.Controls.Add(this.TbxDate);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraPanel1.Location = new System.Drawing.Point(8, 32);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size(745, 507);
      this.ultraPanel1.TabIndex = 1053;
      // 
      // ultraLabel9
      // 
      appearance32.TextVAlignAsString = "Middle";
      this.ultraLabel9.Appearance = appearance32;
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.Location = new System.Drawing.Point(381, 124);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(68, 14);
      this.ultraLabel9.TabIndex = 5045;
      this.ultraLabel9.Text = "Medarbejder";
      // 
      // LvWoEmployees
      // 
      this.LvWoEmployees.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
      this.LvWoEmployees.Location = new System.Drawing.Point(509, 124);
      appearance33.ImageAlpha = Infragistics.Win.Alpha.Transparent;
      this.LvWoEmployees.MainColumn.ItemAppearance = appearance33;
      this.LvWoEmployees.Name = "LvWoEmployees";
      this.LvWoEmployees.Size = new System.Drawing.Size(216, 174);
      this.LvWoEmployees.TabIndex = 5044;
      this.LvWoEmployees.Text = "Medarbejder";
      this.LvWoEmployees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
      this.LvWoEmployees.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
      this.LvWoEmployees.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
      this.LvWoEmployees.ViewSettingsList.MultiColumn = false;
      this.LvWoEmployees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvWoEmployees_ItemCheckStateChanged);
      this.LvWoEmployees.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.LvWoEmployees_MouseEnterElement);
      // 
      // TbxInternalNote
      // 
      this.TbxInternalNote.AcceptsReturn = true;
      this.TbxInternalNote.AccessibleDescription = "";
      this.TbxInternalNote.AccessibleName = "";
      this.TbxInternalNote.AlwaysInEditMode = true;
      appearance34.BackColor = System.Drawing.Color.White;
      appearance34.BackColorDisabled = System.Drawing.Color.White;
      this.TbxInternalNote.Appearance = appearance34;
      this.TbxInternalNote.Location = new System.Drawing.Point(14, 297);
      this.TbxInternalNote.MaxLength = 500;
      this.TbxInternalNote.Multiline = true;
      this.TbxInternalNote.Name = "TbxInternalNote";
      this.TbxInternalNote.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.TbxInternalNote.ShowOverflowIndicator = true;
      this.TbxInternalNote.Size = new System.Drawing.Size(344, 100);
      this.TbxInternalNote.TabIndex = 110;
      this.TbxInternalNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxInternalNote_KeyDown);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(11, 281);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(58, 13);
      this.label2.TabIndex = 5043;
      this.label2.Text = "Intern note";
      // 
      // ultraLabel8
      // 
      appearance35.TextHAlignAsString = "Right";
      this.ultraLabel8.Appearance = appearance35;
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.Location = new System.Drawing.Point(238, 281);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(116, 14);
      this.ultraLabel8.TabIndex = 5042;
      this.ultraLabel8.Text = "Ctrl+F for faste tekster";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 407);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(48, 13);
      this.label1.TabIndex = 5040;
      this.label1.Text = "Lokation";
      // 
      // TbxLocation
      // 
      this.TbxLocation.AccessibleDescription = "";
      this.TbxLocation.AccessibleName = "";
      this.TbxLocation.Location = new System.Drawing.Point(67, 403);
      this.TbxLocation.MaxLength = 100;
      this.TbxLocation.Name = "TbxLocation";
      this.TbxLocation.Size = new System.Drawing.Size(291, 21);
      this.TbxLocation.TabIndex = 65;
      // 
      // LblDocFolderPath
      // 
      this.LblDocFolderPath.AutoSize = true;
      this.LblDocFolderPath.Location = new System.Drawing.Point(10, 131);
      this.LblDocFolderPath.Name = "LblDocFolderPath";
      this.LblDocFolderPath.Size = new System.Drawing.Size(27, 13);
      this.LblDocFolderPath.TabIndex = 5038;
      this.LblDocFolderPath.Text = "Title";
      // 
      // TbxSubject
      // 
      this.TbxSubject.AccessibleDescription = "";
      this.TbxSubject.AccessibleName = "";
      this.TbxSubject.Location = new System.Drawing.Point(67, 127);
      this.TbxSubject.MaxLength = 100;
      this.TbxSubject.Name = "TbxSubject";
      this.TbxSubject.Size = new System.Drawing.Size(291, 21);
      this.TbxSubject.TabIndex = 55;
      // 
      // CbxInternalType
      // 
      appearance36.BackColor = System.Drawing.SystemColors.Window;
      appearance36.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.CbxInternalType.DisplayLayout.Appearance = appearance36;
      this.CbxInternalType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.CbxInternalType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance37.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxInternalType.DisplayLayout.GroupByBox.Appearance = appearance37;
      appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxInternalType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
      this.CbxInternalType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance39.BackColor2 = System.Drawing.SystemColors.Control;
      appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
      this.CbxInternalType.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
      this.CbxInternalType.DisplayLayout.MaxColScrollRegions = 1;
      this.CbxInternalType.DisplayLayout.MaxRowScrollRegions = 1;
      appearance40.BackColor = System.Drawing.SystemColors.Window;
      appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
      this.CbxInternalType.DisplayLayout.Override.ActiveCellAppearance = appearance40;
      appearance41.BackColor = System.Drawing.SystemColors.Highlight;
      appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.CbxInternalType.DisplayLayout.Override.ActiveRowAppearance = appearance41;
      this.CbxInternalType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      this.CbxInternalType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
      appearance42.BackColor = System.Drawing.SystemColors.Window;
      this.CbxInternalType.DisplayLayout.Override.CardAreaAppearance = appearance42;
      appearance43.BorderColor = System.Drawing.Color.Silver;
      appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.CbxInternalType.DisplayLayout.Override.CellAppearance = appearance43;
      this.CbxInternalType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.CbxInternalType.DisplayLayout.Override.CellPadding = 0;
      appearance44.BackColor = System.Drawing.SystemColors.Control;
      appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance44.BorderColor = System.Drawing.SystemColors.Window;
      this.CbxInternalType.DisplayLayout.Override.GroupByRowAppearance = appearance44;
      appearance45.TextHAlignAsString = "Left";
      this.CbxInternalType.DisplayLayout.Override.HeaderAppearance = appearance45;
      this.CbxInternalType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.CbxInternalType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance46.BackColor = System.Drawing.SystemColors.Window;
      appearance46.BorderColor = System.Drawing.Color.Silver;
      this.CbxInternalType.DisplayLayout.Override.RowAppearance = appearance46;
      this.CbxInternalType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
      this.CbxInternalType.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
      this.CbxInternalType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.CbxInternalType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.CbxInternalType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.CbxInternalType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.CbxInternalType.Location = new System.Drawing.Point(509, 44);
      this.CbxInternalType.Name = "CbxInternalType";
      this.CbxInternalType.Size = new System.Drawing.Size(216, 22);
      this.CbxInternalType.TabIndex = 100;
      this.CbxInternalType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbxInternalType_InitializeLayout);
      this.CbxInternalType.ValueChanged += new System.EventHandler(this.CbxInternalType_ValueChanged);
      // 
      // ultraLabel7
      // 
      appearance48.TextVAlignAsString = "Middle";
      this.ultraLabel7.Appearance = appearance48;
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.Location = new System.Drawing.Point(381, 48);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(58, 14);
      this.ultraLabel7.TabIndex = 5027;
      this.ultraLabel7.Text = "Intern type";
      // 
      // TbxDescription
      // 
      this.TbxDescription.AcceptsReturn = true;
      this.TbxDescription.AccessibleDescription = "";
      this.TbxDescription.AccessibleName = "";
      this.TbxDescription.AlwaysInEditMode = true;
      appearance49.BackColor = System.Drawing.Color.White;
      appearance49.BackColorDisabled = System.Drawing.Color.White;
      this.TbxDescription.Appearance = appearance49;
      this.TbxDescription.Location = new System.Drawing.Point(14, 175);
      this.TbxDescription.MaxLength = 500;
      this.TbxDescription.Multiline = true;
      this.TbxDescription.Name = "TbxDescription";
      this.TbxDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.TbxDescription.ShowOverflowIndicator = true;
      this.TbxDescription.Size = new System.Drawing.Size(344, 100);
      this.TbxDescription.TabIndex = 60;
      this.TbxDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxDescription_KeyDown);
      // 
      // RdoAppointmentType
      // 
      this.RdoAppointmentType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      valueListItem1.DataValue = "internal";
      valueListItem1.DisplayText = "Intern aftale";
      valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem2.DataValue = "workorder";
      valueListItem2.DisplayText = "Arbejdsordre aftale";
      this.RdoAppointmentType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
      this.RdoAppointmentType.ItemSpacingHorizontal = 40;
      this.RdoAppointmentType.Location = new System.Drawing.Point(381, 14);
      this.RdoAppointmentType.Name = "RdoAppointmentType";
      this.RdoAppointmentType.Size = new System.Drawing.Size(340, 15);
      this.RdoAppointmentType.TabIndex = 70;
      this.RdoAppointmentType.ValueChanged += new System.EventHandler(this.RdoAppointmentType_ValueChanged);
      // 
      // CbxAllDayEvent
      // 
      this.CbxAllDayEvent.AutoSize = true;
      this.CbxAllDayEvent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.CbxAllDayEvent.Location = new System.Drawing.Point(252, 48);
      this.CbxAllDayEvent.Name = "CbxAllDayEvent";
      this.CbxAllDayEvent.Size = new System.Drawing.Size(81, 17);
      this.CbxAllDayEvent.TabIndex = 30;
      this.CbxAllDayEvent.Text = "Hele dagen";
      this.CbxAllDayEvent.UseVisualStyleBackColor = true;
      this.CbxAllDayEvent.CheckedChanged += new System.EventHandler(this.CbxAllDayEvent_CheckedChanged);
      // 
      // Cb_wo_status
      // 
      appearance50.BackColor = System.Drawing.SystemColors.Window;
      appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.Cb_wo_status.DisplayLayout.Appearance = appearance50;
      this.Cb_wo_status.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.Cb_wo_status.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance51.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance51.BorderColor = System.Drawing.SystemColors.Window;
      this.Cb_wo_status.DisplayLayout.GroupByBox.Appearance = appearance51;
      appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
      this.Cb_wo_status.DisplayLayout.GroupByBox.BandLabelAppearance = appearance52;
      this.Cb_wo_status.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance53.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance53.BackColor2 = System.Drawing.SystemColors.Control;
      appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
      this.Cb_wo_status.DisplayLayout.GroupByBox.PromptAppearance = appearance53;
      this.Cb_wo_status.DisplayLayout.MaxColScrollRegions = 1;
      this.Cb_wo_status.DisplayLayout.MaxRowScrollRegions = 1;
      appearance54.BackColor = System.Drawing.SystemColors.Window;
      appearance54.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Cb_wo_status.DisplayLayout.Override.ActiveCellAppearance = appearance54;
      appearance55.BackColor = System.Drawing.SystemColors.Highlight;
      appearance55.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.Cb_wo_status.DisplayLayout.Override.ActiveRowAppearance = appearance55;
      this.Cb_wo_status.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
      this.Cb_wo_status.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
      appearance56.BackColor = System.Drawing.SystemColors.Window;
      this.Cb_wo_status.DisplayLayout.Override.CardAreaAppearance = appearance56;
      appearance57.BorderColor = System.Drawing.Color.Silver;
      appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.Cb_wo_status.DisplayLayout.Override.CellAppearance = appearance57;
      this.Cb_wo_status.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.Cb_wo_status.DisplayLayout.Override.CellPadding = 0;
      appearance58.BackColor = System.Drawing.SystemColors.Control;
      appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance58.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance58.BorderColor = System.Drawing.SystemColors.Window;
      this.Cb_wo_status.DisplayLayout.Override.GroupByRowAppearance = appearance58;
      appearance59.TextHAlignAsString = "Left";
      this.Cb_wo_status.DisplayLayout.Override.HeaderAppearance = appearance59;
      this.Cb_wo_status.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.Cb_wo_status.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance60.BackColor = System.Drawing.SystemColors.Window;
      appearance60.BorderColor = System.Drawing.Color.Silver;
      this.Cb_wo_status.DisplayLayout.Override.RowAppearance = appearance60;
      this.Cb_wo_status.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
      this.Cb_wo_status.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
      this.Cb_wo_status.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.Cb_wo_status.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.Cb_wo_status.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.Cb_wo_status.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.Cb_wo_status.Location = new System.Drawing.Point(509, 304);
      this.Cb_wo_status.Name = "Cb_wo_status";
      this.Cb_wo_status.Size = new System.Drawing.Size(216, 22);
      this.Cb_wo_status.TabIndex = 90;
      this.Cb_wo_status.Visible = false;
      this.Cb_wo_status.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_wo_status_InitializeLayout);
      this.Cb_wo_status.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Cb_wo_status_InitializeRow);
      this.Cb_wo_status.ValueChanged += new System.EventHandler(this.Cb_wo_status_ValueChanged);
      // 
      // label104
      // 
      this.label104.AutoSize = true;
      this.label104.Location = new System.Drawing.Point(11, 159);
      this.label104.Name = "label104";
      this.label104.Size = new System.Drawing.Size(61, 13);
      this.label104.TabIndex = 5024;
      this.label104.Text = "Beskrivelse";
      // 
      // ultraLabel3
      // 
      appearance62.TextHAlignAsString = "Right";
      this.ultraLabel3.Appearance = appearance62;
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(238, 159);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(116, 14);
      this.ultraLabel3.TabIndex = 5023;
      this.ultraLabel3.Text = "Ctrl+F for faste tekster";
      // 
      // ultraLabel1
      // 
      appearance63.TextVAlignAsString = "Middle";
      this.ultraLabel1.Appearance = appearance63;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(381, 308);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
      this.ultraLabel1.TabIndex = 1402;
      this.ultraLabel1.Text = "Status";
      this.ultraLabel1.Visible = false;
      // 
      // ultraLabel6
      // 
      appearance64.TextVAlignAsString = "Middle";
      this.ultraLabel6.Appearance = appearance64;
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(13, 104);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(36, 14);
      this.ultraLabel6.TabIndex = 1400;
      this.ultraLabel6.Text = "Sluttid";
      // 
      // ultraLabel5
      // 
      appearance65.TextVAlignAsString = "Middle";
      this.ultraLabel5.Appearance = appearance65;
      this.ultraLabel5.AutoSize = true;
      this.ultraLabel5.Location = new System.Drawing.Point(13, 76);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(40, 14);
      this.ultraLabel5.TabIndex = 1300;
      this.ultraLabel5.Text = "Starttid";
      // 
      // ultraLabel4
      // 
      appearance66.TextVAlignAsString = "Middle";
      this.ultraLabel4.Appearance = appearance66;
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(13, 48);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(28, 14);
      this.ultraLabel4.TabIndex = 1200;
      this.ultraLabel4.Text = "Dato";
      // 
      // Work_hour_change_data
      // 
      this.AcceptButton = this.buOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buCancel;
      this.ClientSize = new System.Drawing.Size(761, 547);
      this.Controls.Add(this.pBund);
      this.Controls.Add(this.ultraPanel1);
      this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Left);
      this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Right);
      this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Top);
      this.Controls.Add(this._Work_hour_change_data_UltraFormManager_Dock_Area_Bottom);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Work_hour_change_data";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Ændre data";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Work_hour_change_data_FormClosing);
      this.Load += new System.EventHandler(this.Work_hour_change_data_Load);
      this.Shown += new System.EventHandler(this.Work_hour_change_data_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Work_hour_change_data_KeyDown);
      this.pBund.ClientArea.ResumeLayout(false);
      this.pBund.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxEndTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxStartTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxEmployees)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxWorkOrders)).EndInit();
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ClientArea.PerformLayout();
      this.ultraPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.LvWoEmployees)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxInternalNote)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxLocation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxSubject)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CbxInternalType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TbxDescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RdoAppointmentType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Cb_wo_status)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Infragistics.Win.Misc.UltraPanel pBund;
    private Infragistics.Win.Misc.UltraButton buCancel;
    private Infragistics.Win.Misc.UltraButton buOk;
    private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Left;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Right;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Top;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _Work_hour_change_data_UltraFormManager_Dock_Area_Bottom;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel lbl_work_order;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private System.Windows.Forms.Label label104;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor TbxStartTime;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor TbxEndTime;
    private Infragistics.Win.UltraWinGrid.UltraCombo CbxWorkOrders;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor TbxDate;
    private Infragistics.Win.UltraWinGrid.UltraCombo Cb_wo_status;
    private System.Windows.Forms.CheckBox CbxAllDayEvent;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet RdoAppointmentType;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxDescription;
    private Infragistics.Win.UltraWinGrid.UltraCombo CbxInternalType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private System.Windows.Forms.Label LblDocFolderPath;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSubject;
    private System.Windows.Forms.Label label1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLocation;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxInternalNote;
    private System.Windows.Forms.Label label2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    public Infragistics.Win.UltraWinGrid.UltraCombo CbxEmployees;
    private Infragistics.Win.Misc.UltraButton BtnCopy;
    private Infragistics.Win.UltraWinListView.UltraListView LvWoEmployees;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
  }
}
