namespace Landaro.Dallelix
{
    partial class LandaroPosSale2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosSale2));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton15 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(15);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.touchKeyBoardNumBig1 = new TouchKeyBoard.TouchKeyBoardNumBig();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.touchKeyBoardNumBigMore1 = new TouchKeyBoard.TouchKeyBoardNumBigMore();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.LandaroPosSale_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pTop = new Infragistics.Win.Misc.UltraPanel();
            this.uGridItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pTopForm = new Infragistics.Win.Misc.UltraPanel();
            this.pItem = new Infragistics.Win.Misc.UltraPanel();
            this.lVersion = new Infragistics.Win.Misc.UltraLabel();
            this.paMedArbejderLogin = new Infragistics.Win.Misc.UltraPanel();
            this.gbLastSale = new Infragistics.Win.Misc.UltraGroupBox();
            this.lLastSalePengeModtaget = new Infragistics.Win.Misc.UltraLabel();
            this.buDagenSalg = new System.Windows.Forms.Button();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.buLukKasse = new System.Windows.Forms.Button();
            this.lLastSaleByttePenge = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleBelob = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleBonNo = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleMedarbejderName = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleDateTime = new Infragistics.Win.Misc.UltraLabel();
            this.gbMedarbejderTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.pbLandaroLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lMedarbejderFindesIkke = new Infragistics.Win.Misc.UltraLabel();
            this.tbMedarbejderNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lMedarbejderTop = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.buCancelLine = new System.Windows.Forms.Button();
            this.pBetaling = new Infragistics.Win.Misc.UltraPanel();
            this.lMedarbejderLoggedIn = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalBelobSalg = new Infragistics.Win.Misc.UltraLabel();
            this.tbTotalBelobSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buCancelSale = new System.Windows.Forms.Button();
            this.buBetaling = new System.Windows.Forms.Button();
            this.lVareTilSalg = new Infragistics.Win.Misc.UltraLabel();
            this.buF3 = new System.Windows.Forms.Button();
            this.lTotalBelob = new Infragistics.Win.Misc.UltraLabel();
            this.tbTotalBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lRabatBelob = new Infragistics.Win.Misc.UltraLabel();
            this.lRabatProcent = new Infragistics.Win.Misc.UltraLabel();
            this.lPris = new Infragistics.Win.Misc.UltraLabel();
            this.tbRabatBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabatProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPris = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lAntal = new Infragistics.Win.Misc.UltraLabel();
            this.lBeskrivelse = new Infragistics.Win.Misc.UltraLabel();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lVareNo = new Infragistics.Win.Misc.UltraLabel();
            this.tbVareNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAntal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pTastatur = new Infragistics.Win.Misc.UltraPanel();
            this.tcTastatur = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pTastaturTop = new Infragistics.Win.Misc.UltraPanel();
            this.buKeyLeft = new Infragistics.Win.Misc.UltraButton();
            this.buKeyRight = new Infragistics.Win.Misc.UltraButton();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
            this._LandaroPosSale_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.ultraMessageBoxManager1 = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.timerDisplay = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.LandaroPosSale_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosSale_Fill_Panel.SuspendLayout();
            this.pTop.ClientArea.SuspendLayout();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridItems)).BeginInit();
            this.pTopForm.ClientArea.SuspendLayout();
            this.pTopForm.SuspendLayout();
            this.pItem.ClientArea.SuspendLayout();
            this.pItem.SuspendLayout();
            this.paMedArbejderLogin.ClientArea.SuspendLayout();
            this.paMedArbejderLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLastSale)).BeginInit();
            this.gbLastSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMedarbejderTop)).BeginInit();
            this.gbMedarbejderTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMedarbejderNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            this.pBetaling.ClientArea.SuspendLayout();
            this.pBetaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelobSalg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).BeginInit();
            this.pTastatur.ClientArea.SuspendLayout();
            this.pTastatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcTastatur)).BeginInit();
            this.tcTastatur.SuspendLayout();
            this.pTastaturTop.ClientArea.SuspendLayout();
            this.pTastaturTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.touchKeyBoardNumBig1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(474, 350);
            // 
            // touchKeyBoardNumBig1
            // 
            this.touchKeyBoardNumBig1.BackColor = System.Drawing.Color.Black;
            this.touchKeyBoardNumBig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.touchKeyBoardNumBig1.KeyboardLanguage = TouchKeyBoard.LanguageKeyBoardBig.English;
            this.touchKeyBoardNumBig1.Location = new System.Drawing.Point(0, 0);
            this.touchKeyBoardNumBig1.Name = "touchKeyBoardNumBig1";
            this.touchKeyBoardNumBig1.Size = new System.Drawing.Size(474, 350);
            this.touchKeyBoardNumBig1.TabIndex = 0;
            this.touchKeyBoardNumBig1.UserKeyPressedBig += new TouchKeyBoard.KeyboardDelegateBig(this.touchKeyBoardNumBig1_UserKeyPressedBig);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.touchKeyBoardNumBigMore1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(474, 350);
            // 
            // touchKeyBoardNumBigMore1
            // 
            this.touchKeyBoardNumBigMore1.BackColor = System.Drawing.Color.Black;
            this.touchKeyBoardNumBigMore1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.touchKeyBoardNumBigMore1.KeyboardLanguage = TouchKeyBoard.LanguageKeyBoardBigMore.English;
            this.touchKeyBoardNumBigMore1.Location = new System.Drawing.Point(0, 0);
            this.touchKeyBoardNumBigMore1.Name = "touchKeyBoardNumBigMore1";
            this.touchKeyBoardNumBigMore1.Size = new System.Drawing.Size(474, 350);
            this.touchKeyBoardNumBigMore1.TabIndex = 1;
            this.touchKeyBoardNumBigMore1.UserKeyPressedBig += new TouchKeyBoard.KeyboardDelegateBigMore(this.touchKeyBoardNumBigMore1_UserKeyPressedBig);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // LandaroPosSale_Fill_Panel
            // 
            //
            // LandaroPosSale_Fill_Panel.ClientArea
            //
            this.LandaroPosSale_Fill_Panel.ClientArea.Controls.Add(this.pTop);
            this.LandaroPosSale_Fill_Panel.ClientArea.Controls.Add(this.pTopForm);
            this.LandaroPosSale_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosSale_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosSale_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroPosSale_Fill_Panel.Name = "LandaroPosSale_Fill_Panel";
            this.LandaroPosSale_Fill_Panel.Size = new System.Drawing.Size(1008, 705);
            this.LandaroPosSale_Fill_Panel.TabIndex = 0;
            // 
            // pTop
            // 
            //
            // pTop.ClientArea
            //
            this.pTop.ClientArea.Controls.Add(this.uGridItems);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTop.Location = new System.Drawing.Point(0, 425);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(1008, 280);
            this.pTop.TabIndex = 2;
            // 
            // uGridItems
            // 
            this.uGridItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uGridItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridItems.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridItems.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.uGridItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.uGridItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.uGridItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridItems.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.uGridItems.DisplayLayout.Override.CellPadding = 0;
            this.uGridItems.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.uGridItems.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.uGridItems.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.uGridItems.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.uGridItems.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.uGridItems.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.uGridItems.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.uGridItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.uGridItems.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.uGridItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGridItems.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.uGridItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uGridItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridItems.Location = new System.Drawing.Point(0, 0);
            this.uGridItems.Name = "uGridItems";
            this.uGridItems.Size = new System.Drawing.Size(1008, 280);
            this.uGridItems.TabIndex = 115;
            this.uGridItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uGridItems_InitializeLayout);
            this.uGridItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridItems_ClickCellButton);
            this.uGridItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uGridItems_BeforeRowsDeleted);
            // 
            // pTopForm
            // 
            appearance8.BackColor = System.Drawing.Color.Black;
            this.pTopForm.Appearance = appearance8;
            //
            // pTopForm.ClientArea
            //
            this.pTopForm.ClientArea.Controls.Add(this.pItem);
            this.pTopForm.ClientArea.Controls.Add(this.pTastatur);
            this.pTopForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTopForm.Location = new System.Drawing.Point(0, 0);
            this.pTopForm.Name = "pTopForm";
            this.pTopForm.Size = new System.Drawing.Size(1008, 425);
            this.pTopForm.TabIndex = 3;
            this.pTopForm.UseAppStyling = false;
            // 
            // pItem
            // 
            this.pItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance11.BackColor = System.Drawing.Color.DarkGray;
            appearance11.BackColor2 = System.Drawing.Color.DarkGray;
            appearance11.BorderColor = System.Drawing.Color.Black;
            this.pItem.Appearance = appearance11;
            this.pItem.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            //
            // pItem.ClientArea
            //
            this.pItem.ClientArea.Controls.Add(this.lVersion);
            this.pItem.ClientArea.Controls.Add(this.paMedArbejderLogin);
            this.pItem.ClientArea.Controls.Add(this.ultraCalculator1);
            this.pItem.ClientArea.Controls.Add(this.buCancelLine);
            this.pItem.ClientArea.Controls.Add(this.pBetaling);
            this.pItem.ClientArea.Controls.Add(this.lVareTilSalg);
            this.pItem.ClientArea.Controls.Add(this.buF3);
            this.pItem.ClientArea.Controls.Add(this.lTotalBelob);
            this.pItem.ClientArea.Controls.Add(this.tbTotalBelob);
            this.pItem.ClientArea.Controls.Add(this.lRabatBelob);
            this.pItem.ClientArea.Controls.Add(this.lRabatProcent);
            this.pItem.ClientArea.Controls.Add(this.lPris);
            this.pItem.ClientArea.Controls.Add(this.tbRabatBelob);
            this.pItem.ClientArea.Controls.Add(this.tbRabatProcent);
            this.pItem.ClientArea.Controls.Add(this.tbPris);
            this.pItem.ClientArea.Controls.Add(this.lAntal);
            this.pItem.ClientArea.Controls.Add(this.lBeskrivelse);
            this.pItem.ClientArea.Controls.Add(this.tbBeskrivelse);
            this.pItem.ClientArea.Controls.Add(this.lVareNo);
            this.pItem.ClientArea.Controls.Add(this.tbVareNo);
            this.pItem.ClientArea.Controls.Add(this.tbAntal);
            this.pItem.Location = new System.Drawing.Point(6, 6);
            this.pItem.Name = "pItem";
            this.pItem.Size = new System.Drawing.Size(510, 413);
            this.pItem.TabIndex = 1;
            this.pItem.UseAppStyling = false;
            // 
            // lVersion
            // 
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.lVersion.Appearance = appearance12;
            this.lVersion.AutoSize = true;
            this.lVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersion.Location = new System.Drawing.Point(1, -2);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(59, 12);
            this.lVersion.TabIndex = 501;
            this.lVersion.Text = "POS Version";
            this.lVersion.UseAppStyling = false;
            // 
            // paMedArbejderLogin
            // 
            appearance13.BackColor = System.Drawing.Color.Black;
            appearance13.BackColor2 = System.Drawing.Color.DarkGray;
            this.paMedArbejderLogin.Appearance = appearance13;
            //
            // paMedArbejderLogin.ClientArea
            //
            this.paMedArbejderLogin.ClientArea.Controls.Add(this.gbLastSale);
            this.paMedArbejderLogin.ClientArea.Controls.Add(this.gbMedarbejderTop);
            this.paMedArbejderLogin.Location = new System.Drawing.Point(40, 50);
            this.paMedArbejderLogin.Name = "paMedArbejderLogin";
            this.paMedArbejderLogin.Size = new System.Drawing.Size(425, 300);
            this.paMedArbejderLogin.TabIndex = 500;
            this.paMedArbejderLogin.TabStop = false;
            this.paMedArbejderLogin.UseAppStyling = false;
            // 
            // gbLastSale
            // 
            appearance14.BackColor = System.Drawing.Color.Black;
            this.gbLastSale.Appearance = appearance14;
            this.gbLastSale.Controls.Add(this.lLastSalePengeModtaget);
            this.gbLastSale.Controls.Add(this.buDagenSalg);
            this.gbLastSale.Controls.Add(this.ultraPictureBox1);
            this.gbLastSale.Controls.Add(this.buLukKasse);
            this.gbLastSale.Controls.Add(this.lLastSaleByttePenge);
            this.gbLastSale.Controls.Add(this.lLastSaleBelob);
            this.gbLastSale.Controls.Add(this.lLastSaleBonNo);
            this.gbLastSale.Controls.Add(this.lLastSaleMedarbejderName);
            this.gbLastSale.Controls.Add(this.lLastSaleDateTime);
            this.gbLastSale.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.ForeColor = System.Drawing.Color.White;
            this.gbLastSale.HeaderAppearance = appearance16;
            this.gbLastSale.Location = new System.Drawing.Point(0, 116);
            this.gbLastSale.Name = "gbLastSale";
            this.gbLastSale.Size = new System.Drawing.Size(425, 184);
            this.gbLastSale.TabIndex = 560;
            this.gbLastSale.Text = "Sidste salg";
            this.gbLastSale.UseAppStyling = false;
            // 
            // lLastSalePengeModtaget
            // 
            appearance17.ForeColor = System.Drawing.Color.White;
            this.lLastSalePengeModtaget.Appearance = appearance17;
            this.lLastSalePengeModtaget.AutoSize = true;
            this.lLastSalePengeModtaget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSalePengeModtaget.Location = new System.Drawing.Point(16, 120);
            this.lLastSalePengeModtaget.Name = "lLastSalePengeModtaget";
            this.lLastSalePengeModtaget.Size = new System.Drawing.Size(109, 17);
            this.lLastSalePengeModtaget.TabIndex = 603;
            this.lLastSalePengeModtaget.Text = "Penge modtaget: ";
            this.lLastSalePengeModtaget.UseAppStyling = false;
            // 
            // buDagenSalg
            // 
            this.buDagenSalg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buDagenSalg.BackColor = System.Drawing.Color.Black;
            this.buDagenSalg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buDagenSalg.BackgroundImage")));
            this.buDagenSalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buDagenSalg.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buDagenSalg.FlatAppearance.BorderSize = 0;
            this.buDagenSalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buDagenSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buDagenSalg.Location = new System.Drawing.Point(280, 51);
            this.buDagenSalg.Name = "buDagenSalg";
            this.buDagenSalg.Size = new System.Drawing.Size(130, 57);
            this.buDagenSalg.TabIndex = 602;
            this.buDagenSalg.TabStop = false;
            this.buDagenSalg.Text = "Dags salg (F6)";
            this.buDagenSalg.UseVisualStyleBackColor = false;
            this.buDagenSalg.Click += new System.EventHandler(this.buDagenSalg_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(378, 13);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox1.TabIndex = 601;
            this.ultraPictureBox1.UseAppStyling = false;
            // 
            // buLukKasse
            // 
            this.buLukKasse.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buLukKasse.BackColor = System.Drawing.Color.Black;
            this.buLukKasse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buLukKasse.BackgroundImage")));
            this.buLukKasse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buLukKasse.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buLukKasse.FlatAppearance.BorderSize = 0;
            this.buLukKasse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buLukKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buLukKasse.Location = new System.Drawing.Point(280, 114);
            this.buLukKasse.Name = "buLukKasse";
            this.buLukKasse.Size = new System.Drawing.Size(130, 57);
            this.buLukKasse.TabIndex = 600;
            this.buLukKasse.TabStop = false;
            this.buLukKasse.Text = "Luk Kasse (F2)";
            this.buLukKasse.UseVisualStyleBackColor = false;
            this.buLukKasse.Click += new System.EventHandler(this.buLukKasse_Click);
            // 
            // lLastSaleByttePenge
            // 
            appearance18.ForeColor = System.Drawing.Color.White;
            this.lLastSaleByttePenge.Appearance = appearance18;
            this.lLastSaleByttePenge.AutoSize = true;
            this.lLastSaleByttePenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleByttePenge.Location = new System.Drawing.Point(16, 143);
            this.lLastSaleByttePenge.Name = "lLastSaleByttePenge";
            this.lLastSaleByttePenge.Size = new System.Drawing.Size(78, 17);
            this.lLastSaleByttePenge.TabIndex = 61;
            this.lLastSaleByttePenge.Text = "Byttepenge: ";
            this.lLastSaleByttePenge.UseAppStyling = false;
            // 
            // lLastSaleBelob
            // 
            appearance41.ForeColor = System.Drawing.Color.White;
            this.lLastSaleBelob.Appearance = appearance41;
            this.lLastSaleBelob.AutoSize = true;
            this.lLastSaleBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBelob.Location = new System.Drawing.Point(16, 97);
            this.lLastSaleBelob.Name = "lLastSaleBelob";
            this.lLastSaleBelob.Size = new System.Drawing.Size(44, 17);
            this.lLastSaleBelob.TabIndex = 60;
            this.lLastSaleBelob.Text = "Beløb: ";
            this.lLastSaleBelob.UseAppStyling = false;
            // 
            // lLastSaleBonNo
            // 
            appearance15.ForeColor = System.Drawing.Color.White;
            this.lLastSaleBonNo.Appearance = appearance15;
            this.lLastSaleBonNo.AutoSize = true;
            this.lLastSaleBonNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBonNo.Location = new System.Drawing.Point(16, 74);
            this.lLastSaleBonNo.Name = "lLastSaleBonNo";
            this.lLastSaleBonNo.Size = new System.Drawing.Size(53, 17);
            this.lLastSaleBonNo.TabIndex = 59;
            this.lLastSaleBonNo.Text = "Bon nr.: ";
            this.lLastSaleBonNo.UseAppStyling = false;
            // 
            // lLastSaleMedarbejderName
            // 
            appearance21.ForeColor = System.Drawing.Color.White;
            this.lLastSaleMedarbejderName.Appearance = appearance21;
            this.lLastSaleMedarbejderName.AutoSize = true;
            this.lLastSaleMedarbejderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleMedarbejderName.Location = new System.Drawing.Point(16, 51);
            this.lLastSaleMedarbejderName.Name = "lLastSaleMedarbejderName";
            this.lLastSaleMedarbejderName.Size = new System.Drawing.Size(86, 17);
            this.lLastSaleMedarbejderName.TabIndex = 58;
            this.lLastSaleMedarbejderName.Text = "Medarbejder: ";
            this.lLastSaleMedarbejderName.UseAppStyling = false;
            // 
            // lLastSaleDateTime
            // 
            appearance22.ForeColor = System.Drawing.Color.White;
            this.lLastSaleDateTime.Appearance = appearance22;
            this.lLastSaleDateTime.AutoSize = true;
            this.lLastSaleDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleDateTime.Location = new System.Drawing.Point(16, 28);
            this.lLastSaleDateTime.Name = "lLastSaleDateTime";
            this.lLastSaleDateTime.Size = new System.Drawing.Size(161, 17);
            this.lLastSaleDateTime.TabIndex = 56;
            this.lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";
            this.lLastSaleDateTime.UseAppStyling = false;
            // 
            // gbMedarbejderTop
            // 
            appearance23.BackColor = System.Drawing.Color.Black;
            this.gbMedarbejderTop.Appearance = appearance23;
            this.gbMedarbejderTop.Controls.Add(this.pbLandaroLogo);
            this.gbMedarbejderTop.Controls.Add(this.lMedarbejderFindesIkke);
            this.gbMedarbejderTop.Controls.Add(this.tbMedarbejderNo);
            this.gbMedarbejderTop.Controls.Add(this.lMedarbejderTop);
            this.gbMedarbejderTop.Dock = System.Windows.Forms.DockStyle.Top;
            appearance24.FontData.SizeInPoints = 10F;
            appearance24.ForeColor = System.Drawing.Color.White;
            this.gbMedarbejderTop.HeaderAppearance = appearance24;
            this.gbMedarbejderTop.Location = new System.Drawing.Point(0, 0);
            this.gbMedarbejderTop.Name = "gbMedarbejderTop";
            this.gbMedarbejderTop.Size = new System.Drawing.Size(425, 116);
            this.gbMedarbejderTop.TabIndex = 559;
            this.gbMedarbejderTop.Text = "Medarbejder";
            this.gbMedarbejderTop.UseAppStyling = false;
            // 
            // pbLandaroLogo
            // 
            this.pbLandaroLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbLandaroLogo.Image = ((object)(resources.GetObject("pbLandaroLogo.Image")));
            this.pbLandaroLogo.Location = new System.Drawing.Point(378, 14);
            this.pbLandaroLogo.Name = "pbLandaroLogo";
            this.pbLandaroLogo.Size = new System.Drawing.Size(32, 32);
            this.pbLandaroLogo.TabIndex = 58;
            this.pbLandaroLogo.UseAppStyling = false;
            // 
            // lMedarbejderFindesIkke
            // 
            appearance25.ForeColor = System.Drawing.Color.White;
            this.lMedarbejderFindesIkke.Appearance = appearance25;
            this.lMedarbejderFindesIkke.AutoSize = true;
            this.lMedarbejderFindesIkke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderFindesIkke.Location = new System.Drawing.Point(194, 57);
            this.lMedarbejderFindesIkke.Name = "lMedarbejderFindesIkke";
            this.lMedarbejderFindesIkke.Size = new System.Drawing.Size(154, 17);
            this.lMedarbejderFindesIkke.TabIndex = 57;
            this.lMedarbejderFindesIkke.Text = "Medarbejder findes ikke!";
            this.lMedarbejderFindesIkke.UseAppStyling = false;
            this.lMedarbejderFindesIkke.Visible = false;
            // 
            // tbMedarbejderNo
            // 
            appearance27.TextHAlignAsString = "Center";
            this.tbMedarbejderNo.Appearance = appearance27;
            this.tbMedarbejderNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.tbMedarbejderNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbMedarbejderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMedarbejderNo.Location = new System.Drawing.Point(16, 52);
            this.tbMedarbejderNo.Name = "tbMedarbejderNo";
            this.tbMedarbejderNo.Size = new System.Drawing.Size(172, 39);
            this.tbMedarbejderNo.TabIndex = 2;
            this.tbMedarbejderNo.Enter += new System.EventHandler(this.tbMedarbejderNo_Enter);
            this.tbMedarbejderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMedarbejderNo_KeyDown);
            // 
            // lMedarbejderTop
            // 
            appearance26.ForeColor = System.Drawing.Color.White;
            this.lMedarbejderTop.Appearance = appearance26;
            this.lMedarbejderTop.AutoSize = true;
            this.lMedarbejderTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderTop.Location = new System.Drawing.Point(16, 29);
            this.lMedarbejderTop.Name = "lMedarbejderTop";
            this.lMedarbejderTop.Size = new System.Drawing.Size(98, 17);
            this.lMedarbejderTop.TabIndex = 56;
            this.lMedarbejderTop.Text = "Medarbejdernr.";
            this.lMedarbejderTop.UseAppStyling = false;
            // 
            // ultraCalculator1
            // 
            calculatorButton15.Key = ".";
            calculatorButton15.KeyCodeAlternateValue = 190;
            calculatorButton15.KeyCodeValue = 110;
            calculatorButton15.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton15});
            this.ultraCalculator1.Location = new System.Drawing.Point(471, 278);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 59;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;
            // 
            // buCancelLine
            // 
            this.buCancelLine.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buCancelLine.BackColor = System.Drawing.Color.DarkGray;
            this.buCancelLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCancelLine.BackgroundImage")));
            this.buCancelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buCancelLine.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buCancelLine.FlatAppearance.BorderSize = 0;
            this.buCancelLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buCancelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelLine.Location = new System.Drawing.Point(14, 209);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Size = new System.Drawing.Size(140, 65);
            this.buCancelLine.TabIndex = 0;
            this.buCancelLine.TabStop = false;
            this.buCancelLine.Text = "Fortryd linje (F6)";
            this.buCancelLine.UseVisualStyleBackColor = false;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // pBetaling
            // 
            appearance30.BackColor = System.Drawing.Color.DarkGray;
            appearance30.BackColor2 = System.Drawing.Color.DarkGray;
            appearance30.BorderColor = System.Drawing.Color.Black;
            this.pBetaling.Appearance = appearance30;
            this.pBetaling.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            //
            // pBetaling.ClientArea
            //
            this.pBetaling.ClientArea.Controls.Add(this.lMedarbejderLoggedIn);
            this.pBetaling.ClientArea.Controls.Add(this.lTotalBelobSalg);
            this.pBetaling.ClientArea.Controls.Add(this.tbTotalBelobSalg);
            this.pBetaling.ClientArea.Controls.Add(this.buCancelSale);
            this.pBetaling.ClientArea.Controls.Add(this.buBetaling);
            this.pBetaling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBetaling.Location = new System.Drawing.Point(0, 290);
            this.pBetaling.Name = "pBetaling";
            this.pBetaling.Size = new System.Drawing.Size(506, 119);
            this.pBetaling.TabIndex = 56;
            this.pBetaling.UseAppStyling = false;
            // 
            // lMedarbejderLoggedIn
            // 
            appearance32.FontData.ItalicAsString = "True";
            appearance32.ForeColor = System.Drawing.Color.White;
            appearance32.TextHAlignAsString = "Left";
            this.lMedarbejderLoggedIn.Appearance = appearance32;
            this.lMedarbejderLoggedIn.AutoSize = true;
            this.lMedarbejderLoggedIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderLoggedIn.Location = new System.Drawing.Point(12, 91);
            this.lMedarbejderLoggedIn.Name = "lMedarbejderLoggedIn";
            this.lMedarbejderLoggedIn.Size = new System.Drawing.Size(232, 21);
            this.lMedarbejderLoggedIn.TabIndex = 60;
            this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            this.lMedarbejderLoggedIn.UseAppStyling = false;
            // 
            // lTotalBelobSalg
            // 
            this.lTotalBelobSalg.AutoSize = true;
            this.lTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelobSalg.Location = new System.Drawing.Point(216, 8);
            this.lTotalBelobSalg.Name = "lTotalBelobSalg";
            this.lTotalBelobSalg.Size = new System.Drawing.Size(118, 21);
            this.lTotalBelobSalg.TabIndex = 58;
            this.lTotalBelobSalg.Text = "Totalbeløb salg";
            this.lTotalBelobSalg.UseAppStyling = false;
            // 
            // tbTotalBelobSalg
            // 
            appearance33.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelobSalg.Appearance = appearance33;
            this.tbTotalBelobSalg.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelobSalg.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbTotalBelobSalg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelobSalg.Location = new System.Drawing.Point(158, 35);
            this.tbTotalBelobSalg.MaskInput = "{double:-8.2}";
            this.tbTotalBelobSalg.Name = "tbTotalBelobSalg";
            this.tbTotalBelobSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalBelobSalg.PromptChar = ' ';
            this.tbTotalBelobSalg.ReadOnly = true;
            this.tbTotalBelobSalg.Size = new System.Drawing.Size(180, 43);
            this.tbTotalBelobSalg.TabIndex = 0;
            this.tbTotalBelobSalg.TabStop = false;
            this.tbTotalBelobSalg.UseAppStyling = false;
            // 
            // buCancelSale
            // 
            this.buCancelSale.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buCancelSale.BackColor = System.Drawing.Color.DarkGray;
            this.buCancelSale.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCancelSale.BackgroundImage")));
            this.buCancelSale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buCancelSale.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buCancelSale.FlatAppearance.BorderSize = 0;
            this.buCancelSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buCancelSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelSale.Location = new System.Drawing.Point(12, 20);
            this.buCancelSale.Name = "buCancelSale";
            this.buCancelSale.Size = new System.Drawing.Size(140, 65);
            this.buCancelSale.TabIndex = 0;
            this.buCancelSale.TabStop = false;
            this.buCancelSale.Text = "Skuffe op";
            this.buCancelSale.UseVisualStyleBackColor = false;
            this.buCancelSale.Click += new System.EventHandler(this.buCancelSale_Click);
            // 
            // buBetaling
            // 
            this.buBetaling.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buBetaling.BackColor = System.Drawing.Color.DarkGray;
            this.buBetaling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buBetaling.BackgroundImage")));
            this.buBetaling.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buBetaling.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buBetaling.FlatAppearance.BorderSize = 0;
            this.buBetaling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buBetaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buBetaling.Location = new System.Drawing.Point(344, 20);
            this.buBetaling.Name = "buBetaling";
            this.buBetaling.Size = new System.Drawing.Size(140, 65);
            this.buBetaling.TabIndex = 0;
            this.buBetaling.TabStop = false;
            this.buBetaling.Text = "Betaling (F8)";
            this.buBetaling.UseVisualStyleBackColor = false;
            this.buBetaling.Click += new System.EventHandler(this.buBetaling_Click);
            // 
            // lVareTilSalg
            // 
            appearance34.ForeColor = System.Drawing.Color.White;
            appearance34.ForeColorDisabled = System.Drawing.Color.White;
            this.lVareTilSalg.Appearance = appearance34;
            this.lVareTilSalg.AutoSize = true;
            this.lVareTilSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVareTilSalg.Location = new System.Drawing.Point(14, 17);
            this.lVareTilSalg.Name = "lVareTilSalg";
            this.lVareTilSalg.Size = new System.Drawing.Size(251, 17);
            this.lVareTilSalg.TabIndex = 55;
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0 ) ( Enheder: 0 )";
            this.lVareTilSalg.UseAppStyling = false;
            // 
            // buF3
            // 
            this.buF3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buF3.BackColor = System.Drawing.Color.DarkGray;
            this.buF3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buF3.BackgroundImage")));
            this.buF3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buF3.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buF3.FlatAppearance.BorderSize = 0;
            this.buF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buF3.Location = new System.Drawing.Point(346, 209);
            this.buF3.Name = "buF3";
            this.buF3.Size = new System.Drawing.Size(140, 65);
            this.buF3.TabIndex = 6;
            this.buF3.Text = "Linjesalg (F3)";
            this.buF3.UseVisualStyleBackColor = false;
            this.buF3.Click += new System.EventHandler(this.buF3_Click);
            // 
            // lTotalBelob
            // 
            this.lTotalBelob.AutoSize = true;
            this.lTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelob.Location = new System.Drawing.Point(218, 197);
            this.lTotalBelob.Name = "lTotalBelob";
            this.lTotalBelob.Size = new System.Drawing.Size(122, 21);
            this.lTotalBelob.TabIndex = 13;
            this.lTotalBelob.Text = "Linje Totalbeløb";
            this.lTotalBelob.UseAppStyling = false;
            // 
            // tbTotalBelob
            // 
            appearance35.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.Appearance = appearance35;
            this.tbTotalBelob.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbTotalBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelob.Location = new System.Drawing.Point(160, 224);
            this.tbTotalBelob.MaskInput = "{double:-8.2}";
            this.tbTotalBelob.MaxValue = ((object)(1000000D));
            this.tbTotalBelob.MinValue = ((object)(-1000000D));
            this.tbTotalBelob.Name = "tbTotalBelob";
            this.tbTotalBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalBelob.PromptChar = ' ';
            this.tbTotalBelob.ReadOnly = true;
            this.tbTotalBelob.Size = new System.Drawing.Size(180, 43);
            this.tbTotalBelob.TabIndex = 12;
            this.tbTotalBelob.TabStop = false;
            this.tbTotalBelob.UseAppStyling = false;
            // 
            // lRabatBelob
            // 
            this.lRabatBelob.AutoSize = true;
            this.lRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatBelob.Location = new System.Drawing.Point(382, 127);
            this.lRabatBelob.Name = "lRabatBelob";
            this.lRabatBelob.Size = new System.Drawing.Size(95, 21);
            this.lRabatBelob.TabIndex = 11;
            this.lRabatBelob.Text = "Rabatbeløb:";
            this.lRabatBelob.UseAppStyling = false;
            // 
            // lRabatProcent
            // 
            this.lRabatProcent.AutoSize = true;
            this.lRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatProcent.Location = new System.Drawing.Point(339, 127);
            this.lRabatProcent.Name = "lRabatProcent";
            this.lRabatProcent.Size = new System.Drawing.Size(20, 21);
            this.lRabatProcent.TabIndex = 10;
            this.lRabatProcent.Text = "%";
            this.lRabatProcent.UseAppStyling = false;
            // 
            // lPris
            // 
            this.lPris.AutoSize = true;
            this.lPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPris.Location = new System.Drawing.Point(218, 127);
            this.lPris.Name = "lPris";
            this.lPris.Size = new System.Drawing.Size(39, 21);
            this.lPris.TabIndex = 9;
            this.lPris.Text = "Pris:";
            this.lPris.UseAppStyling = false;
            // 
            // tbRabatBelob
            // 
            appearance36.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.Appearance = appearance36;
            this.tbRabatBelob.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbRabatBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatBelob.Location = new System.Drawing.Point(365, 151);
            this.tbRabatBelob.MaskInput = "{double:8.2}";
            this.tbRabatBelob.Name = "tbRabatBelob";
            this.tbRabatBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatBelob.PromptChar = ' ';
            this.tbRabatBelob.Size = new System.Drawing.Size(112, 41);
            this.tbRabatBelob.TabIndex = 5;
            this.tbRabatBelob.UseAppStyling = false;
            this.tbRabatBelob.ValueChanged += new System.EventHandler(this.tbRabatBelob_ValueChanged);
            this.tbRabatBelob.Enter += new System.EventHandler(this.tbRabatBelob_Enter);
            this.tbRabatBelob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatBelob_KeyPress);
            this.tbRabatBelob.Leave += new System.EventHandler(this.tbRabatBelob_Leave);
            // 
            // tbRabatProcent
            // 
            appearance37.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.Appearance = appearance37;
            this.tbRabatProcent.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbRabatProcent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatProcent.Location = new System.Drawing.Point(260, 151);
            this.tbRabatProcent.MaskInput = "{double:3.5}";
            this.tbRabatProcent.MaxValue = ((object)(100D));
            this.tbRabatProcent.MinValue = ((object)(0D));
            this.tbRabatProcent.Name = "tbRabatProcent";
            this.tbRabatProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatProcent.PromptChar = ' ';
            this.tbRabatProcent.Size = new System.Drawing.Size(99, 41);
            this.tbRabatProcent.TabIndex = 4;
            this.tbRabatProcent.UseAppStyling = false;
            this.tbRabatProcent.Enter += new System.EventHandler(this.tbRabatProcent_Enter);
            this.tbRabatProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatProcent_KeyPress);
            this.tbRabatProcent.Leave += new System.EventHandler(this.tbRabatProcent_Leave);
            // 
            // tbPris
            // 
            appearance38.BackColor = System.Drawing.Color.Gray;
            this.tbPris.Appearance = appearance38;
            this.tbPris.BackColor = System.Drawing.Color.Gray;
            this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbPris.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPris.Location = new System.Drawing.Point(142, 151);
            this.tbPris.MaskInput = "{double:8.2}";
            this.tbPris.Name = "tbPris";
            this.tbPris.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPris.PromptChar = ' ';
            this.tbPris.Size = new System.Drawing.Size(112, 41);
            this.tbPris.TabIndex = 3;
            this.tbPris.UseAppStyling = false;
            this.tbPris.Enter += new System.EventHandler(this.tbPris_Enter);
            this.tbPris.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPris_KeyPress);
            this.tbPris.Leave += new System.EventHandler(this.tbPris_Leave);
            // 
            // lAntal
            // 
            this.lAntal.AutoSize = true;
            this.lAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAntal.Location = new System.Drawing.Point(88, 127);
            this.lAntal.Name = "lAntal";
            this.lAntal.Size = new System.Drawing.Size(48, 21);
            this.lAntal.TabIndex = 5;
            this.lAntal.Text = "Antal:";
            this.lAntal.UseAppStyling = false;
            // 
            // lBeskrivelse
            // 
            this.lBeskrivelse.AutoSize = true;
            this.lBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBeskrivelse.Location = new System.Drawing.Point(14, 95);
            this.lBeskrivelse.Name = "lBeskrivelse";
            this.lBeskrivelse.Size = new System.Drawing.Size(95, 21);
            this.lBeskrivelse.TabIndex = 4;
            this.lBeskrivelse.Text = "Beskrivelse:";
            this.lBeskrivelse.UseAppStyling = false;
            // 
            // tbBeskrivelse
            // 
            appearance39.BackColor = System.Drawing.Color.Gray;
            this.tbBeskrivelse.Appearance = appearance39;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.Gray;
            this.tbBeskrivelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.tbBeskrivelse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBeskrivelse.Location = new System.Drawing.Point(126, 85);
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.Size = new System.Drawing.Size(351, 39);
            this.tbBeskrivelse.TabIndex = 3;
            this.tbBeskrivelse.TabStop = false;
            this.tbBeskrivelse.UseAppStyling = false;
            // 
            // lVareNo
            // 
            this.lVareNo.AutoSize = true;
            this.lVareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVareNo.Location = new System.Drawing.Point(14, 50);
            this.lVareNo.Name = "lVareNo";
            this.lVareNo.Size = new System.Drawing.Size(106, 21);
            this.lVareNo.TabIndex = 2;
            this.lVareNo.Text = "Varenummer:";
            this.lVareNo.UseAppStyling = false;
            // 
            // tbVareNo
            // 
            appearance40.BackColor = System.Drawing.Color.Gray;
            this.tbVareNo.Appearance = appearance40;
            this.tbVareNo.BackColor = System.Drawing.Color.Gray;
            this.tbVareNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            this.tbVareNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbVareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVareNo.Location = new System.Drawing.Point(126, 40);
            this.tbVareNo.Name = "tbVareNo";
            this.tbVareNo.Size = new System.Drawing.Size(351, 39);
            this.tbVareNo.TabIndex = 1;
            this.tbVareNo.UseAppStyling = false;
            this.tbVareNo.Enter += new System.EventHandler(this.tbVareNo_Enter);
            this.tbVareNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNo_KeyDown);
            this.tbVareNo.Leave += new System.EventHandler(this.tbVareNo_Leave);
            // 
            // tbAntal
            // 
            appearance42.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.Appearance = appearance42;
            this.tbAntal.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.tbAntal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAntal.Location = new System.Drawing.Point(24, 151);
            this.tbAntal.MaskInput = "{double:-6.2}";
            this.tbAntal.MaxValue = ((object)(9999D));
            this.tbAntal.MinValue = ((object)(-9999D));
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAntal.PromptChar = ' ';
            this.tbAntal.Size = new System.Drawing.Size(112, 41);
            this.tbAntal.TabIndex = 2;
            this.tbAntal.UseAppStyling = false;
            this.tbAntal.Enter += new System.EventHandler(this.tbAntal_Enter);
            this.tbAntal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAntal_KeyDown);
            this.tbAntal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAntal_KeyPress);
            this.tbAntal.Leave += new System.EventHandler(this.tbAntal_Leave);
            // 
            // pTastatur
            // 
            this.pTastatur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Black;
            appearance3.BorderColor = System.Drawing.Color.DarkGray;
            this.pTastatur.Appearance = appearance3;
            this.pTastatur.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            //
            // pTastatur.ClientArea
            //
            this.pTastatur.ClientArea.Controls.Add(this.tcTastatur);
            this.pTastatur.ClientArea.Controls.Add(this.pTastaturTop);
            this.pTastatur.Location = new System.Drawing.Point(522, 3);
            this.pTastatur.Name = "pTastatur";
            this.pTastatur.Size = new System.Drawing.Size(480, 416);
            this.pTastatur.TabIndex = 0;
            this.pTastatur.UseAppStyling = false;
            // 
            // tcTastatur
            // 
            //
            // tcTastatur.Controls
            //
            this.tcTastatur.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcTastatur.Controls.Add(this.ultraTabPageControl1);
            this.tcTastatur.Controls.Add(this.ultraTabPageControl2);
            this.tcTastatur.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcTastatur.Location = new System.Drawing.Point(0, 59);
            this.tcTastatur.Name = "tcTastatur";
            this.tcTastatur.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcTastatur.Size = new System.Drawing.Size(474, 350);
            this.tcTastatur.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage2003;
            this.tcTastatur.TabIndex = 0;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Fane1";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Fane2";
            this.tcTastatur.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(474, 350);
            // 
            // pTastaturTop
            // 
            appearance29.BackColor = System.Drawing.Color.Black;
            this.pTastaturTop.Appearance = appearance29;
            //
            // pTastaturTop.ClientArea
            //
            this.pTastaturTop.ClientArea.Controls.Add(this.buKeyLeft);
            this.pTastaturTop.ClientArea.Controls.Add(this.buKeyRight);
            this.pTastaturTop.ClientArea.Controls.Add(this.tbDisplay);
            this.pTastaturTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTastaturTop.Location = new System.Drawing.Point(0, 0);
            this.pTastaturTop.Name = "pTastaturTop";
            this.pTastaturTop.Size = new System.Drawing.Size(474, 59);
            this.pTastaturTop.TabIndex = 1;
            this.pTastaturTop.UseAppStyling = false;
            // 
            // buKeyLeft
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance46.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance31.ImageBackground")));
            appearance46.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.buKeyLeft.Appearance = appearance46;
            this.buKeyLeft.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance47.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.buKeyLeft.HotTrackAppearance = appearance47;
            this.buKeyLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buKeyLeft.Location = new System.Drawing.Point(20, 11);
            this.buKeyLeft.Name = "buKeyLeft";
            this.buKeyLeft.ShowFocusRect = false;
            this.buKeyLeft.ShowOutline = false;
            this.buKeyLeft.Size = new System.Drawing.Size(37, 36);
            this.buKeyLeft.TabIndex = 121;
            this.buKeyLeft.UseAppStyling = false;
            this.buKeyLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buKeyLeft.Click += new System.EventHandler(this.buKeyLeft_Click);
            // 
            // buKeyRight
            // 
            appearance48.BackColor = System.Drawing.Color.Transparent;
            appearance48.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance48.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance33.ImageBackground")));
            appearance48.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.buKeyRight.Appearance = appearance48;
            this.buKeyRight.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance49.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.buKeyRight.HotTrackAppearance = appearance49;
            this.buKeyRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buKeyRight.Location = new System.Drawing.Point(429, 10);
            this.buKeyRight.Name = "buKeyRight";
            this.buKeyRight.ShowFocusRect = false;
            this.buKeyRight.ShowOutline = false;
            this.buKeyRight.Size = new System.Drawing.Size(37, 36);
            this.buKeyRight.TabIndex = 120;
            this.buKeyRight.UseAppStyling = false;
            this.buKeyRight.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buKeyRight.Click += new System.EventHandler(this.buKeyRight_Click);
            // 
            // tbDisplay
            // 
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(63, 10);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(360, 37);
            this.tbDisplay.TabIndex = 119;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);            
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Left
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Name = "_LandaroPosSale_Toolbars_Dock_Area_Left";
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 705);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Right
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Name = "_LandaroPosSale_Toolbars_Dock_Area_Right";
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 705);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Top
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Name = "_LandaroPosSale_Toolbars_Dock_Area_Top";
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1024, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Bottom
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 760);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Name = "_LandaroPosSale_Toolbars_Dock_Area_Bottom";
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1024, 8);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // ultraMessageBoxManager1
            // 
            this.ultraMessageBoxManager1.ContainingControl = this;
            // 
            // timerDisplay
            // 
            this.timerDisplay.Interval = 10000;
            this.timerDisplay.Tick += new System.EventHandler(this.timerDisplay_Tick);
            // 
            // LandaroPosSale2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.LandaroPosSale_Fill_Panel);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LandaroPosSale2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LandaroPosSale";
            this.Load += new System.EventHandler(this.LandaroPosSale_Load);
            this.Shown += new System.EventHandler(this.LandaroPosSale_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroPosSale_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroPosSale_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosSale_Fill_Panel.ResumeLayout(false);
            this.pTop.ClientArea.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGridItems)).EndInit();
            this.pTopForm.ClientArea.ResumeLayout(false);
            this.pTopForm.ResumeLayout(false);
            this.pItem.ClientArea.ResumeLayout(false);
            this.pItem.ClientArea.PerformLayout();
            this.pItem.ResumeLayout(false);
            this.paMedArbejderLogin.ClientArea.ResumeLayout(false);
            this.paMedArbejderLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbLastSale)).EndInit();
            this.gbLastSale.ResumeLayout(false);
            this.gbLastSale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMedarbejderTop)).EndInit();
            this.gbMedarbejderTop.ResumeLayout(false);
            this.gbMedarbejderTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMedarbejderNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
            this.pBetaling.ClientArea.ResumeLayout(false);
            this.pBetaling.ClientArea.PerformLayout();
            this.pBetaling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelobSalg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).EndInit();
            this.pTastatur.ClientArea.ResumeLayout(false);
            this.pTastatur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcTastatur)).EndInit();
            this.tcTastatur.ResumeLayout(false);
            this.pTastaturTop.ClientArea.ResumeLayout(false);
            this.pTastaturTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.ResumeLayout(false);
        }
            private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private TouchKeyBoard.TouchKeyBoardNumBig touchKeyBoardNumBig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private TouchKeyBoard.TouchKeyBoardNumBigMore touchKeyBoardNumBigMore1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LandaroPosSale_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel pTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridItems;
        private Infragistics.Win.Misc.UltraPanel pTopForm;
        private Infragistics.Win.Misc.UltraPanel pItem;
        private Infragistics.Win.Misc.UltraLabel lVersion;
        private Infragistics.Win.Misc.UltraPanel paMedArbejderLogin;
        private Infragistics.Win.Misc.UltraGroupBox gbLastSale;
        private Infragistics.Win.Misc.UltraLabel lLastSalePengeModtaget;
        private System.Windows.Forms.Button buDagenSalg;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.Button buLukKasse;
        private Infragistics.Win.Misc.UltraLabel lLastSaleByttePenge;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBelob;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBonNo;
        private Infragistics.Win.Misc.UltraLabel lLastSaleMedarbejderName;
        private Infragistics.Win.Misc.UltraLabel lLastSaleDateTime;
        private Infragistics.Win.Misc.UltraGroupBox gbMedarbejderTop;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbLandaroLogo;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderFindesIkke;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMedarbejderNo;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderTop;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private System.Windows.Forms.Button buCancelLine;
        private Infragistics.Win.Misc.UltraPanel pBetaling;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderLoggedIn;
        private Infragistics.Win.Misc.UltraLabel lTotalBelobSalg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelobSalg;
        private System.Windows.Forms.Button buCancelSale;
        private System.Windows.Forms.Button buBetaling;
        private Infragistics.Win.Misc.UltraLabel lVareTilSalg;
        private System.Windows.Forms.Button buF3;
        private Infragistics.Win.Misc.UltraLabel lTotalBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelob;
        private Infragistics.Win.Misc.UltraLabel lRabatBelob;
        private Infragistics.Win.Misc.UltraLabel lRabatProcent;
        private Infragistics.Win.Misc.UltraLabel lPris;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatProcent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris;
        private Infragistics.Win.Misc.UltraLabel lAntal;
        private Infragistics.Win.Misc.UltraLabel lBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        private Infragistics.Win.Misc.UltraLabel lVareNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal;
        private Infragistics.Win.Misc.UltraPanel pTastatur;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcTastatur;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraPanel pTastaturTop;
        private Infragistics.Win.Misc.UltraButton buKeyLeft;
        private Infragistics.Win.Misc.UltraButton buKeyRight;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager1;
        private System.Windows.Forms.Timer timerDisplay;
    }
}
