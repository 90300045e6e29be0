/*
 * Builds the daily cash-count window: coin and note count editors, read-only totals, touch keypad
 * buttons, employee login and a payment-types tab, with events wired to the form's handlers.
 */
using Landaro.Functions;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Dallelix
{
  public partial class LandaroDailyCashStatements_old : Form
  {
    /// <summary>
    /// Controls are put in BeginInit or SuspendLayout before their properties are set, and are
    /// released by the EndInit and ResumeLayout calls at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var appearance256 = new Infragistics.Win.Appearance();
        var appearance259 = new Infragistics.Win.Appearance();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroDailyCashStatements_old));
        var appearance260 = new Infragistics.Win.Appearance();
        var appearance261 = new Infragistics.Win.Appearance();
        var appearance262 = new Infragistics.Win.Appearance();
        var appearance265 = new Infragistics.Win.Appearance();
        var appearance310 = new Infragistics.Win.Appearance();
        var appearance314 = new Infragistics.Win.Appearance();
        var appearance322 = new Infragistics.Win.Appearance();
        var appearance325 = new Infragistics.Win.Appearance();
        var appearance329 = new Infragistics.Win.Appearance();
        var appearance331 = new Infragistics.Win.Appearance();
        var appearance334 = new Infragistics.Win.Appearance();
        var appearance336 = new Infragistics.Win.Appearance();
        var appearance339 = new Infragistics.Win.Appearance();
        var appearance341 = new Infragistics.Win.Appearance();
        var appearance343 = new Infragistics.Win.Appearance();
        var appearance344 = new Infragistics.Win.Appearance();
        var appearance346 = new Infragistics.Win.Appearance();
        var appearance347 = new Infragistics.Win.Appearance();
        var appearance349 = new Infragistics.Win.Appearance();
        var appearance351 = new Infragistics.Win.Appearance();
        var appearance352 = new Infragistics.Win.Appearance();
        var appearance353 = new Infragistics.Win.Appearance();
        var appearance355 = new Infragistics.Win.Appearance();
        var appearance356 = new Infragistics.Win.Appearance();
        var appearance357 = new Infragistics.Win.Appearance();
        var appearance318 = new Infragistics.Win.Appearance();
        var appearance366 = new Infragistics.Win.Appearance();
        var appearance368 = new Infragistics.Win.Appearance();
        var appearance371 = new Infragistics.Win.Appearance();
        var appearance373 = new Infragistics.Win.Appearance();
        var appearance376 = new Infragistics.Win.Appearance();
        var appearance374 = new Infragistics.Win.Appearance();
        var appearance379 = new Infragistics.Win.Appearance();
        var appearance381 = new Infragistics.Win.Appearance();
        var appearance319 = new Infragistics.Win.Appearance();
        var appearance359 = new Infragistics.Win.Appearance();
        var appearance383 = new Infragistics.Win.Appearance();
        var appearance361 = new Infragistics.Win.Appearance();
        var appearance385 = new Infragistics.Win.Appearance();
        var appearance321 = new Infragistics.Win.Appearance();
        var appearance390 = new Infragistics.Win.Appearance();
        var button1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(15);
        var appearance333 = new Infragistics.Win.Appearance();
        var appearance335 = new Infragistics.Win.Appearance();
        var dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
        var appearance363 = new Infragistics.Win.Appearance();
        var appearance377 = new Infragistics.Win.Appearance();
        var appearance378 = new Infragistics.Win.Appearance();
        var ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        var ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();


        this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
        this.gbOptaelling = new Infragistics.Win.Misc.UltraGroupBox();
        this.GridWithdrawsDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.label29 = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.GbNumKeyboard = new Infragistics.Win.Misc.UltraGroupBox();
        this.buPrintVareListe = new Infragistics.Win.Misc.UltraButton();
        this.buSkuffeOpKasseOptaelling = new Infragistics.Win.Misc.UltraButton();
        this.touchKeyNumbersWhite = new TouchKeyBoard.TouchKeyNumbersWhite();
        this.buGodkendKasseOptaelling = new Infragistics.Win.Misc.UltraButton();
        this.buFortrydKasseOptaelling = new Infragistics.Win.Misc.UltraButton();
        this.tbDisplay = new System.Windows.Forms.RichTextBox();
        this.gbBelobOptaelling = new Infragistics.Win.Misc.UltraGroupBox();
        this.PnlCounting = new Infragistics.Win.Misc.UltraPanel();
        this.label33 = new System.Windows.Forms.Label();
        this.label34 = new System.Windows.Forms.Label();
        this.label35 = new System.Windows.Forms.Label();
        this.tbOptaelValutaBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label9 = new System.Windows.Forms.Label();
        this.label32 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.tbSalgKontDD = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label12 = new System.Windows.Forms.Label();
        this.label30 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.tbTurnOverOut = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label14 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.tbBelobOptael = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbTurnOverIn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael1000krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael50Ore = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptaelDagSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael50OreBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael1000kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.lMedarbejderLoggedIn = new Infragistics.Win.Misc.UltraLabel();
        this.tbOptaelBelobDiff = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label8 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.tbOptael1kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbMorgenBeholdning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael1krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael500krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbIndsaetBank = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label1 = new System.Windows.Forms.Label();
        this.tbOptael500kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label13 = new System.Windows.Forms.Label();
        this.tbOptael2kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label16 = new System.Windows.Forms.Label();
        this.tbOptaelDagSalgAndre = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label19 = new System.Windows.Forms.Label();
        this.tbOptael2krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael200krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label28 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.tbOptael200kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptaelOreAfrund = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael5kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label17 = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.tbOptael5krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael100krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbDagsSalgVare = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label22 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.tbOptael100kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label24 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.tbOptael10kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label18 = new System.Windows.Forms.Label();
        this.tbAftenBeholdning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael50krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael10krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label7 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.tbOptael50kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.tbOptael20kr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label6 = new System.Windows.Forms.Label();
        this.tbOptael20krBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.label26 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.tbOptaelValuta = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
        this.GridPaymentDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.GbEmployeeLogin = new Infragistics.Win.Misc.UltraGroupBox();
        this.cbDatoForStatement = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
        this.lMedarbejderTop = new Infragistics.Win.Misc.UltraLabel();
        this.BtnCloseLogin = new Infragistics.Win.Misc.UltraButton();
        this.BtnOpenLogin = new Infragistics.Win.Misc.UltraButton();
        this.tbMedarbejderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.lMedarbejderFindesIkke = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        this.gbBetalTyper = new Infragistics.Win.Misc.UltraGroupBox();
        this.gridBetalType = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.LandaroDailyCashStatements_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
        this.tcKasser = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
        this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
        this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
        this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
        this.ultraTabPageControl1.SuspendLayout();
        this.ultraPanel1.ClientArea.SuspendLayout();
        this.ultraPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbOptaelling)).BeginInit();
        this.gbOptaelling.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.GridWithdrawsDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GbNumKeyboard)).BeginInit();
        this.GbNumKeyboard.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbBelobOptaelling)).BeginInit();
        this.gbBelobOptaelling.SuspendLayout();
        this.PnlCounting.ClientArea.SuspendLayout();
        this.PnlCounting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelValutaBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbSalgKontDD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverOut)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbBelobOptael)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverIn)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1000krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50Ore)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelDagSalg)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50OreBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1000kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelBelobDiff)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbMorgenBeholdning)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael500krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbIndsaetBank)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael500kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael2kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelDagSalgAndre)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael2krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael200krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael200kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelOreAfrund)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael5kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael5krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael100krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbDagsSalgVare)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael100kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael10kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbAftenBeholdning)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael10krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael20kr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael20krBelob)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelValuta)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridPaymentDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GbEmployeeLogin)).BeginInit();
        this.GbEmployeeLogin.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbDatoForStatement)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbMedarbejderNo)).BeginInit();
        this.ultraTabPageControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbBetalTyper)).BeginInit();
        this.gbBetalTyper.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridBetalType)).BeginInit();
        this.LandaroDailyCashStatements_Fill_Panel.ClientArea.SuspendLayout();
        this.LandaroDailyCashStatements_Fill_Panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tcKasser)).BeginInit();
        this.tcKasser.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
        this.SuspendLayout();
        // 
        // ultraTabPageControl1
        // 
        this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
        this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 42);
        this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
        this.ultraTabPageControl1.Name = "ultraTabPageControl1";
        this.ultraTabPageControl1.Size = new System.Drawing.Size(1646, 1031);
        // 
        // ultraPanel1
        // 
        // 
        // ultraPanel1.ClientArea
        // 
        this.ultraPanel1.ClientArea.Controls.Add(this.gbOptaelling);
        this.ultraPanel1.ClientArea.Controls.Add(this.GbEmployeeLogin);
        this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
        this.ultraPanel1.Name = "ultraPanel1";
        this.ultraPanel1.Size = new System.Drawing.Size(1646, 1031);
        this.ultraPanel1.TabIndex = 1029;
        // 
        // gbOptaelling
        // 
        this.gbOptaelling.Controls.Add(this.GridWithdrawsDetail);
        this.gbOptaelling.Controls.Add(this.label29);
        this.gbOptaelling.Controls.Add(this.label25);
        this.gbOptaelling.Controls.Add(this.GbNumKeyboard);
        this.gbOptaelling.Controls.Add(this.gbBelobOptaelling);
        this.gbOptaelling.Controls.Add(this.ultraCalculator1);
        this.gbOptaelling.Controls.Add(this.GridPaymentDetail);
        this.gbOptaelling.Enabled = false;
        this.gbOptaelling.Location = new System.Drawing.Point(0, 0);
        this.gbOptaelling.Name = "gbOptaelling";
        this.gbOptaelling.Size = new System.Drawing.Size(1069, 846);
        this.gbOptaelling.TabIndex = 0;
        this.gbOptaelling.Text = "Optælling af kasse ( Dagens salg )";
        // 
        // GridWithdrawsDetail
        // 
        this.GridWithdrawsDetail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this.GridWithdrawsDetail.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.GridWithdrawsDetail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        this.GridWithdrawsDetail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.GridWithdrawsDetail.DisplayLayout.GroupByBox.Hidden = true;
        this.GridWithdrawsDetail.DisplayLayout.MaxColScrollRegions = 1;
        this.GridWithdrawsDetail.DisplayLayout.MaxRowScrollRegions = 1;
        this.GridWithdrawsDetail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
        this.GridWithdrawsDetail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
        this.GridWithdrawsDetail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
        this.GridWithdrawsDetail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.GridWithdrawsDetail.DisplayLayout.Override.CellPadding = 0;
        this.GridWithdrawsDetail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
        this.GridWithdrawsDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.GridWithdrawsDetail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        this.GridWithdrawsDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        this.GridWithdrawsDetail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.GridWithdrawsDetail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.GridWithdrawsDetail.Location = new System.Drawing.Point(534, 591);
        this.GridWithdrawsDetail.Name = "GridWithdrawsDetail";
        this.GridWithdrawsDetail.Size = new System.Drawing.Size(525, 250);
        this.GridWithdrawsDetail.TabIndex = 1027;
        this.GridWithdrawsDetail.Text = "ultraGrid1";
        this.GridWithdrawsDetail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridWithdrawsDetail_InitializeLayout);
        this.GridWithdrawsDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridWithdrawsDetail_InitializeRow);
        // 
        // label29
        // 
        this.label29.AutoSize = true;
        this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label29.Location = new System.Drawing.Point(534, 568);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(219, 17);
        this.label29.TabIndex = 1017;
        this.label29.Text = "Hævet over og trukket fra kassen";
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label25.Location = new System.Drawing.Point(3, 568);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(87, 17);
        this.label25.TabIndex = 1016;
        this.label25.Text = "Dagens salg";
        // 
        // GbNumKeyboard
        // 
        appearance256.BackColor = System.Drawing.Color.WhiteSmoke;
        this.GbNumKeyboard.Appearance = appearance256;
        this.GbNumKeyboard.Controls.Add(this.buPrintVareListe);
        this.GbNumKeyboard.Controls.Add(this.buSkuffeOpKasseOptaelling);
        this.GbNumKeyboard.Controls.Add(this.touchKeyNumbersWhite);
        this.GbNumKeyboard.Controls.Add(this.buGodkendKasseOptaelling);
        this.GbNumKeyboard.Controls.Add(this.buFortrydKasseOptaelling);
        this.GbNumKeyboard.Controls.Add(this.tbDisplay);
        this.GbNumKeyboard.Location = new System.Drawing.Point(537, 25);
        this.GbNumKeyboard.Name = "GbNumKeyboard";
        this.GbNumKeyboard.Size = new System.Drawing.Size(522, 534);
        this.GbNumKeyboard.TabIndex = 1006;
        // 
        // buPrintVareListe
        // 
        appearance259.BackColor = System.Drawing.Color.Transparent;
        appearance259.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance259.BorderColor = System.Drawing.Color.Transparent;
        appearance259.BorderColor2 = System.Drawing.Color.Transparent;
        appearance259.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance259.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance2.ImageBackground");
        this.buPrintVareListe.Appearance = appearance259;
        this.buPrintVareListe.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.buPrintVareListe.Cursor = System.Windows.Forms.Cursors.Hand;
        this.buPrintVareListe.Enabled = false;
        this.buPrintVareListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
        this.buPrintVareListe.Location = new System.Drawing.Point(363, 58);
        this.buPrintVareListe.Name = "buPrintVareListe";
        this.buPrintVareListe.Padding = new System.Drawing.Size(5, 5);
        this.buPrintVareListe.Size = new System.Drawing.Size(140, 140);
        this.buPrintVareListe.TabIndex = 1028;
        this.buPrintVareListe.TabStop = false;
        this.buPrintVareListe.Text = "Dagens salg pr. gruppe";
        this.buPrintVareListe.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.buPrintVareListe.Click += new System.EventHandler(this.buPrintVareListe_Click);
        // 
        // buSkuffeOpKasseOptaelling
        // 
        appearance260.BackColor = System.Drawing.Color.Transparent;
        appearance260.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance260.BorderColor = System.Drawing.Color.Transparent;
        appearance260.BorderColor2 = System.Drawing.Color.Transparent;
        appearance260.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance260.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance3.ImageBackground");
        this.buSkuffeOpKasseOptaelling.Appearance = appearance260;
        this.buSkuffeOpKasseOptaelling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.buSkuffeOpKasseOptaelling.Cursor = System.Windows.Forms.Cursors.Hand;
        this.buSkuffeOpKasseOptaelling.Enabled = false;
        this.buSkuffeOpKasseOptaelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
        this.buSkuffeOpKasseOptaelling.Location = new System.Drawing.Point(10, 350);
        this.buSkuffeOpKasseOptaelling.Name = "buSkuffeOpKasseOptaelling";
        this.buSkuffeOpKasseOptaelling.Padding = new System.Drawing.Size(5, 5);
        this.buSkuffeOpKasseOptaelling.Size = new System.Drawing.Size(140, 140);
        this.buSkuffeOpKasseOptaelling.TabIndex = 1024;
        this.buSkuffeOpKasseOptaelling.TabStop = false;
        this.buSkuffeOpKasseOptaelling.Text = "Åben skuffe (F5)";
        this.buSkuffeOpKasseOptaelling.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.buSkuffeOpKasseOptaelling.Click += new System.EventHandler(this.buSkuffeOpKasseOptaelling_Click);
        // 
        // touchKeyNumbersWhite
        // 
        this.touchKeyNumbersWhite.BackColor = System.Drawing.Color.White;
        this.touchKeyNumbersWhite.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.Danish;
        this.touchKeyNumbersWhite.Location = new System.Drawing.Point(6, 54);
        this.touchKeyNumbersWhite.Name = "touchKeyNumbersWhite";
        this.touchKeyNumbersWhite.Size = new System.Drawing.Size(355, 284);
        this.touchKeyNumbersWhite.TabIndex = 651;
        this.touchKeyNumbersWhite.UserKeyPressedNumbers += new TouchKeyBoard.KeyboardDelegateNumbers(this.touchKeyNumbersWhite_UserKeyPressedTal);
        // 
        // buGodkendKasseOptaelling
        // 
        appearance261.BackColor = System.Drawing.Color.Transparent;
        appearance261.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance261.BorderColor = System.Drawing.Color.Transparent;
        appearance261.BorderColor2 = System.Drawing.Color.Transparent;
        appearance261.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance261.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance4.ImageBackground");
        this.buGodkendKasseOptaelling.Appearance = appearance261;
        this.buGodkendKasseOptaelling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.buGodkendKasseOptaelling.Cursor = System.Windows.Forms.Cursors.Hand;
        this.buGodkendKasseOptaelling.Enabled = false;
        this.buGodkendKasseOptaelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
        this.buGodkendKasseOptaelling.Location = new System.Drawing.Point(223, 350);
        this.buGodkendKasseOptaelling.Name = "buGodkendKasseOptaelling";
        this.buGodkendKasseOptaelling.Padding = new System.Drawing.Size(5, 5);
        this.buGodkendKasseOptaelling.Size = new System.Drawing.Size(280, 140);
        this.buGodkendKasseOptaelling.TabIndex = 1022;
        this.buGodkendKasseOptaelling.TabStop = false;
        this.buGodkendKasseOptaelling.Text = "Godkend (F3)";
        this.buGodkendKasseOptaelling.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.buGodkendKasseOptaelling.Click += new System.EventHandler(this.buGodkendKasseOptaelling_Click);
        // 
        // buFortrydKasseOptaelling
        // 
        appearance262.BackColor = System.Drawing.Color.Transparent;
        appearance262.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance262.BorderColor = System.Drawing.Color.Transparent;
        appearance262.BorderColor2 = System.Drawing.Color.Transparent;
        appearance262.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance262.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance5.ImageBackground");
        this.buFortrydKasseOptaelling.Appearance = appearance262;
        this.buFortrydKasseOptaelling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.buFortrydKasseOptaelling.Cursor = System.Windows.Forms.Cursors.Hand;
        this.buFortrydKasseOptaelling.Enabled = false;
        this.buFortrydKasseOptaelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
        this.buFortrydKasseOptaelling.Location = new System.Drawing.Point(363, 197);
        this.buFortrydKasseOptaelling.Name = "buFortrydKasseOptaelling";
        this.buFortrydKasseOptaelling.Padding = new System.Drawing.Size(5, 5);
        this.buFortrydKasseOptaelling.Size = new System.Drawing.Size(140, 140);
        this.buFortrydKasseOptaelling.TabIndex = 1023;
        this.buFortrydKasseOptaelling.TabStop = false;
        this.buFortrydKasseOptaelling.Text = "Fortryd (F7)";
        this.buFortrydKasseOptaelling.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.buFortrydKasseOptaelling.Click += new System.EventHandler(this.buFortrydKasseOptaelling_Click);
        // 
        // tbDisplay
        // 
        this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
        this.tbDisplay.Location = new System.Drawing.Point(13, 18);
        this.tbDisplay.Multiline = false;
        this.tbDisplay.Name = "tbDisplay";
        this.tbDisplay.Size = new System.Drawing.Size(340, 30);
        this.tbDisplay.TabIndex = 1;
        this.tbDisplay.Text = "";
        this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);
        // 
        // gbBelobOptaelling
        // 
        this.gbBelobOptaelling.Controls.Add(this.PnlCounting);
        this.gbBelobOptaelling.Enabled = false;
        this.gbBelobOptaelling.Location = new System.Drawing.Point(3, 25);
        this.gbBelobOptaelling.Name = "gbBelobOptaelling";
        this.gbBelobOptaelling.Size = new System.Drawing.Size(525, 534);
        this.gbBelobOptaelling.TabIndex = 1005;
        // 
        // PnlCounting
        // 
        appearance265.BackColor = System.Drawing.Color.WhiteSmoke;
        this.PnlCounting.Appearance = appearance265;
        // 
        // PnlCounting.ClientArea
        // 
        this.PnlCounting.ClientArea.Controls.Add(this.ultraButton1);
        this.PnlCounting.ClientArea.Controls.Add(this.label33);
        this.PnlCounting.ClientArea.Controls.Add(this.label34);
        this.PnlCounting.ClientArea.Controls.Add(this.label35);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelValutaBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.label9);
        this.PnlCounting.ClientArea.Controls.Add(this.label32);
        this.PnlCounting.ClientArea.Controls.Add(this.label11);
        this.PnlCounting.ClientArea.Controls.Add(this.tbSalgKontDD);
        this.PnlCounting.ClientArea.Controls.Add(this.label12);
        this.PnlCounting.ClientArea.Controls.Add(this.label30);
        this.PnlCounting.ClientArea.Controls.Add(this.label10);
        this.PnlCounting.ClientArea.Controls.Add(this.tbTurnOverOut);
        this.PnlCounting.ClientArea.Controls.Add(this.label14);
        this.PnlCounting.ClientArea.Controls.Add(this.label31);
        this.PnlCounting.ClientArea.Controls.Add(this.tbBelobOptael);
        this.PnlCounting.ClientArea.Controls.Add(this.tbTurnOverIn);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael1000krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael50Ore);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelDagSalg);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael50OreBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael1000kr);
        this.PnlCounting.ClientArea.Controls.Add(this.lMedarbejderLoggedIn);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelBelobDiff);
        this.PnlCounting.ClientArea.Controls.Add(this.label8);
        this.PnlCounting.ClientArea.Controls.Add(this.label15);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael1kr);
        this.PnlCounting.ClientArea.Controls.Add(this.tbMorgenBeholdning);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael1krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael500krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbIndsaetBank);
        this.PnlCounting.ClientArea.Controls.Add(this.label1);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael500kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label13);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael2kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label16);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelDagSalgAndre);
        this.PnlCounting.ClientArea.Controls.Add(this.label19);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael2krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael200krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.label28);
        this.PnlCounting.ClientArea.Controls.Add(this.label20);
        this.PnlCounting.ClientArea.Controls.Add(this.label2);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael200kr);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelOreAfrund);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael5kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label17);
        this.PnlCounting.ClientArea.Controls.Add(this.label27);
        this.PnlCounting.ClientArea.Controls.Add(this.label21);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael5krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael100krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbDagsSalgVare);
        this.PnlCounting.ClientArea.Controls.Add(this.label22);
        this.PnlCounting.ClientArea.Controls.Add(this.label3);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael100kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label24);
        this.PnlCounting.ClientArea.Controls.Add(this.label23);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael10kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label18);
        this.PnlCounting.ClientArea.Controls.Add(this.tbAftenBeholdning);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael50krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael10krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.label7);
        this.PnlCounting.ClientArea.Controls.Add(this.label4);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael50kr);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael20kr);
        this.PnlCounting.ClientArea.Controls.Add(this.label6);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptael20krBelob);
        this.PnlCounting.ClientArea.Controls.Add(this.label26);
        this.PnlCounting.ClientArea.Controls.Add(this.label5);
        this.PnlCounting.ClientArea.Controls.Add(this.tbOptaelValuta);
        this.PnlCounting.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PnlCounting.Location = new System.Drawing.Point(3, 3);
        this.PnlCounting.Name = "PnlCounting";
        this.PnlCounting.Size = new System.Drawing.Size(519, 528);
        this.PnlCounting.TabIndex = 0;
        // 
        // label33
        // 
        this.label33.AutoSize = true;
        this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label33.Location = new System.Drawing.Point(191, 452);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(44, 17);
        this.label33.TabIndex = 1016;
        this.label33.Text = "Beløb";
        // 
        // label34
        // 
        this.label34.AutoSize = true;
        this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label34.Location = new System.Drawing.Point(75, 452);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(48, 17);
        this.label34.TabIndex = 1015;
        this.label34.Text = "Valuta";
        // 
        // label35
        // 
        this.label35.AutoSize = true;
        this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label35.Location = new System.Drawing.Point(20, 477);
        this.label35.Name = "label35";
        this.label35.Size = new System.Drawing.Size(48, 17);
        this.label35.TabIndex = 1014;
        this.label35.Text = "Valuta";
        // 
        // tbOptaelValutaBelob
        // 
        appearance310.BackColor = System.Drawing.Color.White;
        this.tbOptaelValutaBelob.Appearance = appearance310;
        this.tbOptaelValutaBelob.AutoSize = false;
        this.tbOptaelValutaBelob.BackColor = System.Drawing.Color.White;
        this.tbOptaelValutaBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelValutaBelob.Location = new System.Drawing.Point(157, 472);
        this.tbOptaelValutaBelob.MaskInput = "{double:8.2}";
        this.tbOptaelValutaBelob.MinValue = (object)0.00;
        this.tbOptaelValutaBelob.Name = "tbOptaelValutaBelob";
        this.tbOptaelValutaBelob.Nullable = true;
        this.tbOptaelValutaBelob.NullText = "0";
        this.tbOptaelValutaBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelValutaBelob.PromptChar = ' ';
        this.tbOptaelValutaBelob.ReadOnly = true;
        this.tbOptaelValutaBelob.Size = new System.Drawing.Size(78, 30);
        this.tbOptaelValutaBelob.TabIndex = 310;
        this.tbOptaelValutaBelob.TabStop = false;
        this.tbOptaelValutaBelob.Enter += new System.EventHandler(this.tbOptaelValutaBelob_Enter);
        this.tbOptaelValutaBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptaelValutaBelob_KeyDown);
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
        this.label9.Location = new System.Drawing.Point(3, 12);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(40, 13);
        this.label9.TabIndex = 606;
        this.label9.Text = "Mønter";
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label32.Location = new System.Drawing.Point(253, 73);
        this.label32.Name = "label32";
        this.label32.Size = new System.Drawing.Size(101, 17);
        this.label32.TabIndex = 1010;
        this.label32.Text = "Salg Kont. d.d.";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label11.Location = new System.Drawing.Point(191, 246);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(44, 17);
        this.label11.TabIndex = 626;
        this.label11.Text = "Beløb";
        // 
        // tbSalgKontDD
        // 
        appearance314.BackColor = System.Drawing.Color.White;
        this.tbSalgKontDD.Appearance = appearance314;
        this.tbSalgKontDD.AutoSize = false;
        this.tbSalgKontDD.BackColor = System.Drawing.Color.White;
        this.tbSalgKontDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbSalgKontDD.Location = new System.Drawing.Point(371, 66);
        this.tbSalgKontDD.MaskInput = "{double:-8.2}";
        this.tbSalgKontDD.Name = "tbSalgKontDD";
        this.tbSalgKontDD.Nullable = true;
        this.tbSalgKontDD.NullText = "0";
        this.tbSalgKontDD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbSalgKontDD.PromptChar = ' ';
        this.tbSalgKontDD.ReadOnly = true;
        this.tbSalgKontDD.Size = new System.Drawing.Size(140, 30);
        this.tbSalgKontDD.TabIndex = 130;
        this.tbSalgKontDD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbSalgKontDD.TabStop = false;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label12.Location = new System.Drawing.Point(84, 246);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(40, 17);
        this.label12.TabIndex = 625;
        this.label12.Text = "Antal";
        // 
        // label30
        // 
        this.label30.AutoSize = true;
        this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label30.Location = new System.Drawing.Point(253, 145);
        this.label30.Name = "label30";
        this.label30.Size = new System.Drawing.Size(89, 17);
        this.label30.TabIndex = 1008;
        this.label30.Text = "Udbetalinger";
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
        this.label10.Location = new System.Drawing.Point(3, 250);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(37, 13);
        this.label10.TabIndex = 627;
        this.label10.Text = "Sedler";
        // 
        // tbTurnOverOut
        // 
        appearance322.BackColor = System.Drawing.Color.White;
        this.tbTurnOverOut.Appearance = appearance322;
        this.tbTurnOverOut.AutoSize = false;
        this.tbTurnOverOut.BackColor = System.Drawing.Color.White;
        this.tbTurnOverOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbTurnOverOut.Location = new System.Drawing.Point(371, 138);
        this.tbTurnOverOut.MaskInput = "{double:-8.2}";
        this.tbTurnOverOut.Name = "tbTurnOverOut";
        this.tbTurnOverOut.Nullable = true;
        this.tbTurnOverOut.NullText = "0";
        this.tbTurnOverOut.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbTurnOverOut.PromptChar = ' ';
        this.tbTurnOverOut.ReadOnly = true;
        this.tbTurnOverOut.Size = new System.Drawing.Size(140, 30);
        this.tbTurnOverOut.TabIndex = 150;
        this.tbTurnOverOut.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbTurnOverOut.TabStop = false;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label14.Location = new System.Drawing.Point(4, 417);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(64, 17);
        this.label14.TabIndex = 22;
        this.label14.Text = "1.000,00";
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label31.Location = new System.Drawing.Point(253, 109);
        this.label31.Name = "label31";
        this.label31.Size = new System.Drawing.Size(90, 17);
        this.label31.TabIndex = 1006;
        this.label31.Text = "Indbetalinger";
        // 
        // tbBelobOptael
        // 
        appearance325.BackColor = System.Drawing.Color.White;
        this.tbBelobOptael.Appearance = appearance325;
        this.tbBelobOptael.AutoSize = false;
        this.tbBelobOptael.BackColor = System.Drawing.Color.White;
        this.tbBelobOptael.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbBelobOptael.Location = new System.Drawing.Point(371, 210);
        this.tbBelobOptael.MaskInput = "{double:-8.2}";
        this.tbBelobOptael.MinValue = (object)0.00;
        this.tbBelobOptael.Name = "tbBelobOptael";
        this.tbBelobOptael.Nullable = true;
        this.tbBelobOptael.NullText = "0";
        this.tbBelobOptael.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbBelobOptael.PromptChar = ' ';
        this.tbBelobOptael.ReadOnly = true;
        this.tbBelobOptael.Size = new System.Drawing.Size(140, 30);
        this.tbBelobOptael.TabIndex = 400;
        this.tbBelobOptael.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbBelobOptael.TabStop = false;
        // 
        // tbTurnOverIn
        // 
        appearance329.BackColor = System.Drawing.Color.White;
        this.tbTurnOverIn.Appearance = appearance329;
        this.tbTurnOverIn.AutoSize = false;
        this.tbTurnOverIn.BackColor = System.Drawing.Color.White;
        this.tbTurnOverIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbTurnOverIn.Location = new System.Drawing.Point(371, 102);
        this.tbTurnOverIn.MaskInput = "{double:-8.2}";
        this.tbTurnOverIn.Name = "tbTurnOverIn";
        this.tbTurnOverIn.Nullable = true;
        this.tbTurnOverIn.NullText = "0";
        this.tbTurnOverIn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbTurnOverIn.PromptChar = ' ';
        this.tbTurnOverIn.ReadOnly = true;
        this.tbTurnOverIn.Size = new System.Drawing.Size(140, 30);
        this.tbTurnOverIn.TabIndex = 140;
        this.tbTurnOverIn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbTurnOverIn.TabStop = false;
        // 
        // tbOptael1000krBelob
        // 
        appearance331.BackColor = System.Drawing.Color.White;
        this.tbOptael1000krBelob.Appearance = appearance331;
        this.tbOptael1000krBelob.AutoSize = false;
        this.tbOptael1000krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael1000krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael1000krBelob.Location = new System.Drawing.Point(130, 410);
        this.tbOptael1000krBelob.MaskInput = "{double:8.2}";
        this.tbOptael1000krBelob.MinValue = (object)0.00;
        this.tbOptael1000krBelob.Name = "tbOptael1000krBelob";
        this.tbOptael1000krBelob.Nullable = true;
        this.tbOptael1000krBelob.NullText = "0";
        this.tbOptael1000krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael1000krBelob.PromptChar = ' ';
        this.tbOptael1000krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael1000krBelob.TabIndex = 300;
        this.tbOptael1000krBelob.Enter += new System.EventHandler(this.tbOptael1000krBelob_Enter);
        this.tbOptael1000krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael1000krBelob_KeyDown);
        // 
        // tbOptael50Ore
        // 
        appearance334.BackColor = System.Drawing.Color.White;
        this.tbOptael50Ore.Appearance = appearance334;
        this.tbOptael50Ore.AutoSize = false;
        this.tbOptael50Ore.BackColor = System.Drawing.Color.White;
        this.tbOptael50Ore.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael50Ore.Location = new System.Drawing.Point(74, 30);
        this.tbOptael50Ore.MaskInput = "nnnnn";
        this.tbOptael50Ore.MaxValue = (object)99999;
        this.tbOptael50Ore.MinValue = (object)0.00;
        this.tbOptael50Ore.Name = "tbOptael50Ore";
        this.tbOptael50Ore.PromptChar = ' ';
        this.tbOptael50Ore.Size = new System.Drawing.Size(50, 30);
        this.tbOptael50Ore.TabIndex = 0;
        this.tbOptael50Ore.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael50Ore.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael50Ore.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael50Ore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael50Ore_KeyDown);
        // 
        // tbOptaelDagSalg
        // 
        appearance336.BackColor = System.Drawing.Color.White;
        this.tbOptaelDagSalg.Appearance = appearance336;
        this.tbOptaelDagSalg.AutoSize = false;
        this.tbOptaelDagSalg.BackColor = System.Drawing.Color.White;
        this.tbOptaelDagSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelDagSalg.Location = new System.Drawing.Point(371, 174);
        this.tbOptaelDagSalg.MaskInput = "{double:-8.2}";
        this.tbOptaelDagSalg.Name = "tbOptaelDagSalg";
        this.tbOptaelDagSalg.Nullable = true;
        this.tbOptaelDagSalg.NullText = "0";
        this.tbOptaelDagSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelDagSalg.PromptChar = ' ';
        this.tbOptaelDagSalg.ReadOnly = true;
        this.tbOptaelDagSalg.Size = new System.Drawing.Size(140, 30);
        this.tbOptaelDagSalg.TabIndex = 160;
        this.tbOptaelDagSalg.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptaelDagSalg.TabStop = false;
        // 
        // tbOptael50OreBelob
        // 
        appearance339.BackColor = System.Drawing.Color.White;
        this.tbOptael50OreBelob.Appearance = appearance339;
        this.tbOptael50OreBelob.AutoSize = false;
        this.tbOptael50OreBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael50OreBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael50OreBelob.Location = new System.Drawing.Point(130, 30);
        this.tbOptael50OreBelob.MaskInput = "{double:8.2}";
        this.tbOptael50OreBelob.MinValue = (object)0.00;
        this.tbOptael50OreBelob.Name = "tbOptael50OreBelob";
        this.tbOptael50OreBelob.Nullable = true;
        this.tbOptael50OreBelob.NullText = "0";
        this.tbOptael50OreBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael50OreBelob.PromptChar = ' ';
        this.tbOptael50OreBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael50OreBelob.TabIndex = 200;
        this.tbOptael50OreBelob.Enter += new System.EventHandler(this.tbOptael50OreBelob_Enter);
        this.tbOptael50OreBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael50OreBelob_KeyDown);
        // 
        // tbOptael1000kr
        // 
        appearance341.BackColor = System.Drawing.Color.White;
        this.tbOptael1000kr.Appearance = appearance341;
        this.tbOptael1000kr.AutoSize = false;
        this.tbOptael1000kr.BackColor = System.Drawing.Color.White;
        this.tbOptael1000kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael1000kr.Location = new System.Drawing.Point(74, 410);
        this.tbOptael1000kr.MaskInput = "nnnnn";
        this.tbOptael1000kr.MaxValue = (object)99999;
        this.tbOptael1000kr.MinValue = (object)0.00;
        this.tbOptael1000kr.Name = "tbOptael1000kr";
        this.tbOptael1000kr.PromptChar = ' ';
        this.tbOptael1000kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael1000kr.TabIndex = 100;
        this.tbOptael1000kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael1000kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael1000kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael1000kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael1000kr_KeyDown);
        // 
        // lMedarbejderLoggedIn
        // 
        appearance343.FontData.ItalicAsString = "True";
        appearance343.TextHAlignAsString = "Left";
        this.lMedarbejderLoggedIn.Appearance = appearance343;
        this.lMedarbejderLoggedIn.AutoSize = true;
        this.lMedarbejderLoggedIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
        this.lMedarbejderLoggedIn.Location = new System.Drawing.Point(4, 511);
        this.lMedarbejderLoggedIn.Name = "lMedarbejderLoggedIn";
        this.lMedarbejderLoggedIn.Size = new System.Drawing.Size(155, 14);
        this.lMedarbejderLoggedIn.TabIndex = 1004;
        this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
        // 
        // tbOptaelBelobDiff
        // 
        appearance344.BackColor = System.Drawing.Color.White;
        this.tbOptaelBelobDiff.Appearance = appearance344;
        this.tbOptaelBelobDiff.AutoSize = false;
        this.tbOptaelBelobDiff.BackColor = System.Drawing.Color.White;
        this.tbOptaelBelobDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelBelobDiff.Location = new System.Drawing.Point(371, 246);
        this.tbOptaelBelobDiff.MaskInput = "{double:-8.2}";
        this.tbOptaelBelobDiff.Name = "tbOptaelBelobDiff";
        this.tbOptaelBelobDiff.Nullable = true;
        this.tbOptaelBelobDiff.NullText = "0";
        this.tbOptaelBelobDiff.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelBelobDiff.PromptChar = ' ';
        this.tbOptaelBelobDiff.ReadOnly = true;
        this.tbOptaelBelobDiff.Size = new System.Drawing.Size(140, 30);
        this.tbOptaelBelobDiff.TabIndex = 180;
        this.tbOptaelBelobDiff.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptaelBelobDiff.TabStop = false;
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label8.Location = new System.Drawing.Point(32, 37);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(36, 17);
        this.label8.TabIndex = 0;
        this.label8.Text = "0,50";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label15.Location = new System.Drawing.Point(16, 381);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(52, 17);
        this.label15.TabIndex = 618;
        this.label15.Text = "500,00";
        // 
        // tbOptael1kr
        // 
        appearance346.BackColor = System.Drawing.Color.White;
        this.tbOptael1kr.Appearance = appearance346;
        this.tbOptael1kr.AutoSize = false;
        this.tbOptael1kr.BackColor = System.Drawing.Color.White;
        this.tbOptael1kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael1kr.Location = new System.Drawing.Point(74, 66);
        this.tbOptael1kr.MaskInput = "nnnnn";
        this.tbOptael1kr.MaxValue = (object)99999;
        this.tbOptael1kr.MinValue = (object)0.00;
        this.tbOptael1kr.Name = "tbOptael1kr";
        this.tbOptael1kr.PromptChar = ' ';
        this.tbOptael1kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael1kr.TabIndex = 10;
        this.tbOptael1kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael1kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael1kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael1kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael1kr_KeyDown);
        // 
        // tbMorgenBeholdning
        // 
        appearance347.BackColor = System.Drawing.Color.White;
        this.tbMorgenBeholdning.Appearance = appearance347;
        this.tbMorgenBeholdning.AutoSize = false;
        this.tbMorgenBeholdning.BackColor = System.Drawing.Color.White;
        this.tbMorgenBeholdning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbMorgenBeholdning.Location = new System.Drawing.Point(371, 30);
        this.tbMorgenBeholdning.MaskInput = "{double:-8.2}";
        this.tbMorgenBeholdning.Name = "tbMorgenBeholdning";
        this.tbMorgenBeholdning.Nullable = true;
        this.tbMorgenBeholdning.NullText = "0";
        this.tbMorgenBeholdning.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbMorgenBeholdning.PromptChar = ' ';
        this.tbMorgenBeholdning.ReadOnly = true;
        this.tbMorgenBeholdning.Size = new System.Drawing.Size(140, 30);
        this.tbMorgenBeholdning.TabIndex = 120;
        this.tbMorgenBeholdning.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbMorgenBeholdning.TabStop = false;
        // 
        // tbOptael1krBelob
        // 
        appearance349.BackColor = System.Drawing.Color.White;
        this.tbOptael1krBelob.Appearance = appearance349;
        this.tbOptael1krBelob.AutoSize = false;
        this.tbOptael1krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael1krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael1krBelob.Location = new System.Drawing.Point(130, 66);
        this.tbOptael1krBelob.MaskInput = "{double:8.2}";
        this.tbOptael1krBelob.MinValue = (object)0.00;
        this.tbOptael1krBelob.Name = "tbOptael1krBelob";
        this.tbOptael1krBelob.Nullable = true;
        this.tbOptael1krBelob.NullText = "0";
        this.tbOptael1krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael1krBelob.PromptChar = ' ';
        this.tbOptael1krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael1krBelob.TabIndex = 210;
        this.tbOptael1krBelob.Enter += new System.EventHandler(this.tbOptael1krBelob_Enter);
        this.tbOptael1krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael1krBelob_KeyDown);
        // 
        // tbOptael500krBelob
        // 
        appearance351.BackColor = System.Drawing.Color.White;
        this.tbOptael500krBelob.Appearance = appearance351;
        this.tbOptael500krBelob.AutoSize = false;
        this.tbOptael500krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael500krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael500krBelob.Location = new System.Drawing.Point(130, 374);
        this.tbOptael500krBelob.MaskInput = "{double:8.2}";
        this.tbOptael500krBelob.MinValue = (object)0.00;
        this.tbOptael500krBelob.Name = "tbOptael500krBelob";
        this.tbOptael500krBelob.Nullable = true;
        this.tbOptael500krBelob.NullText = "0";
        this.tbOptael500krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael500krBelob.PromptChar = ' ';
        this.tbOptael500krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael500krBelob.TabIndex = 290;
        this.tbOptael500krBelob.Enter += new System.EventHandler(this.tbOptael500krBelob_Enter);
        this.tbOptael500krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael500krBelob_KeyDown);
        // 
        // tbIndsaetBank
        // 
        appearance352.BackColor = System.Drawing.Color.White;
        this.tbIndsaetBank.Appearance = appearance352;
        this.tbIndsaetBank.AutoSize = false;
        this.tbIndsaetBank.BackColor = System.Drawing.Color.White;
        this.tbIndsaetBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbIndsaetBank.Location = new System.Drawing.Point(371, 282);
        this.tbIndsaetBank.MaskInput = "{double:-8.2}";
        this.tbIndsaetBank.MinValue = (object)0.00;
        this.tbIndsaetBank.Name = "tbIndsaetBank";
        this.tbIndsaetBank.Nullable = true;
        this.tbIndsaetBank.NullText = "0";
        this.tbIndsaetBank.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbIndsaetBank.PromptChar = ' ';
        this.tbIndsaetBank.Size = new System.Drawing.Size(140, 30);
        this.tbIndsaetBank.TabIndex = 410;
        this.tbIndsaetBank.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbIndsaetBank.Enter += new System.EventHandler(this.tbIndsaetBank_Enter);
        this.tbIndsaetBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbIndsaetBank_KeyDown);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label1.Location = new System.Drawing.Point(32, 73);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(36, 17);
        this.label1.TabIndex = 591;
        this.label1.Text = "1,00";
        // 
        // tbOptael500kr
        // 
        appearance353.BackColor = System.Drawing.Color.White;
        this.tbOptael500kr.Appearance = appearance353;
        this.tbOptael500kr.AutoSize = false;
        this.tbOptael500kr.BackColor = System.Drawing.Color.White;
        this.tbOptael500kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael500kr.Location = new System.Drawing.Point(74, 374);
        this.tbOptael500kr.MaskInput = "nnnnn";
        this.tbOptael500kr.MaxValue = (object)99999;
        this.tbOptael500kr.MinValue = (object)0.00;
        this.tbOptael500kr.Name = "tbOptael500kr";
        this.tbOptael500kr.PromptChar = ' ';
        this.tbOptael500kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael500kr.TabIndex = 90;
        this.tbOptael500kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael500kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael500kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael500kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael500kr_KeyDown);
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label13.Location = new System.Drawing.Point(252, 289);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(63, 17);
        this.label13.TabIndex = 633;
        this.label13.Text = "Til depot";
        // 
        // tbOptael2kr
        // 
        appearance355.BackColor = System.Drawing.Color.White;
        this.tbOptael2kr.Appearance = appearance355;
        this.tbOptael2kr.AutoSize = false;
        this.tbOptael2kr.BackColor = System.Drawing.Color.White;
        this.tbOptael2kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael2kr.Location = new System.Drawing.Point(74, 102);
        this.tbOptael2kr.MaskInput = "nnnnn";
        this.tbOptael2kr.MaxValue = (object)99999;
        this.tbOptael2kr.MinValue = (object)0.00;
        this.tbOptael2kr.Name = "tbOptael2kr";
        this.tbOptael2kr.PromptChar = ' ';
        this.tbOptael2kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael2kr.TabIndex = 20;
        this.tbOptael2kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael2kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael2kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael2kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael2kr_KeyDown);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label16.Location = new System.Drawing.Point(16, 345);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(52, 17);
        this.label16.TabIndex = 615;
        this.label16.Text = "200,00";
        // 
        // tbOptaelDagSalgAndre
        // 
        appearance356.BackColor = System.Drawing.Color.White;
        this.tbOptaelDagSalgAndre.Appearance = appearance356;
        this.tbOptaelDagSalgAndre.AutoSize = false;
        this.tbOptaelDagSalgAndre.BackColor = System.Drawing.Color.White;
        this.tbOptaelDagSalgAndre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelDagSalgAndre.Location = new System.Drawing.Point(371, 445);
        this.tbOptaelDagSalgAndre.MaskInput = "{double:-8.2}";
        this.tbOptaelDagSalgAndre.Name = "tbOptaelDagSalgAndre";
        this.tbOptaelDagSalgAndre.Nullable = true;
        this.tbOptaelDagSalgAndre.NullText = "0";
        this.tbOptaelDagSalgAndre.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelDagSalgAndre.PromptChar = ' ';
        this.tbOptaelDagSalgAndre.ReadOnly = true;
        this.tbOptaelDagSalgAndre.Size = new System.Drawing.Size(140, 30);
        this.tbOptaelDagSalgAndre.TabIndex = 220;
        this.tbOptaelDagSalgAndre.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptaelDagSalgAndre.TabStop = false;
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label19.Location = new System.Drawing.Point(252, 325);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(96, 17);
        this.label19.TabIndex = 634;
        this.label19.Text = "Beholdning A.";
        // 
        // tbOptael2krBelob
        // 
        appearance357.BackColor = System.Drawing.Color.White;
        this.tbOptael2krBelob.Appearance = appearance357;
        this.tbOptael2krBelob.AutoSize = false;
        this.tbOptael2krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael2krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael2krBelob.Location = new System.Drawing.Point(130, 102);
        this.tbOptael2krBelob.MaskInput = "{double:8.2}";
        this.tbOptael2krBelob.MinValue = (object)0.00;
        this.tbOptael2krBelob.Name = "tbOptael2krBelob";
        this.tbOptael2krBelob.Nullable = true;
        this.tbOptael2krBelob.NullText = "0";
        this.tbOptael2krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael2krBelob.PromptChar = ' ';
        this.tbOptael2krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael2krBelob.TabIndex = 220;
        this.tbOptael2krBelob.Enter += new System.EventHandler(this.tbOptael2krBelob_Enter);
        this.tbOptael2krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael2krBelob_KeyDown);
        // 
        // tbOptael200krBelob
        // 
        appearance318.BackColor = System.Drawing.Color.White;
        this.tbOptael200krBelob.Appearance = appearance318;
        this.tbOptael200krBelob.AutoSize = false;
        this.tbOptael200krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael200krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael200krBelob.Location = new System.Drawing.Point(130, 338);
        this.tbOptael200krBelob.MaskInput = "{double:8.2}";
        this.tbOptael200krBelob.MinValue = (object)0.00;
        this.tbOptael200krBelob.Name = "tbOptael200krBelob";
        this.tbOptael200krBelob.Nullable = true;
        this.tbOptael200krBelob.NullText = "0";
        this.tbOptael200krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael200krBelob.PromptChar = ' ';
        this.tbOptael200krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael200krBelob.TabIndex = 280;
        this.tbOptael200krBelob.Enter += new System.EventHandler(this.tbOptael200krBelob_Enter);
        this.tbOptael200krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael200krBelob_KeyDown);
        // 
        // label28
        // 
        this.label28.AutoSize = true;
        this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label28.Location = new System.Drawing.Point(253, 449);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(75, 17);
        this.label28.TabIndex = 658;
        this.label28.Text = "Andet salg";
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label20.Location = new System.Drawing.Point(253, 253);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(101, 17);
        this.label20.TabIndex = 635;
        this.label20.Text = "Difference d.d.";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label2.Location = new System.Drawing.Point(32, 109);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(36, 17);
        this.label2.TabIndex = 594;
        this.label2.Text = "2,00";
        // 
        // tbOptael200kr
        // 
        appearance366.BackColor = System.Drawing.Color.White;
        this.tbOptael200kr.Appearance = appearance366;
        this.tbOptael200kr.AutoSize = false;
        this.tbOptael200kr.BackColor = System.Drawing.Color.White;
        this.tbOptael200kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael200kr.Location = new System.Drawing.Point(74, 338);
        this.tbOptael200kr.MaskInput = "nnnnn";
        this.tbOptael200kr.MaxValue = (object)99999;
        this.tbOptael200kr.MinValue = (object)0.00;
        this.tbOptael200kr.Name = "tbOptael200kr";
        this.tbOptael200kr.PromptChar = ' ';
        this.tbOptael200kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael200kr.TabIndex = 80;
        this.tbOptael200kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael200kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael200kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael200kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael200kr_KeyDown);
        // 
        // tbOptaelOreAfrund
        // 
        appearance368.BackColor = System.Drawing.Color.White;
        this.tbOptaelOreAfrund.Appearance = appearance368;
        this.tbOptaelOreAfrund.AutoSize = false;
        this.tbOptaelOreAfrund.BackColor = System.Drawing.Color.White;
        this.tbOptaelOreAfrund.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelOreAfrund.Location = new System.Drawing.Point(371, 354);
        this.tbOptaelOreAfrund.MaskInput = "{double:-8.2}";
        this.tbOptaelOreAfrund.Name = "tbOptaelOreAfrund";
        this.tbOptaelOreAfrund.Nullable = true;
        this.tbOptaelOreAfrund.NullText = "0";
        this.tbOptaelOreAfrund.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelOreAfrund.PromptChar = ' ';
        this.tbOptaelOreAfrund.ReadOnly = true;
        this.tbOptaelOreAfrund.Size = new System.Drawing.Size(140, 30);
        this.tbOptaelOreAfrund.TabIndex = 210;
        this.tbOptaelOreAfrund.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptaelOreAfrund.TabStop = false;
        // 
        // tbOptael5kr
        // 
        appearance371.BackColor = System.Drawing.Color.White;
        this.tbOptael5kr.Appearance = appearance371;
        this.tbOptael5kr.AutoSize = false;
        this.tbOptael5kr.BackColor = System.Drawing.Color.White;
        this.tbOptael5kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael5kr.Location = new System.Drawing.Point(74, 138);
        this.tbOptael5kr.MaskInput = "nnnnn";
        this.tbOptael5kr.MaxValue = (object)99999;
        this.tbOptael5kr.MinValue = (object)0.00;
        this.tbOptael5kr.Name = "tbOptael5kr";
        this.tbOptael5kr.PromptChar = ' ';
        this.tbOptael5kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael5kr.TabIndex = 30;
        this.tbOptael5kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael5kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael5kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael5kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael5kr_KeyDown);
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label17.Location = new System.Drawing.Point(16, 309);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(52, 17);
        this.label17.TabIndex = 612;
        this.label17.Text = "100,00";
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label27.ForeColor = System.Drawing.Color.Green;
        this.label27.Location = new System.Drawing.Point(253, 495);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(86, 17);
        this.label27.TabIndex = 656;
        this.label27.Text = "Oms. kasse.";
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label21.Location = new System.Drawing.Point(253, 361);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(87, 17);
        this.label21.TabIndex = 637;
        this.label21.Text = "Øre diff. d.d.";
        // 
        // tbOptael5krBelob
        // 
        appearance373.BackColor = System.Drawing.Color.White;
        this.tbOptael5krBelob.Appearance = appearance373;
        this.tbOptael5krBelob.AutoSize = false;
        this.tbOptael5krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael5krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael5krBelob.Location = new System.Drawing.Point(130, 138);
        this.tbOptael5krBelob.MaskInput = "{double:8.2}";
        this.tbOptael5krBelob.MinValue = (object)0.00;
        this.tbOptael5krBelob.Name = "tbOptael5krBelob";
        this.tbOptael5krBelob.Nullable = true;
        this.tbOptael5krBelob.NullText = "0";
        this.tbOptael5krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael5krBelob.PromptChar = ' ';
        this.tbOptael5krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael5krBelob.TabIndex = 230;
        this.tbOptael5krBelob.Enter += new System.EventHandler(this.tbOptael5krBelob_Enter);
        this.tbOptael5krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael5krBelob_KeyDown);
        // 
        // tbOptael100krBelob
        // 
        appearance376.BackColor = System.Drawing.Color.White;
        this.tbOptael100krBelob.Appearance = appearance376;
        this.tbOptael100krBelob.AutoSize = false;
        this.tbOptael100krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael100krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael100krBelob.Location = new System.Drawing.Point(130, 302);
        this.tbOptael100krBelob.MaskInput = "{double:8.2}";
        this.tbOptael100krBelob.MinValue = (object)0.00;
        this.tbOptael100krBelob.Name = "tbOptael100krBelob";
        this.tbOptael100krBelob.Nullable = true;
        this.tbOptael100krBelob.NullText = "0";
        this.tbOptael100krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael100krBelob.PromptChar = ' ';
        this.tbOptael100krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael100krBelob.TabIndex = 270;
        this.tbOptael100krBelob.Enter += new System.EventHandler(this.tbOptael100krBelob_Enter);
        this.tbOptael100krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael100krBelob_KeyDown);
        // 
        // tbDagsSalgVare
        // 
        appearance374.BackColor = System.Drawing.Color.White;
        appearance374.ForeColor = System.Drawing.Color.Green;
        this.tbDagsSalgVare.Appearance = appearance374;
        this.tbDagsSalgVare.AutoSize = false;
        this.tbDagsSalgVare.BackColor = System.Drawing.Color.White;
        this.tbDagsSalgVare.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbDagsSalgVare.Location = new System.Drawing.Point(371, 488);
        this.tbDagsSalgVare.MaskInput = "{double:-8.2}";
        this.tbDagsSalgVare.Name = "tbDagsSalgVare";
        this.tbDagsSalgVare.Nullable = true;
        this.tbDagsSalgVare.NullText = "0";
        this.tbDagsSalgVare.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbDagsSalgVare.PromptChar = ' ';
        this.tbDagsSalgVare.Size = new System.Drawing.Size(140, 30);
        this.tbDagsSalgVare.TabIndex = 230;
        this.tbDagsSalgVare.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbDagsSalgVare.TabStop = false;
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label22.Location = new System.Drawing.Point(253, 181);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(116, 17);
        this.label22.TabIndex = 638;
        this.label22.Text = "* Beholdning d.d.";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label3.Location = new System.Drawing.Point(32, 145);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(36, 17);
        this.label3.TabIndex = 597;
        this.label3.Text = "5,00";
        // 
        // tbOptael100kr
        // 
        appearance379.BackColor = System.Drawing.Color.White;
        this.tbOptael100kr.Appearance = appearance379;
        this.tbOptael100kr.AutoSize = false;
        this.tbOptael100kr.BackColor = System.Drawing.Color.White;
        this.tbOptael100kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael100kr.Location = new System.Drawing.Point(74, 302);
        this.tbOptael100kr.MaskInput = "nnnnn";
        this.tbOptael100kr.MaxValue = (object)99999;
        this.tbOptael100kr.MinValue = (object)0.00;
        this.tbOptael100kr.Name = "tbOptael100kr";
        this.tbOptael100kr.PromptChar = ' ';
        this.tbOptael100kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael100kr.TabIndex = 70;
        this.tbOptael100kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael100kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael100kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael100kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael100kr_KeyDown);
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label24.Location = new System.Drawing.Point(253, 33);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(98, 17);
        this.label24.TabIndex = 654;
        this.label24.Text = "Beholdning M.";
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
        this.label23.Location = new System.Drawing.Point(253, 217);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(74, 17);
        this.label23.TabIndex = 639;
        this.label23.Text = "Optalt d.d.";
        // 
        // tbOptael10kr
        // 
        appearance381.BackColor = System.Drawing.Color.White;
        this.tbOptael10kr.Appearance = appearance381;
        this.tbOptael10kr.AutoSize = false;
        this.tbOptael10kr.BackColor = System.Drawing.Color.White;
        this.tbOptael10kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael10kr.Location = new System.Drawing.Point(74, 174);
        this.tbOptael10kr.MaskInput = "nnnnn";
        this.tbOptael10kr.MaxValue = (object)99999;
        this.tbOptael10kr.MinValue = (object)0.00;
        this.tbOptael10kr.Name = "tbOptael10kr";
        this.tbOptael10kr.PromptChar = ' ';
        this.tbOptael10kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael10kr.TabIndex = 40;
        this.tbOptael10kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael10kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael10kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael10kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael10kr_KeyDown);
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label18.Location = new System.Drawing.Point(24, 273);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(44, 17);
        this.label18.TabIndex = 609;
        this.label18.Text = "50,00";
        // 
        // tbAftenBeholdning
        // 
        appearance319.BackColor = System.Drawing.Color.White;
        this.tbAftenBeholdning.Appearance = appearance319;
        this.tbAftenBeholdning.AutoSize = false;
        this.tbAftenBeholdning.BackColor = System.Drawing.Color.White;
        this.tbAftenBeholdning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbAftenBeholdning.Location = new System.Drawing.Point(371, 318);
        this.tbAftenBeholdning.MaskInput = "{double:-8.2}";
        this.tbAftenBeholdning.Name = "tbAftenBeholdning";
        this.tbAftenBeholdning.Nullable = true;
        this.tbAftenBeholdning.NullText = "0";
        this.tbAftenBeholdning.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbAftenBeholdning.PromptChar = ' ';
        this.tbAftenBeholdning.ReadOnly = true;
        this.tbAftenBeholdning.Size = new System.Drawing.Size(140, 30);
        this.tbAftenBeholdning.TabIndex = 200;
        this.tbAftenBeholdning.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbAftenBeholdning.TabStop = false;
        // 
        // tbOptael50krBelob
        // 
        appearance359.BackColor = System.Drawing.Color.White;
        this.tbOptael50krBelob.Appearance = appearance359;
        this.tbOptael50krBelob.AutoSize = false;
        this.tbOptael50krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael50krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael50krBelob.Location = new System.Drawing.Point(130, 266);
        this.tbOptael50krBelob.MaskInput = "{double:8.2}";
        this.tbOptael50krBelob.MinValue = (object)0.00;
        this.tbOptael50krBelob.Name = "tbOptael50krBelob";
        this.tbOptael50krBelob.Nullable = true;
        this.tbOptael50krBelob.NullText = "0";
        this.tbOptael50krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael50krBelob.PromptChar = ' ';
        this.tbOptael50krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael50krBelob.TabIndex = 260;
        this.tbOptael50krBelob.Enter += new System.EventHandler(this.tbOptael50krBelob_Enter);
        this.tbOptael50krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael50krBelob_KeyDown);
        // 
        // tbOptael10krBelob
        // 
        appearance383.BackColor = System.Drawing.Color.White;
        this.tbOptael10krBelob.Appearance = appearance383;
        this.tbOptael10krBelob.AutoSize = false;
        this.tbOptael10krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael10krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael10krBelob.Location = new System.Drawing.Point(130, 174);
        this.tbOptael10krBelob.MaskInput = "{double:8.2}";
        this.tbOptael10krBelob.MinValue = (object)0.00;
        this.tbOptael10krBelob.Name = "tbOptael10krBelob";
        this.tbOptael10krBelob.Nullable = true;
        this.tbOptael10krBelob.NullText = "0";
        this.tbOptael10krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael10krBelob.PromptChar = ' ';
        this.tbOptael10krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael10krBelob.TabIndex = 240;
        this.tbOptael10krBelob.Enter += new System.EventHandler(this.tbOptael10krBelob_Enter);
        this.tbOptael10krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael10krBelob_KeyDown);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label7.Location = new System.Drawing.Point(84, 10);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(40, 17);
        this.label7.TabIndex = 643;
        this.label7.Text = "Antal";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label4.Location = new System.Drawing.Point(24, 181);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(44, 17);
        this.label4.TabIndex = 7;
        this.label4.Text = "10,00";
        // 
        // tbOptael50kr
        // 
        appearance361.BackColor = System.Drawing.Color.White;
        this.tbOptael50kr.Appearance = appearance361;
        this.tbOptael50kr.AutoSize = false;
        this.tbOptael50kr.BackColor = System.Drawing.Color.White;
        this.tbOptael50kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael50kr.Location = new System.Drawing.Point(74, 266);
        this.tbOptael50kr.MaskInput = "nnnnn";
        this.tbOptael50kr.MaxValue = (object)99999;
        this.tbOptael50kr.MinValue = (object)0.00;
        this.tbOptael50kr.Name = "tbOptael50kr";
        this.tbOptael50kr.PromptChar = ' ';
        this.tbOptael50kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael50kr.TabIndex = 60;
        this.tbOptael50kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael50kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael50kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael50kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael50kr_KeyDown);
        // 
        // tbOptael20kr
        // 
        appearance385.BackColor = System.Drawing.Color.White;
        this.tbOptael20kr.Appearance = appearance385;
        this.tbOptael20kr.AutoSize = false;
        this.tbOptael20kr.BackColor = System.Drawing.Color.White;
        this.tbOptael20kr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael20kr.Location = new System.Drawing.Point(74, 210);
        this.tbOptael20kr.MaskInput = "nnnnn";
        this.tbOptael20kr.MaxValue = (object)99999;
        this.tbOptael20kr.MinValue = (object)0.00;
        this.tbOptael20kr.Name = "tbOptael20kr";
        this.tbOptael20kr.PromptChar = ' ';
        this.tbOptael20kr.Size = new System.Drawing.Size(50, 30);
        this.tbOptael20kr.TabIndex = 50;
        this.tbOptael20kr.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
        this.tbOptael20kr.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptael20kr.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptael20kr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael20kr_KeyDown);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label6.Location = new System.Drawing.Point(191, 10);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(44, 17);
        this.label6.TabIndex = 644;
        this.label6.Text = "Beløb";
        // 
        // tbOptael20krBelob
        // 
        appearance321.BackColor = System.Drawing.Color.White;
        this.tbOptael20krBelob.Appearance = appearance321;
        this.tbOptael20krBelob.AutoSize = false;
        this.tbOptael20krBelob.BackColor = System.Drawing.Color.White;
        this.tbOptael20krBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptael20krBelob.Location = new System.Drawing.Point(130, 210);
        this.tbOptael20krBelob.MaskInput = "{double:8.2}";
        this.tbOptael20krBelob.MinValue = (object)0.00;
        this.tbOptael20krBelob.Name = "tbOptael20krBelob";
        this.tbOptael20krBelob.Nullable = true;
        this.tbOptael20krBelob.NullText = "0";
        this.tbOptael20krBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptael20krBelob.PromptChar = ' ';
        this.tbOptael20krBelob.Size = new System.Drawing.Size(105, 30);
        this.tbOptael20krBelob.TabIndex = 250;
        this.tbOptael20krBelob.Enter += new System.EventHandler(this.tbOptael20krBelob_Enter);
        this.tbOptael20krBelob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptael20krBelob_KeyDown);
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label26.Location = new System.Drawing.Point(424, 10);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(87, 17);
        this.label26.TabIndex = 647;
        this.label26.Text = "Kontant salg";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.label5.Location = new System.Drawing.Point(24, 217);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(44, 17);
        this.label5.TabIndex = 603;
        this.label5.Text = "20,00";
        // 
        // tbOptaelValuta
        // 
        appearance390.BackColor = System.Drawing.Color.White;
        this.tbOptaelValuta.Appearance = appearance390;
        this.tbOptaelValuta.AutoSize = false;
        this.tbOptaelValuta.BackColor = System.Drawing.Color.White;
        this.tbOptaelValuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.tbOptaelValuta.Location = new System.Drawing.Point(74, 472);
        this.tbOptaelValuta.MaskInput = "{double:8.2}";
        this.tbOptaelValuta.MinValue = (object)0.00;
        this.tbOptaelValuta.Name = "tbOptaelValuta";
        this.tbOptaelValuta.Nullable = true;
        this.tbOptaelValuta.NullText = "0";
        this.tbOptaelValuta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
        this.tbOptaelValuta.PromptChar = ' ';
        this.tbOptaelValuta.Size = new System.Drawing.Size(78, 30);
        this.tbOptaelValuta.TabIndex = 110;
        this.tbOptaelValuta.ValueChanged += new System.EventHandler(this.tbAmount_ValueChanged);
        this.tbOptaelValuta.Enter += new System.EventHandler(this.tbAmount_Enter);
        this.tbOptaelValuta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOptaelValuta_KeyDown);
        // 
        // ultraCalculator1
        // 
        button1.Key = ".";
        button1.KeyCodeAlternateValue = 190;
        button1.KeyCodeValue = 110;
        button1.Text = ",";
        this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            button1});
        this.ultraCalculator1.Location = new System.Drawing.Point(1028, 558);
        this.ultraCalculator1.Name = "ultraCalculator1";
        this.ultraCalculator1.Size = new System.Drawing.Size(31, 37);
        this.ultraCalculator1.TabIndex = 652;
        this.ultraCalculator1.Text = "0,";
        this.ultraCalculator1.Visible = false;
        // 
        // GridPaymentDetail
        // 
        this.GridPaymentDetail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this.GridPaymentDetail.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.GridPaymentDetail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        this.GridPaymentDetail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.GridPaymentDetail.DisplayLayout.GroupByBox.Hidden = true;
        this.GridPaymentDetail.DisplayLayout.MaxColScrollRegions = 1;
        this.GridPaymentDetail.DisplayLayout.MaxRowScrollRegions = 1;
        this.GridPaymentDetail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
        this.GridPaymentDetail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
        this.GridPaymentDetail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
        this.GridPaymentDetail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.GridPaymentDetail.DisplayLayout.Override.CellPadding = 0;
        this.GridPaymentDetail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
        this.GridPaymentDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.GridPaymentDetail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        this.GridPaymentDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        this.GridPaymentDetail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.GridPaymentDetail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.GridPaymentDetail.Location = new System.Drawing.Point(3, 591);
        this.GridPaymentDetail.Name = "GridPaymentDetail";
        this.GridPaymentDetail.Size = new System.Drawing.Size(525, 250);
        this.GridPaymentDetail.TabIndex = 1014;
        this.GridPaymentDetail.Text = "ultraGrid1";
        this.GridPaymentDetail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridPaymentDetail_InitializeLayout);
        this.GridPaymentDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridPaymentDetail_InitializeRow);
        // 
        // GbEmployeeLogin
        // 
        this.GbEmployeeLogin.Controls.Add(this.cbDatoForStatement);
        this.GbEmployeeLogin.Controls.Add(this.lMedarbejderTop);
        this.GbEmployeeLogin.Controls.Add(this.BtnCloseLogin);
        this.GbEmployeeLogin.Controls.Add(this.BtnOpenLogin);
        this.GbEmployeeLogin.Controls.Add(this.tbMedarbejderNo);
        this.GbEmployeeLogin.Controls.Add(this.lMedarbejderFindesIkke);
        this.GbEmployeeLogin.Controls.Add(this.ultraLabel1);
        this.GbEmployeeLogin.Location = new System.Drawing.Point(1114, 32);
        this.GbEmployeeLogin.Name = "GbEmployeeLogin";
        this.GbEmployeeLogin.Size = new System.Drawing.Size(369, 203);
        this.GbEmployeeLogin.TabIndex = 1028;
        this.GbEmployeeLogin.Text = "Medarbejder login";
        // 
        // cbDatoForStatement
        // 
        appearance333.BackColor = System.Drawing.Color.White;
        this.cbDatoForStatement.Appearance = appearance333;
        this.cbDatoForStatement.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
        this.cbDatoForStatement.BackColor = System.Drawing.Color.White;
        this.cbDatoForStatement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
        this.cbDatoForStatement.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
        appearance335.ForeColor = System.Drawing.Color.Fuchsia;
        this.cbDatoForStatement.DropDownAppearance = appearance335;
        this.cbDatoForStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
        this.cbDatoForStatement.Location = new System.Drawing.Point(17, 144);
        this.cbDatoForStatement.Name = "cbDatoForStatement";
        this.cbDatoForStatement.NullText = "00-00-0000";
        this.cbDatoForStatement.Size = new System.Drawing.Size(172, 39);
        dateTimeIncrement1.Days = 1;
        this.cbDatoForStatement.SpinIncrement = dateTimeIncrement1;
        this.cbDatoForStatement.TabIndex = 1030;
        this.cbDatoForStatement.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
        this.cbDatoForStatement.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
        this.cbDatoForStatement.AfterCloseUp += new System.EventHandler(this.cbDatoForStatement_AfterCloseUp);
        this.cbDatoForStatement.Click += new System.EventHandler(this.cbDatoForStatement_Enter);
        this.cbDatoForStatement.Enter += new System.EventHandler(this.cbDatoForStatement_Enter);
        this.cbDatoForStatement.Leave += new System.EventHandler(this.cbDatoForStatement_Leave);
        // 
        // lMedarbejderTop
        // 
        this.lMedarbejderTop.AutoSize = true;
        this.lMedarbejderTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lMedarbejderTop.Location = new System.Drawing.Point(17, 29);
        this.lMedarbejderTop.Name = "lMedarbejderTop";
        this.lMedarbejderTop.Size = new System.Drawing.Size(149, 17);
        this.lMedarbejderTop.TabIndex = 56;
        this.lMedarbejderTop.Text = "Indtast medarbejdernr.";
        // 
        // BtnCloseLogin
        // 
        appearance363.BackColor = System.Drawing.Color.Transparent;
        appearance363.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance363.BorderColor = System.Drawing.Color.Transparent;
        appearance363.BorderColor2 = System.Drawing.Color.Transparent;
        appearance363.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance363.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance46.ImageBackground");
        this.BtnCloseLogin.Appearance = appearance363;
        this.BtnCloseLogin.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.BtnCloseLogin.Cursor = System.Windows.Forms.Cursors.Hand;
        this.BtnCloseLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        this.BtnCloseLogin.Location = new System.Drawing.Point(212, 38);
        this.BtnCloseLogin.Name = "BtnCloseLogin";
        this.BtnCloseLogin.Padding = new System.Drawing.Size(5, 5);
        this.BtnCloseLogin.Size = new System.Drawing.Size(140, 70);
        this.BtnCloseLogin.TabIndex = 1029;
        this.BtnCloseLogin.TabStop = false;
        this.BtnCloseLogin.Text = "Luk (F2)";
        this.BtnCloseLogin.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.BtnCloseLogin.Click += new System.EventHandler(this.buLukKasse_Click);
        // 
        // BtnOpenLogin
        // 
        appearance377.BackColor = System.Drawing.Color.Transparent;
        appearance377.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance377.BorderColor = System.Drawing.Color.Transparent;
        appearance377.BorderColor2 = System.Drawing.Color.Transparent;
        appearance377.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance377.ImageBackground = (System.Drawing.Image)resources.GetObject("appearance47.ImageBackground");
        this.BtnOpenLogin.Appearance = appearance377;
        this.BtnOpenLogin.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.BtnOpenLogin.Cursor = System.Windows.Forms.Cursors.Hand;
        this.BtnOpenLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        this.BtnOpenLogin.Location = new System.Drawing.Point(212, 121);
        this.BtnOpenLogin.Name = "BtnOpenLogin";
        this.BtnOpenLogin.Padding = new System.Drawing.Size(5, 5);
        this.BtnOpenLogin.Size = new System.Drawing.Size(140, 70);
        this.BtnOpenLogin.TabIndex = 1031;
        this.BtnOpenLogin.TabStop = false;
        this.BtnOpenLogin.Text = "Åben (F6)";
        this.BtnOpenLogin.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.BtnOpenLogin.Click += new System.EventHandler(this.BtnOpenLogin_Click);
        // 
        // tbMedarbejderNo
        // 
        appearance378.TextHAlignAsString = "Center";
        this.tbMedarbejderNo.Appearance = appearance378;
        this.tbMedarbejderNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
        this.tbMedarbejderNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
        this.tbMedarbejderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        this.tbMedarbejderNo.Location = new System.Drawing.Point(17, 52);
        this.tbMedarbejderNo.Name = "tbMedarbejderNo";
        this.tbMedarbejderNo.Size = new System.Drawing.Size(172, 39);
        this.tbMedarbejderNo.TabIndex = 2;
        this.tbMedarbejderNo.Enter += new System.EventHandler(this.tbMedarbejderNo_Enter);
        this.tbMedarbejderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMedarbejderNo_KeyDown);
        // 
        // lMedarbejderFindesIkke
        // 
        this.lMedarbejderFindesIkke.AutoSize = true;
        this.lMedarbejderFindesIkke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.lMedarbejderFindesIkke.Location = new System.Drawing.Point(18, 91);
        this.lMedarbejderFindesIkke.Name = "lMedarbejderFindesIkke";
        this.lMedarbejderFindesIkke.Size = new System.Drawing.Size(154, 17);
        this.lMedarbejderFindesIkke.TabIndex = 57;
        this.lMedarbejderFindesIkke.Text = "Medarbejder findes ikke!";
        this.lMedarbejderFindesIkke.Visible = false;
        // 
        // ultraLabel1
        // 
        this.ultraLabel1.AutoSize = true;
        this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.ultraLabel1.Location = new System.Drawing.Point(17, 121);
        this.ultraLabel1.Name = "ultraLabel1";
        this.ultraLabel1.Size = new System.Drawing.Size(157, 17);
        this.ultraLabel1.TabIndex = 603;
        this.ultraLabel1.Text = "Vælg dato for opgørelse";
        // 
        // ultraTabPageControl2
        // 
        this.ultraTabPageControl2.Controls.Add(this.gbBetalTyper);
        this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
        this.ultraTabPageControl2.Name = "ultraTabPageControl2";
        this.ultraTabPageControl2.Size = new System.Drawing.Size(1646, 1031);
        // 
        // gbBetalTyper
        // 
        this.gbBetalTyper.Controls.Add(this.gridBetalType);
        this.gbBetalTyper.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbBetalTyper.Location = new System.Drawing.Point(0, 0);
        this.gbBetalTyper.Name = "gbBetalTyper";
        this.gbBetalTyper.Size = new System.Drawing.Size(1646, 1031);
        this.gbBetalTyper.TabIndex = 558;
        this.gbBetalTyper.Text = "Betalingstyper";
        // 
        // gridBetalType
        // 
        this.gridBetalType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this.gridBetalType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.gridBetalType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        this.gridBetalType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.gridBetalType.DisplayLayout.GroupByBox.Hidden = true;
        this.gridBetalType.DisplayLayout.MaxColScrollRegions = 1;
        this.gridBetalType.DisplayLayout.MaxRowScrollRegions = 1;
        this.gridBetalType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
        this.gridBetalType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
        this.gridBetalType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
        this.gridBetalType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.gridBetalType.DisplayLayout.Override.CellPadding = 0;
        this.gridBetalType.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
        this.gridBetalType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.gridBetalType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        this.gridBetalType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        this.gridBetalType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.gridBetalType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.gridBetalType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridBetalType.Location = new System.Drawing.Point(3, 16);
        this.gridBetalType.Name = "gridBetalType";
        this.gridBetalType.Size = new System.Drawing.Size(1640, 1012);
        this.gridBetalType.TabIndex = 2;
        this.gridBetalType.Text = "ultraGrid1";
        this.gridBetalType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBetalType_InitializeLayout);
        this.gridBetalType.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBetalType_InitializeRow);
        // 
        // LandaroDailyCashStatements_Fill_Panel
        // 
        this.LandaroDailyCashStatements_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
        this.LandaroDailyCashStatements_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.LandaroDailyCashStatements_Fill_Panel.Location = new System.Drawing.Point(8, 32);
        this.LandaroDailyCashStatements_Fill_Panel.Name = "LandaroDailyCashStatements_Fill_Panel";
        this.LandaroDailyCashStatements_Fill_Panel.Size = new System.Drawing.Size(1650, 1076);
        this.LandaroDailyCashStatements_Fill_Panel.TabIndex = 8;
        // 
        // LandaroDailyCashStatements_Fill_Panel.ClientArea
        // 
        this.LandaroDailyCashStatements_Fill_Panel.ClientArea.Controls.Add(this.tcKasser);
        // 
        // tcKasser
        // 
        this.tcKasser.Controls.Add(this.ultraTabSharedControlsPage1);
        this.tcKasser.Controls.Add(this.ultraTabPageControl1);
        this.tcKasser.Controls.Add(this.ultraTabPageControl2);
        this.tcKasser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcKasser.Location = new System.Drawing.Point(0, 0);
        this.tcKasser.Margin = new System.Windows.Forms.Padding(4);
        this.tcKasser.Name = "tcKasser";
        this.tcKasser.SharedControlsPage = this.ultraTabSharedControlsPage1;
        this.tcKasser.Size = new System.Drawing.Size(1650, 1076);
        this.tcKasser.TabIndex = 18;
        ultraTab1.TabPage = this.ultraTabPageControl1;
        ultraTab1.Text = "Optælling";
        ultraTab2.TabPage = this.ultraTabPageControl2;
        ultraTab2.Text = "Betalingstyper";
        this.tcKasser.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
        // 
        // ultraTabSharedControlsPage1
        // 
        this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
        this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
        this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1646, 1031);
        // 
        // ultraTouchProvider1
        // 
        this.ultraTouchProvider1.ContainingControl = this;
        // 
        // ultraFormManager1
        // 
        this.ultraFormManager1.Form = this;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.Name = "_LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left";
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 1076);
        // 
        // _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right
        // 
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1658, 32);
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.Name = "_LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right";
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 1076);
        // 
        // _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top
        // 
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.Name = "_LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top";
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1666, 32);
        // 
        // _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom
        // 
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1108);
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.Name = "_LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom";
        this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1666, 8);
        // 
        // ultraButton1
        // 
        this.ultraButton1.Location = new System.Drawing.Point(292, 394);
        this.ultraButton1.Name = "ultraButton1";
        this.ultraButton1.Size = new System.Drawing.Size(120, 39);
        this.ultraButton1.TabIndex = 1017;
        this.ultraButton1.Text = "ultraButton1";
        this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
        // 
        // LandaroDailyCashStatements_old
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(1666, 1116);
        this.Controls.Add(this.LandaroDailyCashStatements_Fill_Panel);
        this.Controls.Add(this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left);
        this.Controls.Add(this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right);
        this.Controls.Add(this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top);
        this.Controls.Add(this._LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom);
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.Name = "LandaroDailyCashStatements_old";
        this.Text = "LandaroDailyCashStatements_old";
        this.Load += new System.EventHandler(this.LandaroDailyCashStatements_Load);
        this.Shown += new System.EventHandler(this.LandaroDailyCashStatements_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroDailyCashStatements_KeyDown);
        this.ultraTabPageControl1.ResumeLayout(false);
        this.ultraPanel1.ClientArea.ResumeLayout(false);
        this.ultraPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gbOptaelling)).EndInit();
        this.gbOptaelling.ResumeLayout(false);
        this.gbOptaelling.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.GridWithdrawsDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GbNumKeyboard)).EndInit();
        this.GbNumKeyboard.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gbBelobOptaelling)).EndInit();
        this.gbBelobOptaelling.ResumeLayout(false);
        this.PnlCounting.ClientArea.ResumeLayout(false);
        this.PnlCounting.ClientArea.PerformLayout();
        this.PnlCounting.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelValutaBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbSalgKontDD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverOut)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbBelobOptael)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbTurnOverIn)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1000krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50Ore)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelDagSalg)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50OreBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1000kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelBelobDiff)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbMorgenBeholdning)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael1krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael500krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbIndsaetBank)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael500kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael2kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelDagSalgAndre)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael2krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael200krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael200kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelOreAfrund)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael5kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael5krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael100krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbDagsSalgVare)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael100kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael10kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbAftenBeholdning)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael10krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael50kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael20kr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptael20krBelob)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbOptaelValuta)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridPaymentDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GbEmployeeLogin)).EndInit();
        this.GbEmployeeLogin.ResumeLayout(false);
        this.GbEmployeeLogin.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbDatoForStatement)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tbMedarbejderNo)).EndInit();
        this.ultraTabPageControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gbBetalTyper)).EndInit();
        this.gbBetalTyper.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridBetalType)).EndInit();
        this.LandaroDailyCashStatements_Fill_Panel.ClientArea.ResumeLayout(false);
        this.LandaroDailyCashStatements_Fill_Panel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tcKasser)).EndInit();
        this.tcKasser.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
        this.ResumeLayout(false);

    }
  }
}
