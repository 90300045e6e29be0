namespace Landaro.Shared_forms
{
    partial class LandaroPosCashRegister
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosCashRegister));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorAction.Decimal);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlLoginForm = new Infragistics.Win.Misc.UltraPanel();
            this.GbEmployeeLogin = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxEmployeeNo = new System.Windows.Forms.RichTextBox();
            this.TouchKeyNumbersWhite = new TouchKeyBoard.TouchKeyNumbersWhite();
            this.lMedarbejderFindesIkke = new Infragistics.Win.Misc.UltraLabel();
            this.lMedarbejderTop = new Infragistics.Win.Misc.UltraLabel();
            this.GbLastSale = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnPrintLastBon = new Infragistics.Win.Misc.UltraButton();
            this.buLukKasse = new Infragistics.Win.Misc.UltraButton();
            this.buDagenSalg = new Infragistics.Win.Misc.UltraButton();
            this.lLastSalePengeModtaget = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleByttePenge = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleBelob = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleBonNo = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleMedarbejderName = new Infragistics.Win.Misc.UltraLabel();
            this.lLastSaleDateTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlCashRegister = new Infragistics.Win.Misc.UltraPanel();
            this.TblCashRegister = new System.Windows.Forms.TableLayoutPanel();
            this.pTastatur = new Infragistics.Win.Misc.UltraPanel();
            this.TblGroup = new System.Windows.Forms.TableLayoutPanel();
            this.PnlGroup03 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup03 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup02 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup02 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup01 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup01 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup09 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup09 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup08 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup08 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup07 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup07 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup06 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup06 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup05 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup05 = new Infragistics.Win.Misc.UltraButton();
            this.PnlGroup04 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGroup04 = new Infragistics.Win.Misc.UltraButton();
            this.PnlNumKeyboard = new Infragistics.Win.Misc.UltraPanel();
            this.touchKeyNumCustomBtnWhite1 = new TouchKeyBoard.TouchKeyNumCustomBtnWhite();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
            this.Pnl_Buttons = new Infragistics.Win.Misc.UltraPanel();
            this.TblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.PnlButton08 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn08 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton07 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn07 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton06 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn06 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton05 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn05 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton03 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn03 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton02 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn02 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton01 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn01 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton40 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn40 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton39 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn39 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton38 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn38 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton37 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn37 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton36 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn36 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton35 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn35 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton34 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn34 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton33 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn33 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton32 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn32 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton31 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn31 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton30 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn30 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton29 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn29 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton28 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn28 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton27 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn27 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton26 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn26 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton25 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn25 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton24 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn24 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton23 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn23 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton22 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn22 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton21 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn21 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton20 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn20 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton19 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn19 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton18 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn18 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton17 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn17 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton16 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn16 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton15 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn15 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton14 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn14 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton13 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn13 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton12 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn12 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton11 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn11 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton10 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn10 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton09 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn09 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton04 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn04 = new Infragistics.Win.Misc.UltraButton();
            this.PnlColWithRowSpan = new Infragistics.Win.Misc.UltraPanel();
            this.PnlLineGrid = new Infragistics.Win.Misc.UltraPanel();
            this.GridItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlPayment = new Infragistics.Win.Misc.UltraPanel();
            this.buBetaling = new Infragistics.Win.Misc.UltraButton();
            this.buCancelSale = new Infragistics.Win.Misc.UltraButton();
            this.lMedarbejderLoggedIn = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalBelobSalg = new Infragistics.Win.Misc.UltraLabel();
            this.tbTotalBelobSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.PnlDisplay = new Infragistics.Win.Misc.UltraPanel();
            this.pItem = new Infragistics.Win.Misc.UltraPanel();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.tbVareNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lVersion = new Infragistics.Win.Misc.UltraLabel();
            this.tbRabatProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabatBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.lRabatProcent = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalBelob = new Infragistics.Win.Misc.UltraLabel();
            this.lRabatBelob = new Infragistics.Win.Misc.UltraLabel();
            this.tbTotalBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lPris = new Infragistics.Win.Misc.UltraLabel();
            this.buF3 = new Infragistics.Win.Misc.UltraButton();
            this.tbPris = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lAntal = new Infragistics.Win.Misc.UltraLabel();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAntal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LandaroPosSale_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.ultraMessageBoxManager1 = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.timerDisplay = new System.Windows.Forms.Timer(this.components);
            this.TabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.DesktopAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl3.SuspendLayout();
            this.PnlLoginForm.ClientArea.SuspendLayout();
            this.PnlLoginForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbEmployeeLogin)).BeginInit();
            this.GbEmployeeLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbLastSale)).BeginInit();
            this.GbLastSale.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.PnlCashRegister.ClientArea.SuspendLayout();
            this.PnlCashRegister.SuspendLayout();
            this.TblCashRegister.SuspendLayout();
            this.pTastatur.ClientArea.SuspendLayout();
            this.pTastatur.SuspendLayout();
            this.TblGroup.SuspendLayout();
            this.PnlGroup03.ClientArea.SuspendLayout();
            this.PnlGroup03.SuspendLayout();
            this.PnlGroup02.ClientArea.SuspendLayout();
            this.PnlGroup02.SuspendLayout();
            this.PnlGroup01.ClientArea.SuspendLayout();
            this.PnlGroup01.SuspendLayout();
            this.PnlGroup09.ClientArea.SuspendLayout();
            this.PnlGroup09.SuspendLayout();
            this.PnlGroup08.ClientArea.SuspendLayout();
            this.PnlGroup08.SuspendLayout();
            this.PnlGroup07.ClientArea.SuspendLayout();
            this.PnlGroup07.SuspendLayout();
            this.PnlGroup06.ClientArea.SuspendLayout();
            this.PnlGroup06.SuspendLayout();
            this.PnlGroup05.ClientArea.SuspendLayout();
            this.PnlGroup05.SuspendLayout();
            this.PnlGroup04.ClientArea.SuspendLayout();
            this.PnlGroup04.SuspendLayout();
            this.PnlNumKeyboard.ClientArea.SuspendLayout();
            this.PnlNumKeyboard.SuspendLayout();
            this.Pnl_Buttons.ClientArea.SuspendLayout();
            this.Pnl_Buttons.SuspendLayout();
            this.TblButtons.SuspendLayout();
            this.PnlButton08.ClientArea.SuspendLayout();
            this.PnlButton08.SuspendLayout();
            this.PnlButton07.ClientArea.SuspendLayout();
            this.PnlButton07.SuspendLayout();
            this.PnlButton06.ClientArea.SuspendLayout();
            this.PnlButton06.SuspendLayout();
            this.PnlButton05.ClientArea.SuspendLayout();
            this.PnlButton05.SuspendLayout();
            this.PnlButton03.ClientArea.SuspendLayout();
            this.PnlButton03.SuspendLayout();
            this.PnlButton02.ClientArea.SuspendLayout();
            this.PnlButton02.SuspendLayout();
            this.PnlButton01.ClientArea.SuspendLayout();
            this.PnlButton01.SuspendLayout();
            this.PnlButton40.ClientArea.SuspendLayout();
            this.PnlButton40.SuspendLayout();
            this.PnlButton39.ClientArea.SuspendLayout();
            this.PnlButton39.SuspendLayout();
            this.PnlButton38.ClientArea.SuspendLayout();
            this.PnlButton38.SuspendLayout();
            this.PnlButton37.ClientArea.SuspendLayout();
            this.PnlButton37.SuspendLayout();
            this.PnlButton36.ClientArea.SuspendLayout();
            this.PnlButton36.SuspendLayout();
            this.PnlButton35.ClientArea.SuspendLayout();
            this.PnlButton35.SuspendLayout();
            this.PnlButton34.ClientArea.SuspendLayout();
            this.PnlButton34.SuspendLayout();
            this.PnlButton33.ClientArea.SuspendLayout();
            this.PnlButton33.SuspendLayout();
            this.PnlButton32.ClientArea.SuspendLayout();
            this.PnlButton32.SuspendLayout();
            this.PnlButton31.ClientArea.SuspendLayout();
            this.PnlButton31.SuspendLayout();
            this.PnlButton30.ClientArea.SuspendLayout();
            this.PnlButton30.SuspendLayout();
            this.PnlButton29.ClientArea.SuspendLayout();
            this.PnlButton29.SuspendLayout();
            this.PnlButton28.ClientArea.SuspendLayout();
            this.PnlButton28.SuspendLayout();
            this.PnlButton27.ClientArea.SuspendLayout();
            this.PnlButton27.SuspendLayout();
            this.PnlButton26.ClientArea.SuspendLayout();
            this.PnlButton26.SuspendLayout();
            this.PnlButton25.ClientArea.SuspendLayout();
            this.PnlButton25.SuspendLayout();
            this.PnlButton24.ClientArea.SuspendLayout();
            this.PnlButton24.SuspendLayout();
            this.PnlButton23.ClientArea.SuspendLayout();
            this.PnlButton23.SuspendLayout();
            this.PnlButton22.ClientArea.SuspendLayout();
            this.PnlButton22.SuspendLayout();
            this.PnlButton21.ClientArea.SuspendLayout();
            this.PnlButton21.SuspendLayout();
            this.PnlButton20.ClientArea.SuspendLayout();
            this.PnlButton20.SuspendLayout();
            this.PnlButton19.ClientArea.SuspendLayout();
            this.PnlButton19.SuspendLayout();
            this.PnlButton18.ClientArea.SuspendLayout();
            this.PnlButton18.SuspendLayout();
            this.PnlButton17.ClientArea.SuspendLayout();
            this.PnlButton17.SuspendLayout();
            this.PnlButton16.ClientArea.SuspendLayout();
            this.PnlButton16.SuspendLayout();
            this.PnlButton15.ClientArea.SuspendLayout();
            this.PnlButton15.SuspendLayout();
            this.PnlButton14.ClientArea.SuspendLayout();
            this.PnlButton14.SuspendLayout();
            this.PnlButton13.ClientArea.SuspendLayout();
            this.PnlButton13.SuspendLayout();
            this.PnlButton12.ClientArea.SuspendLayout();
            this.PnlButton12.SuspendLayout();
            this.PnlButton11.ClientArea.SuspendLayout();
            this.PnlButton11.SuspendLayout();
            this.PnlButton10.ClientArea.SuspendLayout();
            this.PnlButton10.SuspendLayout();
            this.PnlButton09.ClientArea.SuspendLayout();
            this.PnlButton09.SuspendLayout();
            this.PnlButton04.ClientArea.SuspendLayout();
            this.PnlButton04.SuspendLayout();
            this.PnlColWithRowSpan.ClientArea.SuspendLayout();
            this.PnlColWithRowSpan.SuspendLayout();
            this.PnlLineGrid.ClientArea.SuspendLayout();
            this.PnlLineGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItems)).BeginInit();
            this.PnlPayment.ClientArea.SuspendLayout();
            this.PnlPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelobSalg)).BeginInit();
            this.PnlDisplay.ClientArea.SuspendLayout();
            this.PnlDisplay.SuspendLayout();
            this.pItem.ClientArea.SuspendLayout();
            this.pItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).BeginInit();
            this.TabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.PnlLoginForm);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1904, 1017);
            // 
            // PnlLoginForm
            // 
            // 
            // PnlLoginForm.ClientArea
            // 
            this.PnlLoginForm.ClientArea.Controls.Add(this.GbEmployeeLogin);
            this.PnlLoginForm.ClientArea.Controls.Add(this.GbLastSale);
            this.PnlLoginForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLoginForm.Location = new System.Drawing.Point(0, 0);
            this.PnlLoginForm.Name = "PnlLoginForm";
            this.PnlLoginForm.Size = new System.Drawing.Size(1904, 1017);
            this.PnlLoginForm.TabIndex = 1;
            // 
            // GbEmployeeLogin
            // 
            this.GbEmployeeLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GbEmployeeLogin.Controls.Add(this.TbxEmployeeNo);
            this.GbEmployeeLogin.Controls.Add(this.TouchKeyNumbersWhite);
            this.GbEmployeeLogin.Controls.Add(this.lMedarbejderFindesIkke);
            this.GbEmployeeLogin.Controls.Add(this.lMedarbejderTop);
            this.GbEmployeeLogin.Location = new System.Drawing.Point(541, 281);
            this.GbEmployeeLogin.Name = "GbEmployeeLogin";
            this.GbEmployeeLogin.Size = new System.Drawing.Size(361, 387);
            this.GbEmployeeLogin.TabIndex = 559;
            this.GbEmployeeLogin.Text = "Medarbejder";
            // 
            // TbxEmployeeNo
            // 
            this.TbxEmployeeNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxEmployeeNo.Location = new System.Drawing.Point(12, 42);
            this.TbxEmployeeNo.Multiline = false;
            this.TbxEmployeeNo.Name = "TbxEmployeeNo";
            this.TbxEmployeeNo.Size = new System.Drawing.Size(339, 37);
            this.TbxEmployeeNo.TabIndex = 561;
            this.TbxEmployeeNo.Text = "";
            this.TbxEmployeeNo.Enter += new System.EventHandler(this.TbxEmployeeNo_Enter);
            this.TbxEmployeeNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxEmployeeNo_KeyDown);
            // 
            // TouchKeyNumbersWhite
            // 
            this.TouchKeyNumbersWhite.BackColor = System.Drawing.Color.White;
            this.TouchKeyNumbersWhite.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.English;
            this.TouchKeyNumbersWhite.Location = new System.Drawing.Point(0, 100);
            this.TouchKeyNumbersWhite.Name = "TouchKeyNumbersWhite";
            this.TouchKeyNumbersWhite.Size = new System.Drawing.Size(356, 286);
            this.TouchKeyNumbersWhite.TabIndex = 562;
            this.TouchKeyNumbersWhite.UserKeyPressedNumbers += new TouchKeyBoard.KeyboardDelegateNumbers(this.touchKeyNumbersWhite_UserKeyPressedNumbers);
            // 
            // lMedarbejderFindesIkke
            // 
            this.lMedarbejderFindesIkke.AutoSize = true;
            this.lMedarbejderFindesIkke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderFindesIkke.Location = new System.Drawing.Point(16, 83);
            this.lMedarbejderFindesIkke.Name = "lMedarbejderFindesIkke";
            this.lMedarbejderFindesIkke.Size = new System.Drawing.Size(154, 17);
            this.lMedarbejderFindesIkke.TabIndex = 57;
            this.lMedarbejderFindesIkke.Text = "Medarbejder findes ikke!";
            this.lMedarbejderFindesIkke.Visible = false;
            // 
            // lMedarbejderTop
            // 
            this.lMedarbejderTop.AutoSize = true;
            this.lMedarbejderTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderTop.Location = new System.Drawing.Point(16, 20);
            this.lMedarbejderTop.Name = "lMedarbejderTop";
            this.lMedarbejderTop.Size = new System.Drawing.Size(98, 17);
            this.lMedarbejderTop.TabIndex = 56;
            this.lMedarbejderTop.Text = "Medarbejdernr.";
            // 
            // GbLastSale
            // 
            this.GbLastSale.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GbLastSale.Controls.Add(this.BtnPrintLastBon);
            this.GbLastSale.Controls.Add(this.buLukKasse);
            this.GbLastSale.Controls.Add(this.buDagenSalg);
            this.GbLastSale.Controls.Add(this.lLastSalePengeModtaget);
            this.GbLastSale.Controls.Add(this.lLastSaleByttePenge);
            this.GbLastSale.Controls.Add(this.lLastSaleBelob);
            this.GbLastSale.Controls.Add(this.lLastSaleBonNo);
            this.GbLastSale.Controls.Add(this.lLastSaleMedarbejderName);
            this.GbLastSale.Controls.Add(this.lLastSaleDateTime);
            this.GbLastSale.Location = new System.Drawing.Point(927, 281);
            this.GbLastSale.Name = "GbLastSale";
            this.GbLastSale.Size = new System.Drawing.Size(435, 387);
            this.GbLastSale.TabIndex = 560;
            this.GbLastSale.Text = "Sidste salg";
            // 
            // BtnPrintLastBon
            // 
            appearance1.StyleResourceName = "btn_blue_120_40";
            this.BtnPrintLastBon.Appearance = appearance1;
            this.BtnPrintLastBon.Location = new System.Drawing.Point(142, 199);
            this.BtnPrintLastBon.Name = "BtnPrintLastBon";
            this.BtnPrintLastBon.Padding = new System.Drawing.Size(15, 0);
            this.BtnPrintLastBon.ShowOutline = false;
            this.BtnPrintLastBon.Size = new System.Drawing.Size(120, 40);
            this.BtnPrintLastBon.TabIndex = 606;
            this.BtnPrintLastBon.Text = "Sidste bon";
            this.BtnPrintLastBon.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPrintLastBon.Click += new System.EventHandler(this.BtnPrintLastBon_Click);
            // 
            // buLukKasse
            // 
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.buLukKasse.Appearance = appearance2;
            this.buLukKasse.Location = new System.Drawing.Point(280, 332);
            this.buLukKasse.Name = "buLukKasse";
            this.buLukKasse.Padding = new System.Drawing.Size(15, 0);
            this.buLukKasse.ShowOutline = false;
            this.buLukKasse.Size = new System.Drawing.Size(120, 40);
            this.buLukKasse.TabIndex = 605;
            this.buLukKasse.Text = "Luk Kasse (F2)";
            this.buLukKasse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLukKasse.Click += new System.EventHandler(this.buLukKasse_Click);
            // 
            // buDagenSalg
            // 
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.buDagenSalg.Appearance = appearance3;
            this.buDagenSalg.Location = new System.Drawing.Point(16, 199);
            this.buDagenSalg.Name = "buDagenSalg";
            this.buDagenSalg.Padding = new System.Drawing.Size(15, 0);
            this.buDagenSalg.ShowOutline = false;
            this.buDagenSalg.Size = new System.Drawing.Size(120, 40);
            this.buDagenSalg.TabIndex = 604;
            this.buDagenSalg.Text = "Dags salg (F6)";
            this.buDagenSalg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buDagenSalg.Click += new System.EventHandler(this.buDagenSalg_Click);
            // 
            // lLastSalePengeModtaget
            // 
            this.lLastSalePengeModtaget.AutoSize = true;
            this.lLastSalePengeModtaget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSalePengeModtaget.Location = new System.Drawing.Point(16, 117);
            this.lLastSalePengeModtaget.Name = "lLastSalePengeModtaget";
            this.lLastSalePengeModtaget.Size = new System.Drawing.Size(109, 17);
            this.lLastSalePengeModtaget.TabIndex = 603;
            this.lLastSalePengeModtaget.Text = "Penge modtaget: ";
            // 
            // lLastSaleByttePenge
            // 
            this.lLastSaleByttePenge.AutoSize = true;
            this.lLastSaleByttePenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleByttePenge.Location = new System.Drawing.Point(16, 140);
            this.lLastSaleByttePenge.Name = "lLastSaleByttePenge";
            this.lLastSaleByttePenge.Size = new System.Drawing.Size(78, 17);
            this.lLastSaleByttePenge.TabIndex = 61;
            this.lLastSaleByttePenge.Text = "Byttepenge: ";
            // 
            // lLastSaleBelob
            // 
            this.lLastSaleBelob.AutoSize = true;
            this.lLastSaleBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBelob.Location = new System.Drawing.Point(16, 94);
            this.lLastSaleBelob.Name = "lLastSaleBelob";
            this.lLastSaleBelob.Size = new System.Drawing.Size(44, 17);
            this.lLastSaleBelob.TabIndex = 60;
            this.lLastSaleBelob.Text = "Beløb: ";
            // 
            // lLastSaleBonNo
            // 
            this.lLastSaleBonNo.AutoSize = true;
            this.lLastSaleBonNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBonNo.Location = new System.Drawing.Point(16, 71);
            this.lLastSaleBonNo.Name = "lLastSaleBonNo";
            this.lLastSaleBonNo.Size = new System.Drawing.Size(53, 17);
            this.lLastSaleBonNo.TabIndex = 59;
            this.lLastSaleBonNo.Text = "Bon nr.: ";
            // 
            // lLastSaleMedarbejderName
            // 
            this.lLastSaleMedarbejderName.AutoSize = true;
            this.lLastSaleMedarbejderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleMedarbejderName.Location = new System.Drawing.Point(16, 48);
            this.lLastSaleMedarbejderName.Name = "lLastSaleMedarbejderName";
            this.lLastSaleMedarbejderName.Size = new System.Drawing.Size(86, 17);
            this.lLastSaleMedarbejderName.TabIndex = 58;
            this.lLastSaleMedarbejderName.Text = "Medarbejder: ";
            // 
            // lLastSaleDateTime
            // 
            this.lLastSaleDateTime.AutoSize = true;
            this.lLastSaleDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleDateTime.Location = new System.Drawing.Point(16, 25);
            this.lLastSaleDateTime.Name = "lLastSaleDateTime";
            this.lLastSaleDateTime.Size = new System.Drawing.Size(161, 17);
            this.lLastSaleDateTime.TabIndex = 56;
            this.lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.PnlCashRegister);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1904, 1017);
            // 
            // PnlCashRegister
            // 
            // 
            // PnlCashRegister.ClientArea
            // 
            this.PnlCashRegister.ClientArea.Controls.Add(this.TblCashRegister);
            this.PnlCashRegister.Cursor = System.Windows.Forms.Cursors.Default;
            this.PnlCashRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlCashRegister.Location = new System.Drawing.Point(0, 0);
            this.PnlCashRegister.Name = "PnlCashRegister";
            this.PnlCashRegister.Size = new System.Drawing.Size(1904, 1017);
            this.PnlCashRegister.TabIndex = 0;
            // 
            // TblCashRegister
            // 
            this.TblCashRegister.ColumnCount = 2;
            this.TblCashRegister.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 515F));
            this.TblCashRegister.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblCashRegister.Controls.Add(this.pTastatur, 1, 0);
            this.TblCashRegister.Controls.Add(this.Pnl_Buttons, 1, 1);
            this.TblCashRegister.Controls.Add(this.PnlColWithRowSpan, 0, 0);
            this.TblCashRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblCashRegister.Location = new System.Drawing.Point(0, 0);
            this.TblCashRegister.Name = "TblCashRegister";
            this.TblCashRegister.RowCount = 2;
            this.TblCashRegister.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.TblCashRegister.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblCashRegister.Size = new System.Drawing.Size(1904, 1017);
            this.TblCashRegister.TabIndex = 4;
            // 
            // pTastatur
            // 
            appearance4.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance4.BorderColor = System.Drawing.Color.DarkGray;
            this.pTastatur.Appearance = appearance4;
            // 
            // pTastatur.ClientArea
            // 
            this.pTastatur.ClientArea.Controls.Add(this.TblGroup);
            this.pTastatur.ClientArea.Controls.Add(this.PnlNumKeyboard);
            this.pTastatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTastatur.Location = new System.Drawing.Point(518, 3);
            this.pTastatur.Name = "pTastatur";
            this.pTastatur.Size = new System.Drawing.Size(1383, 324);
            this.pTastatur.TabIndex = 0;
            // 
            // TblGroup
            // 
            this.TblGroup.ColumnCount = 3;
            this.TblGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TblGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.TblGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.TblGroup.Controls.Add(this.PnlGroup03, 2, 0);
            this.TblGroup.Controls.Add(this.PnlGroup02, 1, 0);
            this.TblGroup.Controls.Add(this.PnlGroup01, 0, 0);
            this.TblGroup.Controls.Add(this.PnlGroup09, 2, 2);
            this.TblGroup.Controls.Add(this.PnlGroup08, 1, 2);
            this.TblGroup.Controls.Add(this.PnlGroup07, 0, 2);
            this.TblGroup.Controls.Add(this.PnlGroup06, 2, 1);
            this.TblGroup.Controls.Add(this.PnlGroup05, 1, 1);
            this.TblGroup.Controls.Add(this.PnlGroup04, 0, 1);
            this.TblGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblGroup.Location = new System.Drawing.Point(496, 0);
            this.TblGroup.Name = "TblGroup";
            this.TblGroup.RowCount = 3;
            this.TblGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TblGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TblGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TblGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblGroup.Size = new System.Drawing.Size(887, 324);
            this.TblGroup.TabIndex = 656;
            // 
            // PnlGroup03
            // 
            // 
            // PnlGroup03.ClientArea
            // 
            this.PnlGroup03.ClientArea.Controls.Add(this.BtnGroup03);
            this.PnlGroup03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup03.Location = new System.Drawing.Point(595, 5);
            this.PnlGroup03.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup03.Name = "PnlGroup03";
            this.PnlGroup03.Size = new System.Drawing.Size(287, 98);
            this.PnlGroup03.TabIndex = 2;
            // 
            // BtnGroup03
            // 
            this.BtnGroup03.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup03.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup03.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup03.Name = "BtnGroup03";
            this.BtnGroup03.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup03.Size = new System.Drawing.Size(287, 98);
            this.BtnGroup03.TabIndex = 71;
            this.BtnGroup03.TabStop = false;
            this.BtnGroup03.Text = "Gpr03";
            this.BtnGroup03.UseAppStyling = false;
            this.BtnGroup03.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup02
            // 
            // 
            // PnlGroup02.ClientArea
            // 
            this.PnlGroup02.ClientArea.Controls.Add(this.BtnGroup02);
            this.PnlGroup02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup02.Location = new System.Drawing.Point(300, 5);
            this.PnlGroup02.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup02.Name = "PnlGroup02";
            this.PnlGroup02.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup02.TabIndex = 1;
            // 
            // BtnGroup02
            // 
            this.BtnGroup02.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup02.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup02.Name = "BtnGroup02";
            this.BtnGroup02.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup02.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup02.TabIndex = 71;
            this.BtnGroup02.TabStop = false;
            this.BtnGroup02.Text = "Gpr02";
            this.BtnGroup02.UseAppStyling = false;
            this.BtnGroup02.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup01
            // 
            // 
            // PnlGroup01.ClientArea
            // 
            this.PnlGroup01.ClientArea.Controls.Add(this.BtnGroup01);
            this.PnlGroup01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup01.Location = new System.Drawing.Point(5, 5);
            this.PnlGroup01.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup01.Name = "PnlGroup01";
            this.PnlGroup01.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup01.TabIndex = 0;
            // 
            // BtnGroup01
            // 
            this.BtnGroup01.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup01.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup01.Name = "BtnGroup01";
            this.BtnGroup01.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup01.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup01.TabIndex = 71;
            this.BtnGroup01.TabStop = false;
            this.BtnGroup01.Text = "Gpr0";
            this.BtnGroup01.UseAppStyling = false;
            this.BtnGroup01.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup09
            // 
            // 
            // PnlGroup09.ClientArea
            // 
            this.PnlGroup09.ClientArea.Controls.Add(this.BtnGroup09);
            this.PnlGroup09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup09.Location = new System.Drawing.Point(595, 221);
            this.PnlGroup09.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup09.Name = "PnlGroup09";
            this.PnlGroup09.Size = new System.Drawing.Size(287, 98);
            this.PnlGroup09.TabIndex = 18;
            // 
            // BtnGroup09
            // 
            this.BtnGroup09.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup09.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup09.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup09.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup09.Name = "BtnGroup09";
            this.BtnGroup09.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup09.Size = new System.Drawing.Size(287, 98);
            this.BtnGroup09.TabIndex = 72;
            this.BtnGroup09.TabStop = false;
            this.BtnGroup09.Text = "Gpr09";
            this.BtnGroup09.UseAppStyling = false;
            this.BtnGroup09.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup08
            // 
            // 
            // PnlGroup08.ClientArea
            // 
            this.PnlGroup08.ClientArea.Controls.Add(this.BtnGroup08);
            this.PnlGroup08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup08.Location = new System.Drawing.Point(300, 221);
            this.PnlGroup08.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup08.Name = "PnlGroup08";
            this.PnlGroup08.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup08.TabIndex = 17;
            // 
            // BtnGroup08
            // 
            this.BtnGroup08.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup08.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup08.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup08.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup08.Name = "BtnGroup08";
            this.BtnGroup08.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup08.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup08.TabIndex = 72;
            this.BtnGroup08.TabStop = false;
            this.BtnGroup08.Text = "Gpr08";
            this.BtnGroup08.UseAppStyling = false;
            this.BtnGroup08.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup07
            // 
            // 
            // PnlGroup07.ClientArea
            // 
            this.PnlGroup07.ClientArea.Controls.Add(this.BtnGroup07);
            this.PnlGroup07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup07.Location = new System.Drawing.Point(5, 221);
            this.PnlGroup07.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup07.Name = "PnlGroup07";
            this.PnlGroup07.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup07.TabIndex = 16;
            // 
            // BtnGroup07
            // 
            this.BtnGroup07.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup07.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup07.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup07.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup07.Name = "BtnGroup07";
            this.BtnGroup07.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup07.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup07.TabIndex = 72;
            this.BtnGroup07.TabStop = false;
            this.BtnGroup07.Text = "Gpr07";
            this.BtnGroup07.UseAppStyling = false;
            this.BtnGroup07.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup06
            // 
            // 
            // PnlGroup06.ClientArea
            // 
            this.PnlGroup06.ClientArea.Controls.Add(this.BtnGroup06);
            this.PnlGroup06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup06.Location = new System.Drawing.Point(595, 113);
            this.PnlGroup06.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup06.Name = "PnlGroup06";
            this.PnlGroup06.Size = new System.Drawing.Size(287, 98);
            this.PnlGroup06.TabIndex = 10;
            // 
            // BtnGroup06
            // 
            this.BtnGroup06.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup06.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup06.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup06.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup06.Name = "BtnGroup06";
            this.BtnGroup06.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup06.Size = new System.Drawing.Size(287, 98);
            this.BtnGroup06.TabIndex = 72;
            this.BtnGroup06.TabStop = false;
            this.BtnGroup06.Text = "Gpr06";
            this.BtnGroup06.UseAppStyling = false;
            this.BtnGroup06.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup05
            // 
            // 
            // PnlGroup05.ClientArea
            // 
            this.PnlGroup05.ClientArea.Controls.Add(this.BtnGroup05);
            this.PnlGroup05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup05.Location = new System.Drawing.Point(300, 113);
            this.PnlGroup05.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup05.Name = "PnlGroup05";
            this.PnlGroup05.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup05.TabIndex = 9;
            // 
            // BtnGroup05
            // 
            this.BtnGroup05.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup05.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup05.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup05.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup05.Name = "BtnGroup05";
            this.BtnGroup05.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup05.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup05.TabIndex = 71;
            this.BtnGroup05.TabStop = false;
            this.BtnGroup05.Text = "Gpr05";
            this.BtnGroup05.UseAppStyling = false;
            this.BtnGroup05.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlGroup04
            // 
            // 
            // PnlGroup04.ClientArea
            // 
            this.PnlGroup04.ClientArea.Controls.Add(this.BtnGroup04);
            this.PnlGroup04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlGroup04.Location = new System.Drawing.Point(5, 113);
            this.PnlGroup04.Margin = new System.Windows.Forms.Padding(5);
            this.PnlGroup04.Name = "PnlGroup04";
            this.PnlGroup04.Size = new System.Drawing.Size(285, 98);
            this.PnlGroup04.TabIndex = 8;
            // 
            // BtnGroup04
            // 
            this.BtnGroup04.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnGroup04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGroup04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnGroup04.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroup04.Location = new System.Drawing.Point(0, 0);
            this.BtnGroup04.Name = "BtnGroup04";
            this.BtnGroup04.Padding = new System.Drawing.Size(5, 5);
            this.BtnGroup04.Size = new System.Drawing.Size(285, 98);
            this.BtnGroup04.TabIndex = 71;
            this.BtnGroup04.TabStop = false;
            this.BtnGroup04.Text = "Gpr04";
            this.BtnGroup04.UseAppStyling = false;
            this.BtnGroup04.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlNumKeyboard
            // 
            // 
            // PnlNumKeyboard.ClientArea
            // 
            this.PnlNumKeyboard.ClientArea.Controls.Add(this.touchKeyNumCustomBtnWhite1);
            this.PnlNumKeyboard.ClientArea.Controls.Add(this.tbDisplay);
            this.PnlNumKeyboard.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlNumKeyboard.Location = new System.Drawing.Point(0, 0);
            this.PnlNumKeyboard.Name = "PnlNumKeyboard";
            this.PnlNumKeyboard.Size = new System.Drawing.Size(496, 324);
            this.PnlNumKeyboard.TabIndex = 655;
            // 
            // touchKeyNumCustomBtnWhite1
            // 
            this.touchKeyNumCustomBtnWhite1.BackColor = System.Drawing.Color.White;
            this.touchKeyNumCustomBtnWhite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.touchKeyNumCustomBtnWhite1.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.English;
            this.touchKeyNumCustomBtnWhite1.Location = new System.Drawing.Point(0, 37);
            this.touchKeyNumCustomBtnWhite1.Name = "touchKeyNumCustomBtnWhite1";
            this.touchKeyNumCustomBtnWhite1.ShowClearAll = true;
            this.touchKeyNumCustomBtnWhite1.ShowCustomBtn01 = true;
            this.touchKeyNumCustomBtnWhite1.ShowCustomBtn02 = false;
            this.touchKeyNumCustomBtnWhite1.Size = new System.Drawing.Size(496, 287);
            this.touchKeyNumCustomBtnWhite1.TabIndex = 656;
            this.touchKeyNumCustomBtnWhite1.TextCustomBtn01 = "Søg";
            this.touchKeyNumCustomBtnWhite1.TextCustomBtn02 = "";
            this.touchKeyNumCustomBtnWhite1.UserKeyPressedNumCustomBtn += new TouchKeyBoard.KeyboardDelegateNumCustomBtn(this.touchKeyNumCustomBtnWhite1_UserKeyPressedNumCustomBtn);
            // 
            // tbDisplay
            // 
            this.tbDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(0, 0);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(496, 37);
            this.tbDisplay.TabIndex = 119;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);
            // 
            // Pnl_Buttons
            // 
            // 
            // Pnl_Buttons.ClientArea
            // 
            this.Pnl_Buttons.ClientArea.Controls.Add(this.TblButtons);
            this.Pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Buttons.Location = new System.Drawing.Point(518, 333);
            this.Pnl_Buttons.Name = "Pnl_Buttons";
            this.Pnl_Buttons.Size = new System.Drawing.Size(1383, 681);
            this.Pnl_Buttons.TabIndex = 3;
            // 
            // TblButtons
            // 
            this.TblButtons.ColumnCount = 8;
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.Controls.Add(this.PnlButton08, 7, 0);
            this.TblButtons.Controls.Add(this.PnlButton07, 6, 0);
            this.TblButtons.Controls.Add(this.PnlButton06, 5, 0);
            this.TblButtons.Controls.Add(this.PnlButton05, 4, 0);
            this.TblButtons.Controls.Add(this.PnlButton03, 2, 0);
            this.TblButtons.Controls.Add(this.PnlButton02, 1, 0);
            this.TblButtons.Controls.Add(this.PnlButton01, 0, 0);
            this.TblButtons.Controls.Add(this.PnlButton40, 7, 4);
            this.TblButtons.Controls.Add(this.PnlButton39, 6, 4);
            this.TblButtons.Controls.Add(this.PnlButton38, 5, 4);
            this.TblButtons.Controls.Add(this.PnlButton37, 4, 4);
            this.TblButtons.Controls.Add(this.PnlButton36, 3, 4);
            this.TblButtons.Controls.Add(this.PnlButton35, 2, 4);
            this.TblButtons.Controls.Add(this.PnlButton34, 1, 4);
            this.TblButtons.Controls.Add(this.PnlButton33, 0, 4);
            this.TblButtons.Controls.Add(this.PnlButton32, 7, 3);
            this.TblButtons.Controls.Add(this.PnlButton31, 6, 3);
            this.TblButtons.Controls.Add(this.PnlButton30, 5, 3);
            this.TblButtons.Controls.Add(this.PnlButton29, 4, 3);
            this.TblButtons.Controls.Add(this.PnlButton28, 3, 3);
            this.TblButtons.Controls.Add(this.PnlButton27, 2, 3);
            this.TblButtons.Controls.Add(this.PnlButton26, 1, 3);
            this.TblButtons.Controls.Add(this.PnlButton25, 0, 3);
            this.TblButtons.Controls.Add(this.PnlButton24, 7, 2);
            this.TblButtons.Controls.Add(this.PnlButton23, 6, 2);
            this.TblButtons.Controls.Add(this.PnlButton22, 5, 2);
            this.TblButtons.Controls.Add(this.PnlButton21, 4, 2);
            this.TblButtons.Controls.Add(this.PnlButton20, 3, 2);
            this.TblButtons.Controls.Add(this.PnlButton19, 2, 2);
            this.TblButtons.Controls.Add(this.PnlButton18, 1, 2);
            this.TblButtons.Controls.Add(this.PnlButton17, 0, 2);
            this.TblButtons.Controls.Add(this.PnlButton16, 7, 1);
            this.TblButtons.Controls.Add(this.PnlButton15, 6, 1);
            this.TblButtons.Controls.Add(this.PnlButton14, 5, 1);
            this.TblButtons.Controls.Add(this.PnlButton13, 4, 1);
            this.TblButtons.Controls.Add(this.PnlButton12, 3, 1);
            this.TblButtons.Controls.Add(this.PnlButton11, 2, 1);
            this.TblButtons.Controls.Add(this.PnlButton10, 1, 1);
            this.TblButtons.Controls.Add(this.PnlButton09, 0, 1);
            this.TblButtons.Controls.Add(this.PnlButton04, 3, 0);
            this.TblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblButtons.Location = new System.Drawing.Point(0, 0);
            this.TblButtons.Name = "TblButtons";
            this.TblButtons.RowCount = 5;
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.Size = new System.Drawing.Size(1383, 681);
            this.TblButtons.TabIndex = 0;
            // 
            // PnlButton08
            // 
            // 
            // PnlButton08.ClientArea
            // 
            this.PnlButton08.ClientArea.Controls.Add(this.Btn08);
            this.PnlButton08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton08.Location = new System.Drawing.Point(1209, 5);
            this.PnlButton08.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton08.Name = "PnlButton08";
            this.PnlButton08.Size = new System.Drawing.Size(169, 126);
            this.PnlButton08.TabIndex = 7;
            // 
            // Btn08
            // 
            this.Btn08.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn08.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn08.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn08.Location = new System.Drawing.Point(0, 0);
            this.Btn08.Name = "Btn08";
            this.Btn08.Padding = new System.Drawing.Size(5, 5);
            this.Btn08.Size = new System.Drawing.Size(169, 126);
            this.Btn08.TabIndex = 71;
            this.Btn08.TabStop = false;
            this.Btn08.Text = "Btn";
            this.Btn08.UseAppStyling = false;
            this.Btn08.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton07
            // 
            // 
            // PnlButton07.ClientArea
            // 
            this.PnlButton07.ClientArea.Controls.Add(this.Btn07);
            this.PnlButton07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton07.Location = new System.Drawing.Point(1037, 5);
            this.PnlButton07.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton07.Name = "PnlButton07";
            this.PnlButton07.Size = new System.Drawing.Size(162, 126);
            this.PnlButton07.TabIndex = 6;
            // 
            // Btn07
            // 
            this.Btn07.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn07.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn07.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn07.Location = new System.Drawing.Point(0, 0);
            this.Btn07.Name = "Btn07";
            this.Btn07.Padding = new System.Drawing.Size(5, 5);
            this.Btn07.Size = new System.Drawing.Size(162, 126);
            this.Btn07.TabIndex = 71;
            this.Btn07.TabStop = false;
            this.Btn07.Text = "Btn";
            this.Btn07.UseAppStyling = false;
            this.Btn07.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton06
            // 
            // 
            // PnlButton06.ClientArea
            // 
            this.PnlButton06.ClientArea.Controls.Add(this.Btn06);
            this.PnlButton06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton06.Location = new System.Drawing.Point(865, 5);
            this.PnlButton06.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton06.Name = "PnlButton06";
            this.PnlButton06.Size = new System.Drawing.Size(162, 126);
            this.PnlButton06.TabIndex = 5;
            // 
            // Btn06
            // 
            this.Btn06.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn06.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn06.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn06.Location = new System.Drawing.Point(0, 0);
            this.Btn06.Name = "Btn06";
            this.Btn06.Padding = new System.Drawing.Size(5, 5);
            this.Btn06.Size = new System.Drawing.Size(162, 126);
            this.Btn06.TabIndex = 71;
            this.Btn06.TabStop = false;
            this.Btn06.Text = "Btn";
            this.Btn06.UseAppStyling = false;
            this.Btn06.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton05
            // 
            // 
            // PnlButton05.ClientArea
            // 
            this.PnlButton05.ClientArea.Controls.Add(this.Btn05);
            this.PnlButton05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton05.Location = new System.Drawing.Point(693, 5);
            this.PnlButton05.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton05.Name = "PnlButton05";
            this.PnlButton05.Size = new System.Drawing.Size(162, 126);
            this.PnlButton05.TabIndex = 4;
            // 
            // Btn05
            // 
            this.Btn05.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn05.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn05.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn05.Location = new System.Drawing.Point(0, 0);
            this.Btn05.Name = "Btn05";
            this.Btn05.Padding = new System.Drawing.Size(5, 5);
            this.Btn05.Size = new System.Drawing.Size(162, 126);
            this.Btn05.TabIndex = 71;
            this.Btn05.TabStop = false;
            this.Btn05.Text = "Btn";
            this.Btn05.UseAppStyling = false;
            this.Btn05.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton03
            // 
            // 
            // PnlButton03.ClientArea
            // 
            this.PnlButton03.ClientArea.Controls.Add(this.Btn03);
            this.PnlButton03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton03.Location = new System.Drawing.Point(349, 5);
            this.PnlButton03.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton03.Name = "PnlButton03";
            this.PnlButton03.Size = new System.Drawing.Size(162, 126);
            this.PnlButton03.TabIndex = 2;
            // 
            // Btn03
            // 
            this.Btn03.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn03.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn03.Location = new System.Drawing.Point(0, 0);
            this.Btn03.Name = "Btn03";
            this.Btn03.Padding = new System.Drawing.Size(5, 5);
            this.Btn03.Size = new System.Drawing.Size(162, 126);
            this.Btn03.TabIndex = 71;
            this.Btn03.TabStop = false;
            this.Btn03.Text = "Btn";
            this.Btn03.UseAppStyling = false;
            this.Btn03.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton02
            // 
            // 
            // PnlButton02.ClientArea
            // 
            this.PnlButton02.ClientArea.Controls.Add(this.Btn02);
            this.PnlButton02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton02.Location = new System.Drawing.Point(177, 5);
            this.PnlButton02.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton02.Name = "PnlButton02";
            this.PnlButton02.Size = new System.Drawing.Size(162, 126);
            this.PnlButton02.TabIndex = 1;
            // 
            // Btn02
            // 
            this.Btn02.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn02.Location = new System.Drawing.Point(0, 0);
            this.Btn02.Name = "Btn02";
            this.Btn02.Padding = new System.Drawing.Size(5, 5);
            this.Btn02.Size = new System.Drawing.Size(162, 126);
            this.Btn02.TabIndex = 71;
            this.Btn02.TabStop = false;
            this.Btn02.Text = "Btn";
            this.Btn02.UseAppStyling = false;
            this.Btn02.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton01
            // 
            // 
            // PnlButton01.ClientArea
            // 
            this.PnlButton01.ClientArea.Controls.Add(this.Btn01);
            this.PnlButton01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton01.Location = new System.Drawing.Point(5, 5);
            this.PnlButton01.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton01.Name = "PnlButton01";
            this.PnlButton01.Size = new System.Drawing.Size(162, 126);
            this.PnlButton01.TabIndex = 0;
            // 
            // Btn01
            // 
            this.Btn01.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn01.Location = new System.Drawing.Point(0, 0);
            this.Btn01.Name = "Btn01";
            this.Btn01.Padding = new System.Drawing.Size(5, 5);
            this.Btn01.Size = new System.Drawing.Size(162, 126);
            this.Btn01.TabIndex = 71;
            this.Btn01.TabStop = false;
            this.Btn01.Text = "Btn";
            this.Btn01.UseAppStyling = false;
            this.Btn01.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton40
            // 
            // 
            // PnlButton40.ClientArea
            // 
            this.PnlButton40.ClientArea.Controls.Add(this.Btn40);
            this.PnlButton40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton40.Location = new System.Drawing.Point(1209, 549);
            this.PnlButton40.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton40.Name = "PnlButton40";
            this.PnlButton40.Size = new System.Drawing.Size(169, 127);
            this.PnlButton40.TabIndex = 38;
            // 
            // Btn40
            // 
            this.Btn40.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn40.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn40.Location = new System.Drawing.Point(0, 0);
            this.Btn40.Name = "Btn40";
            this.Btn40.Padding = new System.Drawing.Size(5, 5);
            this.Btn40.Size = new System.Drawing.Size(169, 127);
            this.Btn40.TabIndex = 72;
            this.Btn40.TabStop = false;
            this.Btn40.Text = "Btn";
            this.Btn40.UseAppStyling = false;
            this.Btn40.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton39
            // 
            // 
            // PnlButton39.ClientArea
            // 
            this.PnlButton39.ClientArea.Controls.Add(this.Btn39);
            this.PnlButton39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton39.Location = new System.Drawing.Point(1037, 549);
            this.PnlButton39.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton39.Name = "PnlButton39";
            this.PnlButton39.Size = new System.Drawing.Size(162, 127);
            this.PnlButton39.TabIndex = 37;
            // 
            // Btn39
            // 
            this.Btn39.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn39.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn39.Location = new System.Drawing.Point(0, 0);
            this.Btn39.Name = "Btn39";
            this.Btn39.Padding = new System.Drawing.Size(5, 5);
            this.Btn39.Size = new System.Drawing.Size(162, 127);
            this.Btn39.TabIndex = 72;
            this.Btn39.TabStop = false;
            this.Btn39.Text = "Btn";
            this.Btn39.UseAppStyling = false;
            this.Btn39.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton38
            // 
            // 
            // PnlButton38.ClientArea
            // 
            this.PnlButton38.ClientArea.Controls.Add(this.Btn38);
            this.PnlButton38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton38.Location = new System.Drawing.Point(865, 549);
            this.PnlButton38.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton38.Name = "PnlButton38";
            this.PnlButton38.Size = new System.Drawing.Size(162, 127);
            this.PnlButton38.TabIndex = 36;
            // 
            // Btn38
            // 
            this.Btn38.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn38.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn38.Location = new System.Drawing.Point(0, 0);
            this.Btn38.Name = "Btn38";
            this.Btn38.Padding = new System.Drawing.Size(5, 5);
            this.Btn38.Size = new System.Drawing.Size(162, 127);
            this.Btn38.TabIndex = 72;
            this.Btn38.TabStop = false;
            this.Btn38.Text = "Btn";
            this.Btn38.UseAppStyling = false;
            this.Btn38.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton37
            // 
            // 
            // PnlButton37.ClientArea
            // 
            this.PnlButton37.ClientArea.Controls.Add(this.Btn37);
            this.PnlButton37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton37.Location = new System.Drawing.Point(693, 549);
            this.PnlButton37.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton37.Name = "PnlButton37";
            this.PnlButton37.Size = new System.Drawing.Size(162, 127);
            this.PnlButton37.TabIndex = 35;
            // 
            // Btn37
            // 
            this.Btn37.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn37.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn37.Location = new System.Drawing.Point(0, 0);
            this.Btn37.Name = "Btn37";
            this.Btn37.Padding = new System.Drawing.Size(5, 5);
            this.Btn37.Size = new System.Drawing.Size(162, 127);
            this.Btn37.TabIndex = 72;
            this.Btn37.TabStop = false;
            this.Btn37.Text = "Btn";
            this.Btn37.UseAppStyling = false;
            this.Btn37.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton36
            // 
            // 
            // PnlButton36.ClientArea
            // 
            this.PnlButton36.ClientArea.Controls.Add(this.Btn36);
            this.PnlButton36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton36.Location = new System.Drawing.Point(521, 549);
            this.PnlButton36.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton36.Name = "PnlButton36";
            this.PnlButton36.Size = new System.Drawing.Size(162, 127);
            this.PnlButton36.TabIndex = 34;
            // 
            // Btn36
            // 
            this.Btn36.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn36.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn36.Location = new System.Drawing.Point(0, 0);
            this.Btn36.Name = "Btn36";
            this.Btn36.Padding = new System.Drawing.Size(5, 5);
            this.Btn36.Size = new System.Drawing.Size(162, 127);
            this.Btn36.TabIndex = 72;
            this.Btn36.TabStop = false;
            this.Btn36.Text = "Btn";
            this.Btn36.UseAppStyling = false;
            this.Btn36.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton35
            // 
            // 
            // PnlButton35.ClientArea
            // 
            this.PnlButton35.ClientArea.Controls.Add(this.Btn35);
            this.PnlButton35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton35.Location = new System.Drawing.Point(349, 549);
            this.PnlButton35.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton35.Name = "PnlButton35";
            this.PnlButton35.Size = new System.Drawing.Size(162, 127);
            this.PnlButton35.TabIndex = 33;
            // 
            // Btn35
            // 
            this.Btn35.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn35.Location = new System.Drawing.Point(0, 0);
            this.Btn35.Name = "Btn35";
            this.Btn35.Padding = new System.Drawing.Size(5, 5);
            this.Btn35.Size = new System.Drawing.Size(162, 127);
            this.Btn35.TabIndex = 72;
            this.Btn35.TabStop = false;
            this.Btn35.Text = "Btn";
            this.Btn35.UseAppStyling = false;
            this.Btn35.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton34
            // 
            // 
            // PnlButton34.ClientArea
            // 
            this.PnlButton34.ClientArea.Controls.Add(this.Btn34);
            this.PnlButton34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton34.Location = new System.Drawing.Point(177, 549);
            this.PnlButton34.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton34.Name = "PnlButton34";
            this.PnlButton34.Size = new System.Drawing.Size(162, 127);
            this.PnlButton34.TabIndex = 32;
            // 
            // Btn34
            // 
            this.Btn34.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn34.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn34.Location = new System.Drawing.Point(0, 0);
            this.Btn34.Name = "Btn34";
            this.Btn34.Padding = new System.Drawing.Size(5, 5);
            this.Btn34.Size = new System.Drawing.Size(162, 127);
            this.Btn34.TabIndex = 72;
            this.Btn34.TabStop = false;
            this.Btn34.Text = "Btn";
            this.Btn34.UseAppStyling = false;
            this.Btn34.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton33
            // 
            // 
            // PnlButton33.ClientArea
            // 
            this.PnlButton33.ClientArea.Controls.Add(this.Btn33);
            this.PnlButton33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton33.Location = new System.Drawing.Point(5, 549);
            this.PnlButton33.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton33.Name = "PnlButton33";
            this.PnlButton33.Size = new System.Drawing.Size(162, 127);
            this.PnlButton33.TabIndex = 31;
            // 
            // Btn33
            // 
            this.Btn33.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn33.Location = new System.Drawing.Point(0, 0);
            this.Btn33.Name = "Btn33";
            this.Btn33.Padding = new System.Drawing.Size(5, 5);
            this.Btn33.Size = new System.Drawing.Size(162, 127);
            this.Btn33.TabIndex = 72;
            this.Btn33.TabStop = false;
            this.Btn33.Text = "Btn";
            this.Btn33.UseAppStyling = false;
            this.Btn33.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton32
            // 
            // 
            // PnlButton32.ClientArea
            // 
            this.PnlButton32.ClientArea.Controls.Add(this.Btn32);
            this.PnlButton32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton32.Location = new System.Drawing.Point(1209, 413);
            this.PnlButton32.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton32.Name = "PnlButton32";
            this.PnlButton32.Size = new System.Drawing.Size(169, 126);
            this.PnlButton32.TabIndex = 30;
            // 
            // Btn32
            // 
            this.Btn32.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn32.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn32.Location = new System.Drawing.Point(0, 0);
            this.Btn32.Name = "Btn32";
            this.Btn32.Padding = new System.Drawing.Size(5, 5);
            this.Btn32.Size = new System.Drawing.Size(169, 126);
            this.Btn32.TabIndex = 72;
            this.Btn32.TabStop = false;
            this.Btn32.Text = "Btn";
            this.Btn32.UseAppStyling = false;
            this.Btn32.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton31
            // 
            // 
            // PnlButton31.ClientArea
            // 
            this.PnlButton31.ClientArea.Controls.Add(this.Btn31);
            this.PnlButton31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton31.Location = new System.Drawing.Point(1037, 413);
            this.PnlButton31.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton31.Name = "PnlButton31";
            this.PnlButton31.Size = new System.Drawing.Size(162, 126);
            this.PnlButton31.TabIndex = 29;
            // 
            // Btn31
            // 
            this.Btn31.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn31.Location = new System.Drawing.Point(0, 0);
            this.Btn31.Name = "Btn31";
            this.Btn31.Padding = new System.Drawing.Size(5, 5);
            this.Btn31.Size = new System.Drawing.Size(162, 126);
            this.Btn31.TabIndex = 72;
            this.Btn31.TabStop = false;
            this.Btn31.Text = "Btn";
            this.Btn31.UseAppStyling = false;
            this.Btn31.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton30
            // 
            // 
            // PnlButton30.ClientArea
            // 
            this.PnlButton30.ClientArea.Controls.Add(this.Btn30);
            this.PnlButton30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton30.Location = new System.Drawing.Point(865, 413);
            this.PnlButton30.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton30.Name = "PnlButton30";
            this.PnlButton30.Size = new System.Drawing.Size(162, 126);
            this.PnlButton30.TabIndex = 28;
            // 
            // Btn30
            // 
            this.Btn30.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn30.Location = new System.Drawing.Point(0, 0);
            this.Btn30.Name = "Btn30";
            this.Btn30.Padding = new System.Drawing.Size(5, 5);
            this.Btn30.Size = new System.Drawing.Size(162, 126);
            this.Btn30.TabIndex = 72;
            this.Btn30.TabStop = false;
            this.Btn30.Text = "Btn";
            this.Btn30.UseAppStyling = false;
            this.Btn30.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton29
            // 
            // 
            // PnlButton29.ClientArea
            // 
            this.PnlButton29.ClientArea.Controls.Add(this.Btn29);
            this.PnlButton29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton29.Location = new System.Drawing.Point(693, 413);
            this.PnlButton29.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton29.Name = "PnlButton29";
            this.PnlButton29.Size = new System.Drawing.Size(162, 126);
            this.PnlButton29.TabIndex = 27;
            // 
            // Btn29
            // 
            this.Btn29.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn29.Location = new System.Drawing.Point(0, 0);
            this.Btn29.Name = "Btn29";
            this.Btn29.Padding = new System.Drawing.Size(5, 5);
            this.Btn29.Size = new System.Drawing.Size(162, 126);
            this.Btn29.TabIndex = 72;
            this.Btn29.TabStop = false;
            this.Btn29.Text = "Btn";
            this.Btn29.UseAppStyling = false;
            this.Btn29.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton28
            // 
            // 
            // PnlButton28.ClientArea
            // 
            this.PnlButton28.ClientArea.Controls.Add(this.Btn28);
            this.PnlButton28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton28.Location = new System.Drawing.Point(521, 413);
            this.PnlButton28.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton28.Name = "PnlButton28";
            this.PnlButton28.Size = new System.Drawing.Size(162, 126);
            this.PnlButton28.TabIndex = 26;
            // 
            // Btn28
            // 
            this.Btn28.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn28.Location = new System.Drawing.Point(0, 0);
            this.Btn28.Name = "Btn28";
            this.Btn28.Padding = new System.Drawing.Size(5, 5);
            this.Btn28.Size = new System.Drawing.Size(162, 126);
            this.Btn28.TabIndex = 72;
            this.Btn28.TabStop = false;
            this.Btn28.Text = "Btn";
            this.Btn28.UseAppStyling = false;
            this.Btn28.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton27
            // 
            // 
            // PnlButton27.ClientArea
            // 
            this.PnlButton27.ClientArea.Controls.Add(this.Btn27);
            this.PnlButton27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton27.Location = new System.Drawing.Point(349, 413);
            this.PnlButton27.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton27.Name = "PnlButton27";
            this.PnlButton27.Size = new System.Drawing.Size(162, 126);
            this.PnlButton27.TabIndex = 25;
            // 
            // Btn27
            // 
            this.Btn27.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn27.Location = new System.Drawing.Point(0, 0);
            this.Btn27.Name = "Btn27";
            this.Btn27.Padding = new System.Drawing.Size(5, 5);
            this.Btn27.Size = new System.Drawing.Size(162, 126);
            this.Btn27.TabIndex = 72;
            this.Btn27.TabStop = false;
            this.Btn27.Text = "Btn";
            this.Btn27.UseAppStyling = false;
            this.Btn27.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton26
            // 
            // 
            // PnlButton26.ClientArea
            // 
            this.PnlButton26.ClientArea.Controls.Add(this.Btn26);
            this.PnlButton26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton26.Location = new System.Drawing.Point(177, 413);
            this.PnlButton26.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton26.Name = "PnlButton26";
            this.PnlButton26.Size = new System.Drawing.Size(162, 126);
            this.PnlButton26.TabIndex = 24;
            // 
            // Btn26
            // 
            this.Btn26.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn26.Location = new System.Drawing.Point(0, 0);
            this.Btn26.Name = "Btn26";
            this.Btn26.Padding = new System.Drawing.Size(5, 5);
            this.Btn26.Size = new System.Drawing.Size(162, 126);
            this.Btn26.TabIndex = 72;
            this.Btn26.TabStop = false;
            this.Btn26.Text = "Btn";
            this.Btn26.UseAppStyling = false;
            this.Btn26.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton25
            // 
            // 
            // PnlButton25.ClientArea
            // 
            this.PnlButton25.ClientArea.Controls.Add(this.Btn25);
            this.PnlButton25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton25.Location = new System.Drawing.Point(5, 413);
            this.PnlButton25.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton25.Name = "PnlButton25";
            this.PnlButton25.Size = new System.Drawing.Size(162, 126);
            this.PnlButton25.TabIndex = 23;
            // 
            // Btn25
            // 
            this.Btn25.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn25.Location = new System.Drawing.Point(0, 0);
            this.Btn25.Name = "Btn25";
            this.Btn25.Padding = new System.Drawing.Size(5, 5);
            this.Btn25.Size = new System.Drawing.Size(162, 126);
            this.Btn25.TabIndex = 72;
            this.Btn25.TabStop = false;
            this.Btn25.Text = "Btn";
            this.Btn25.UseAppStyling = false;
            this.Btn25.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton24
            // 
            // 
            // PnlButton24.ClientArea
            // 
            this.PnlButton24.ClientArea.Controls.Add(this.Btn24);
            this.PnlButton24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton24.Location = new System.Drawing.Point(1209, 277);
            this.PnlButton24.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton24.Name = "PnlButton24";
            this.PnlButton24.Size = new System.Drawing.Size(169, 126);
            this.PnlButton24.TabIndex = 22;
            // 
            // Btn24
            // 
            this.Btn24.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn24.Location = new System.Drawing.Point(0, 0);
            this.Btn24.Name = "Btn24";
            this.Btn24.Padding = new System.Drawing.Size(5, 5);
            this.Btn24.Size = new System.Drawing.Size(169, 126);
            this.Btn24.TabIndex = 72;
            this.Btn24.TabStop = false;
            this.Btn24.Text = "Btn";
            this.Btn24.UseAppStyling = false;
            this.Btn24.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton23
            // 
            // 
            // PnlButton23.ClientArea
            // 
            this.PnlButton23.ClientArea.Controls.Add(this.Btn23);
            this.PnlButton23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton23.Location = new System.Drawing.Point(1037, 277);
            this.PnlButton23.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton23.Name = "PnlButton23";
            this.PnlButton23.Size = new System.Drawing.Size(162, 126);
            this.PnlButton23.TabIndex = 1;
            // 
            // Btn23
            // 
            this.Btn23.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn23.Location = new System.Drawing.Point(0, 0);
            this.Btn23.Name = "Btn23";
            this.Btn23.Padding = new System.Drawing.Size(5, 5);
            this.Btn23.Size = new System.Drawing.Size(162, 126);
            this.Btn23.TabIndex = 72;
            this.Btn23.TabStop = false;
            this.Btn23.Text = "Btn";
            this.Btn23.UseAppStyling = false;
            this.Btn23.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton22
            // 
            // 
            // PnlButton22.ClientArea
            // 
            this.PnlButton22.ClientArea.Controls.Add(this.Btn22);
            this.PnlButton22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton22.Location = new System.Drawing.Point(865, 277);
            this.PnlButton22.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton22.Name = "PnlButton22";
            this.PnlButton22.Size = new System.Drawing.Size(162, 126);
            this.PnlButton22.TabIndex = 21;
            // 
            // Btn22
            // 
            this.Btn22.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn22.Location = new System.Drawing.Point(0, 0);
            this.Btn22.Name = "Btn22";
            this.Btn22.Padding = new System.Drawing.Size(5, 5);
            this.Btn22.Size = new System.Drawing.Size(162, 126);
            this.Btn22.TabIndex = 72;
            this.Btn22.TabStop = false;
            this.Btn22.Text = "Btn";
            this.Btn22.UseAppStyling = false;
            this.Btn22.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton21
            // 
            // 
            // PnlButton21.ClientArea
            // 
            this.PnlButton21.ClientArea.Controls.Add(this.Btn21);
            this.PnlButton21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton21.Location = new System.Drawing.Point(693, 277);
            this.PnlButton21.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton21.Name = "PnlButton21";
            this.PnlButton21.Size = new System.Drawing.Size(162, 126);
            this.PnlButton21.TabIndex = 20;
            // 
            // Btn21
            // 
            this.Btn21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn21.Location = new System.Drawing.Point(0, 0);
            this.Btn21.Name = "Btn21";
            this.Btn21.Padding = new System.Drawing.Size(5, 5);
            this.Btn21.Size = new System.Drawing.Size(162, 126);
            this.Btn21.TabIndex = 72;
            this.Btn21.TabStop = false;
            this.Btn21.Text = "Btn";
            this.Btn21.UseAppStyling = false;
            this.Btn21.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton20
            // 
            // 
            // PnlButton20.ClientArea
            // 
            this.PnlButton20.ClientArea.Controls.Add(this.Btn20);
            this.PnlButton20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton20.Location = new System.Drawing.Point(521, 277);
            this.PnlButton20.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton20.Name = "PnlButton20";
            this.PnlButton20.Size = new System.Drawing.Size(162, 126);
            this.PnlButton20.TabIndex = 19;
            // 
            // Btn20
            // 
            this.Btn20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn20.Location = new System.Drawing.Point(0, 0);
            this.Btn20.Name = "Btn20";
            this.Btn20.Padding = new System.Drawing.Size(5, 5);
            this.Btn20.Size = new System.Drawing.Size(162, 126);
            this.Btn20.TabIndex = 72;
            this.Btn20.TabStop = false;
            this.Btn20.Text = "Btn";
            this.Btn20.UseAppStyling = false;
            this.Btn20.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton19
            // 
            // 
            // PnlButton19.ClientArea
            // 
            this.PnlButton19.ClientArea.Controls.Add(this.Btn19);
            this.PnlButton19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton19.Location = new System.Drawing.Point(349, 277);
            this.PnlButton19.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton19.Name = "PnlButton19";
            this.PnlButton19.Size = new System.Drawing.Size(162, 126);
            this.PnlButton19.TabIndex = 18;
            // 
            // Btn19
            // 
            this.Btn19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn19.Location = new System.Drawing.Point(0, 0);
            this.Btn19.Name = "Btn19";
            this.Btn19.Padding = new System.Drawing.Size(5, 5);
            this.Btn19.Size = new System.Drawing.Size(162, 126);
            this.Btn19.TabIndex = 72;
            this.Btn19.TabStop = false;
            this.Btn19.Text = "Btn";
            this.Btn19.UseAppStyling = false;
            this.Btn19.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton18
            // 
            // 
            // PnlButton18.ClientArea
            // 
            this.PnlButton18.ClientArea.Controls.Add(this.Btn18);
            this.PnlButton18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton18.Location = new System.Drawing.Point(177, 277);
            this.PnlButton18.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton18.Name = "PnlButton18";
            this.PnlButton18.Size = new System.Drawing.Size(162, 126);
            this.PnlButton18.TabIndex = 17;
            // 
            // Btn18
            // 
            this.Btn18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn18.Location = new System.Drawing.Point(0, 0);
            this.Btn18.Name = "Btn18";
            this.Btn18.Padding = new System.Drawing.Size(5, 5);
            this.Btn18.Size = new System.Drawing.Size(162, 126);
            this.Btn18.TabIndex = 72;
            this.Btn18.TabStop = false;
            this.Btn18.Text = "Btn";
            this.Btn18.UseAppStyling = false;
            this.Btn18.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton17
            // 
            // 
            // PnlButton17.ClientArea
            // 
            this.PnlButton17.ClientArea.Controls.Add(this.Btn17);
            this.PnlButton17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton17.Location = new System.Drawing.Point(5, 277);
            this.PnlButton17.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton17.Name = "PnlButton17";
            this.PnlButton17.Size = new System.Drawing.Size(162, 126);
            this.PnlButton17.TabIndex = 16;
            // 
            // Btn17
            // 
            this.Btn17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn17.Location = new System.Drawing.Point(0, 0);
            this.Btn17.Name = "Btn17";
            this.Btn17.Padding = new System.Drawing.Size(5, 5);
            this.Btn17.Size = new System.Drawing.Size(162, 126);
            this.Btn17.TabIndex = 72;
            this.Btn17.TabStop = false;
            this.Btn17.Text = "Btn";
            this.Btn17.UseAppStyling = false;
            this.Btn17.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton16
            // 
            // 
            // PnlButton16.ClientArea
            // 
            this.PnlButton16.ClientArea.Controls.Add(this.Btn16);
            this.PnlButton16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton16.Location = new System.Drawing.Point(1209, 141);
            this.PnlButton16.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton16.Name = "PnlButton16";
            this.PnlButton16.Size = new System.Drawing.Size(169, 126);
            this.PnlButton16.TabIndex = 15;
            // 
            // Btn16
            // 
            this.Btn16.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn16.Location = new System.Drawing.Point(0, 0);
            this.Btn16.Name = "Btn16";
            this.Btn16.Padding = new System.Drawing.Size(5, 5);
            this.Btn16.Size = new System.Drawing.Size(169, 126);
            this.Btn16.TabIndex = 72;
            this.Btn16.TabStop = false;
            this.Btn16.Text = "Btn";
            this.Btn16.UseAppStyling = false;
            this.Btn16.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton15
            // 
            // 
            // PnlButton15.ClientArea
            // 
            this.PnlButton15.ClientArea.Controls.Add(this.Btn15);
            this.PnlButton15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton15.Location = new System.Drawing.Point(1037, 141);
            this.PnlButton15.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton15.Name = "PnlButton15";
            this.PnlButton15.Size = new System.Drawing.Size(162, 126);
            this.PnlButton15.TabIndex = 14;
            // 
            // Btn15
            // 
            this.Btn15.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn15.Location = new System.Drawing.Point(0, 0);
            this.Btn15.Name = "Btn15";
            this.Btn15.Padding = new System.Drawing.Size(5, 5);
            this.Btn15.Size = new System.Drawing.Size(162, 126);
            this.Btn15.TabIndex = 72;
            this.Btn15.TabStop = false;
            this.Btn15.Text = "Btn";
            this.Btn15.UseAppStyling = false;
            this.Btn15.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton14
            // 
            // 
            // PnlButton14.ClientArea
            // 
            this.PnlButton14.ClientArea.Controls.Add(this.Btn14);
            this.PnlButton14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton14.Location = new System.Drawing.Point(865, 141);
            this.PnlButton14.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton14.Name = "PnlButton14";
            this.PnlButton14.Size = new System.Drawing.Size(162, 126);
            this.PnlButton14.TabIndex = 13;
            // 
            // Btn14
            // 
            this.Btn14.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn14.Location = new System.Drawing.Point(0, 0);
            this.Btn14.Name = "Btn14";
            this.Btn14.Padding = new System.Drawing.Size(5, 5);
            this.Btn14.Size = new System.Drawing.Size(162, 126);
            this.Btn14.TabIndex = 72;
            this.Btn14.TabStop = false;
            this.Btn14.Text = "Btn";
            this.Btn14.UseAppStyling = false;
            this.Btn14.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton13
            // 
            // 
            // PnlButton13.ClientArea
            // 
            this.PnlButton13.ClientArea.Controls.Add(this.Btn13);
            this.PnlButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton13.Location = new System.Drawing.Point(693, 141);
            this.PnlButton13.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton13.Name = "PnlButton13";
            this.PnlButton13.Size = new System.Drawing.Size(162, 126);
            this.PnlButton13.TabIndex = 12;
            // 
            // Btn13
            // 
            this.Btn13.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn13.Location = new System.Drawing.Point(0, 0);
            this.Btn13.Name = "Btn13";
            this.Btn13.Padding = new System.Drawing.Size(5, 5);
            this.Btn13.Size = new System.Drawing.Size(162, 126);
            this.Btn13.TabIndex = 72;
            this.Btn13.TabStop = false;
            this.Btn13.Text = "Btn";
            this.Btn13.UseAppStyling = false;
            this.Btn13.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton12
            // 
            // 
            // PnlButton12.ClientArea
            // 
            this.PnlButton12.ClientArea.Controls.Add(this.Btn12);
            this.PnlButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton12.Location = new System.Drawing.Point(521, 141);
            this.PnlButton12.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton12.Name = "PnlButton12";
            this.PnlButton12.Size = new System.Drawing.Size(162, 126);
            this.PnlButton12.TabIndex = 11;
            // 
            // Btn12
            // 
            this.Btn12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn12.Location = new System.Drawing.Point(0, 0);
            this.Btn12.Name = "Btn12";
            this.Btn12.Padding = new System.Drawing.Size(5, 5);
            this.Btn12.Size = new System.Drawing.Size(162, 126);
            this.Btn12.TabIndex = 72;
            this.Btn12.TabStop = false;
            this.Btn12.Text = "Btn";
            this.Btn12.UseAppStyling = false;
            this.Btn12.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton11
            // 
            // 
            // PnlButton11.ClientArea
            // 
            this.PnlButton11.ClientArea.Controls.Add(this.Btn11);
            this.PnlButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton11.Location = new System.Drawing.Point(349, 141);
            this.PnlButton11.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton11.Name = "PnlButton11";
            this.PnlButton11.Size = new System.Drawing.Size(162, 126);
            this.PnlButton11.TabIndex = 10;
            // 
            // Btn11
            // 
            this.Btn11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn11.Location = new System.Drawing.Point(0, 0);
            this.Btn11.Name = "Btn11";
            this.Btn11.Padding = new System.Drawing.Size(5, 5);
            this.Btn11.Size = new System.Drawing.Size(162, 126);
            this.Btn11.TabIndex = 72;
            this.Btn11.TabStop = false;
            this.Btn11.Text = "Btn";
            this.Btn11.UseAppStyling = false;
            this.Btn11.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton10
            // 
            // 
            // PnlButton10.ClientArea
            // 
            this.PnlButton10.ClientArea.Controls.Add(this.Btn10);
            this.PnlButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton10.Location = new System.Drawing.Point(177, 141);
            this.PnlButton10.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton10.Name = "PnlButton10";
            this.PnlButton10.Size = new System.Drawing.Size(162, 126);
            this.PnlButton10.TabIndex = 9;
            // 
            // Btn10
            // 
            this.Btn10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn10.Location = new System.Drawing.Point(0, 0);
            this.Btn10.Name = "Btn10";
            this.Btn10.Padding = new System.Drawing.Size(5, 5);
            this.Btn10.Size = new System.Drawing.Size(162, 126);
            this.Btn10.TabIndex = 71;
            this.Btn10.TabStop = false;
            this.Btn10.Text = "Btn";
            this.Btn10.UseAppStyling = false;
            this.Btn10.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton09
            // 
            // 
            // PnlButton09.ClientArea
            // 
            this.PnlButton09.ClientArea.Controls.Add(this.Btn09);
            this.PnlButton09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton09.Location = new System.Drawing.Point(5, 141);
            this.PnlButton09.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton09.Name = "PnlButton09";
            this.PnlButton09.Size = new System.Drawing.Size(162, 126);
            this.PnlButton09.TabIndex = 8;
            // 
            // Btn09
            // 
            this.Btn09.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn09.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn09.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn09.Location = new System.Drawing.Point(0, 0);
            this.Btn09.Name = "Btn09";
            this.Btn09.Padding = new System.Drawing.Size(5, 5);
            this.Btn09.Size = new System.Drawing.Size(162, 126);
            this.Btn09.TabIndex = 71;
            this.Btn09.TabStop = false;
            this.Btn09.Text = "Btn";
            this.Btn09.UseAppStyling = false;
            this.Btn09.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton04
            // 
            // 
            // PnlButton04.ClientArea
            // 
            this.PnlButton04.ClientArea.Controls.Add(this.Btn04);
            this.PnlButton04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton04.Location = new System.Drawing.Point(521, 5);
            this.PnlButton04.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton04.Name = "PnlButton04";
            this.PnlButton04.Size = new System.Drawing.Size(162, 126);
            this.PnlButton04.TabIndex = 3;
            // 
            // Btn04
            // 
            this.Btn04.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.Btn04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn04.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn04.Location = new System.Drawing.Point(0, 0);
            this.Btn04.Name = "Btn04";
            this.Btn04.Padding = new System.Drawing.Size(5, 5);
            this.Btn04.Size = new System.Drawing.Size(162, 126);
            this.Btn04.TabIndex = 71;
            this.Btn04.TabStop = false;
            this.Btn04.Text = "Btn";
            this.Btn04.UseAppStyling = false;
            this.Btn04.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlColWithRowSpan
            // 
            // 
            // PnlColWithRowSpan.ClientArea
            // 
            this.PnlColWithRowSpan.ClientArea.Controls.Add(this.PnlLineGrid);
            this.PnlColWithRowSpan.ClientArea.Controls.Add(this.PnlPayment);
            this.PnlColWithRowSpan.ClientArea.Controls.Add(this.PnlDisplay);
            this.PnlColWithRowSpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlColWithRowSpan.Location = new System.Drawing.Point(3, 3);
            this.PnlColWithRowSpan.Name = "PnlColWithRowSpan";
            this.TblCashRegister.SetRowSpan(this.PnlColWithRowSpan, 2);
            this.PnlColWithRowSpan.Size = new System.Drawing.Size(509, 1011);
            this.PnlColWithRowSpan.TabIndex = 4;
            // 
            // PnlLineGrid
            // 
            // 
            // PnlLineGrid.ClientArea
            // 
            this.PnlLineGrid.ClientArea.Controls.Add(this.GridItems);
            this.PnlLineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLineGrid.Location = new System.Drawing.Point(0, 299);
            this.PnlLineGrid.Name = "PnlLineGrid";
            this.PnlLineGrid.Size = new System.Drawing.Size(509, 582);
            this.PnlLineGrid.TabIndex = 2;
            // 
            // GridItems
            // 
            this.GridItems.AllowDrop = true;
            this.GridItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridItems.DisplayLayout.GroupByBox.Hidden = true;
            this.GridItems.DisplayLayout.MaxColScrollRegions = 1;
            this.GridItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridItems.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridItems.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.GridItems.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.GridItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridItems.DisplayLayout.Override.CellPadding = 0;
            this.GridItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridItems.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.GridItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridItems.DisplayLayout.Override.RowSelectorWidth = 45;
            this.GridItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridItems.Location = new System.Drawing.Point(0, 0);
            this.GridItems.Name = "GridItems";
            this.GridItems.Size = new System.Drawing.Size(509, 582);
            this.GridItems.TabIndex = 568;
            this.GridItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridItems_InitializeLayout);
            this.GridItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridItems_ClickCellButton);
            this.GridItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.GridItems_BeforeRowsDeleted);
            // 
            // PnlPayment
            // 
            // 
            // PnlPayment.ClientArea
            // 
            this.PnlPayment.ClientArea.Controls.Add(this.buBetaling);
            this.PnlPayment.ClientArea.Controls.Add(this.buCancelSale);
            this.PnlPayment.ClientArea.Controls.Add(this.lMedarbejderLoggedIn);
            this.PnlPayment.ClientArea.Controls.Add(this.lTotalBelobSalg);
            this.PnlPayment.ClientArea.Controls.Add(this.tbTotalBelobSalg);
            this.PnlPayment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlPayment.Location = new System.Drawing.Point(0, 881);
            this.PnlPayment.Name = "PnlPayment";
            this.PnlPayment.Size = new System.Drawing.Size(509, 130);
            this.PnlPayment.TabIndex = 56;
            // 
            // buBetaling
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buBetaling.Appearance = appearance5;
            this.buBetaling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buBetaling.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buBetaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buBetaling.Location = new System.Drawing.Point(344, 16);
            this.buBetaling.Name = "buBetaling";
            this.buBetaling.Padding = new System.Drawing.Size(5, 5);
            this.buBetaling.Size = new System.Drawing.Size(140, 70);
            this.buBetaling.TabIndex = 110;
            this.buBetaling.TabStop = false;
            this.buBetaling.Text = "Betaling (F8)";
            this.buBetaling.UseAppStyling = false;
            this.buBetaling.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buBetaling.Click += new System.EventHandler(this.buBetaling_Click);
            // 
            // buCancelSale
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buCancelSale.Appearance = appearance6;
            this.buCancelSale.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buCancelSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancelSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelSale.Location = new System.Drawing.Point(3, 16);
            this.buCancelSale.Name = "buCancelSale";
            this.buCancelSale.Padding = new System.Drawing.Size(5, 5);
            this.buCancelSale.Size = new System.Drawing.Size(140, 70);
            this.buCancelSale.TabIndex = 90;
            this.buCancelSale.TabStop = false;
            this.buCancelSale.Text = "Skuffe op";
            this.buCancelSale.UseAppStyling = false;
            this.buCancelSale.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelSale.Click += new System.EventHandler(this.buCancelSale_Click);
            // 
            // lMedarbejderLoggedIn
            // 
            appearance7.FontData.ItalicAsString = "True";
            appearance7.TextHAlignAsString = "Left";
            this.lMedarbejderLoggedIn.Appearance = appearance7;
            this.lMedarbejderLoggedIn.AutoSize = true;
            this.lMedarbejderLoggedIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderLoggedIn.Location = new System.Drawing.Point(12, 97);
            this.lMedarbejderLoggedIn.Name = "lMedarbejderLoggedIn";
            this.lMedarbejderLoggedIn.Size = new System.Drawing.Size(232, 21);
            this.lMedarbejderLoggedIn.TabIndex = 60;
            this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            this.lMedarbejderLoggedIn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.lMedarbejderLoggedIn.Click += new System.EventHandler(this.lMedarbejderLoggedIn_Click);
            // 
            // lTotalBelobSalg
            // 
            this.lTotalBelobSalg.AutoSize = true;
            this.lTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelobSalg.Location = new System.Drawing.Point(216, 9);
            this.lTotalBelobSalg.Name = "lTotalBelobSalg";
            this.lTotalBelobSalg.Size = new System.Drawing.Size(118, 21);
            this.lTotalBelobSalg.TabIndex = 58;
            this.lTotalBelobSalg.Text = "Totalbeløb salg";
            this.lTotalBelobSalg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbTotalBelobSalg
            // 
            this.tbTotalBelobSalg.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelobSalg.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbTotalBelobSalg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelobSalg.Location = new System.Drawing.Point(158, 34);
            this.tbTotalBelobSalg.MaskInput = "{double:-8.2}";
            this.tbTotalBelobSalg.Name = "tbTotalBelobSalg";
            this.tbTotalBelobSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalBelobSalg.PromptChar = ' ';
            this.tbTotalBelobSalg.ReadOnly = true;
            this.tbTotalBelobSalg.Size = new System.Drawing.Size(180, 43);
            this.tbTotalBelobSalg.TabIndex = 100;
            this.tbTotalBelobSalg.TabStop = false;
            // 
            // PnlDisplay
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.PnlDisplay.Appearance = appearance8;
            // 
            // PnlDisplay.ClientArea
            // 
            this.PnlDisplay.ClientArea.Controls.Add(this.pItem);
            this.PnlDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlDisplay.Location = new System.Drawing.Point(0, 0);
            this.PnlDisplay.Name = "PnlDisplay";
            this.PnlDisplay.Size = new System.Drawing.Size(509, 299);
            this.PnlDisplay.TabIndex = 4;
            this.PnlDisplay.Visible = false;
            // 
            // pItem
            // 
            this.pItem.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // pItem.ClientArea
            // 
            this.pItem.ClientArea.Controls.Add(this.buCancelLine);
            this.pItem.ClientArea.Controls.Add(this.tbVareNo);
            this.pItem.ClientArea.Controls.Add(this.lVersion);
            this.pItem.ClientArea.Controls.Add(this.tbRabatProcent);
            this.pItem.ClientArea.Controls.Add(this.tbRabatBelob);
            this.pItem.ClientArea.Controls.Add(this.ultraCalculator1);
            this.pItem.ClientArea.Controls.Add(this.lRabatProcent);
            this.pItem.ClientArea.Controls.Add(this.lTotalBelob);
            this.pItem.ClientArea.Controls.Add(this.lRabatBelob);
            this.pItem.ClientArea.Controls.Add(this.tbTotalBelob);
            this.pItem.ClientArea.Controls.Add(this.lPris);
            this.pItem.ClientArea.Controls.Add(this.buF3);
            this.pItem.ClientArea.Controls.Add(this.tbPris);
            this.pItem.ClientArea.Controls.Add(this.lAntal);
            this.pItem.ClientArea.Controls.Add(this.tbBeskrivelse);
            this.pItem.ClientArea.Controls.Add(this.tbAntal);
            this.pItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pItem.Location = new System.Drawing.Point(0, 0);
            this.pItem.Name = "pItem";
            this.pItem.Size = new System.Drawing.Size(509, 299);
            this.pItem.TabIndex = 1;
            // 
            // buCancelLine
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buCancelLine.Appearance = appearance9;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buCancelLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelLine.Location = new System.Drawing.Point(24, 211);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(5, 5);
            this.buCancelLine.Size = new System.Drawing.Size(140, 70);
            this.buCancelLine.TabIndex = 80;
            this.buCancelLine.TabStop = false;
            this.buCancelLine.Text = "Fortryd linje (F6)";
            this.buCancelLine.UseAppStyling = false;
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);
            // 
            // tbVareNo
            // 
            appearance10.BackColor = System.Drawing.Color.Gainsboro;
            this.tbVareNo.Appearance = appearance10;
            this.tbVareNo.BackColor = System.Drawing.Color.Gainsboro;
            this.tbVareNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbVareNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbVareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVareNo.Location = new System.Drawing.Point(24, 61);
            this.tbVareNo.Name = "tbVareNo";
            this.tbVareNo.Size = new System.Drawing.Size(453, 39);
            this.tbVareNo.TabIndex = 654;
            this.tbVareNo.ValueChanged += new System.EventHandler(this.tbVareNo_ValueChanged);
            this.tbVareNo.Enter += new System.EventHandler(this.tbVareNo_Enter);
            this.tbVareNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNo_KeyDown);
            this.tbVareNo.Leave += new System.EventHandler(this.tbVareNo_Leave);
            // 
            // lVersion
            // 
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.lVersion.Appearance = appearance11;
            this.lVersion.AutoSize = true;
            this.lVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersion.Location = new System.Drawing.Point(1, -2);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(59, 12);
            this.lVersion.TabIndex = 501;
            this.lVersion.Text = "POS Version";
            this.lVersion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbRabatProcent
            // 
            appearance12.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.Appearance = appearance12;
            this.tbRabatProcent.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbRabatProcent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatProcent.Location = new System.Drawing.Point(263, 149);
            this.tbRabatProcent.MaskInput = "{double:3.5}";
            this.tbRabatProcent.MaxValue = 100D;
            this.tbRabatProcent.MinValue = 0D;
            this.tbRabatProcent.Name = "tbRabatProcent";
            this.tbRabatProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatProcent.PromptChar = ' ';
            this.tbRabatProcent.Size = new System.Drawing.Size(99, 41);
            this.tbRabatProcent.TabIndex = 50;
            this.tbRabatProcent.ValueChanged += new System.EventHandler(this.tbRabatProcent_ValueChanged);
            this.tbRabatProcent.Enter += new System.EventHandler(this.tbRabatProcent_Enter);
            this.tbRabatProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatProcent_KeyPress);
            this.tbRabatProcent.Leave += new System.EventHandler(this.tbRabatProcent_Leave);
            // 
            // tbRabatBelob
            // 
            appearance13.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.Appearance = appearance13;
            this.tbRabatBelob.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbRabatBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatBelob.Location = new System.Drawing.Point(368, 149);
            this.tbRabatBelob.MaskInput = "{double:8.2}";
            this.tbRabatBelob.Name = "tbRabatBelob";
            this.tbRabatBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatBelob.PromptChar = ' ';
            this.tbRabatBelob.Size = new System.Drawing.Size(112, 41);
            this.tbRabatBelob.TabIndex = 60;
            this.tbRabatBelob.ValueChanged += new System.EventHandler(this.tbRabatBelob_ValueChanged);
            this.tbRabatBelob.Enter += new System.EventHandler(this.tbRabatBelob_Enter);
            this.tbRabatBelob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatBelob_KeyPress);
            this.tbRabatBelob.Leave += new System.EventHandler(this.tbRabatBelob_Leave);
            // 
            // ultraCalculator1
            // 
            calculatorButton1.Key = ".";
            calculatorButton1.KeyCodeAlternateValue = 190;
            calculatorButton1.KeyCodeValue = 110;
            calculatorButton1.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton1});
            this.ultraCalculator1.Location = new System.Drawing.Point(478, 1);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 59;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;
            // 
            // lRabatProcent
            // 
            this.lRabatProcent.AutoSize = true;
            this.lRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatProcent.Location = new System.Drawing.Point(342, 125);
            this.lRabatProcent.Name = "lRabatProcent";
            this.lRabatProcent.Size = new System.Drawing.Size(20, 21);
            this.lRabatProcent.TabIndex = 10;
            this.lRabatProcent.Text = "%";
            this.lRabatProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lTotalBelob
            // 
            this.lTotalBelob.AutoSize = true;
            this.lTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelob.Location = new System.Drawing.Point(218, 211);
            this.lTotalBelob.Name = "lTotalBelob";
            this.lTotalBelob.Size = new System.Drawing.Size(122, 21);
            this.lTotalBelob.TabIndex = 13;
            this.lTotalBelob.Text = "Linje Totalbeløb";
            this.lTotalBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lRabatBelob
            // 
            this.lRabatBelob.AutoSize = true;
            this.lRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatBelob.Location = new System.Drawing.Point(385, 125);
            this.lRabatBelob.Name = "lRabatBelob";
            this.lRabatBelob.Size = new System.Drawing.Size(95, 21);
            this.lRabatBelob.TabIndex = 11;
            this.lRabatBelob.Text = "Rabatbeløb:";
            this.lRabatBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbTotalBelob
            // 
            appearance14.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.Appearance = appearance14;
            this.tbTotalBelob.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbTotalBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelob.Location = new System.Drawing.Point(160, 233);
            this.tbTotalBelob.MaskInput = "{double:-8.2}";
            this.tbTotalBelob.MaxValue = 1000000D;
            this.tbTotalBelob.MinValue = -1000000D;
            this.tbTotalBelob.Name = "tbTotalBelob";
            this.tbTotalBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalBelob.PromptChar = ' ';
            this.tbTotalBelob.ReadOnly = true;
            this.tbTotalBelob.Size = new System.Drawing.Size(180, 43);
            this.tbTotalBelob.TabIndex = 12;
            this.tbTotalBelob.TabStop = false;
            // 
            // lPris
            // 
            this.lPris.AutoSize = true;
            this.lPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPris.Location = new System.Drawing.Point(218, 125);
            this.lPris.Name = "lPris";
            this.lPris.Size = new System.Drawing.Size(34, 21);
            this.lPris.TabIndex = 9;
            this.lPris.Text = "Pris";
            this.lPris.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buF3
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor2 = System.Drawing.Color.Transparent;
            appearance15.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.buF3.Appearance = appearance15;
            this.buF3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buF3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buF3.Location = new System.Drawing.Point(337, 211);
            this.buF3.Name = "buF3";
            this.buF3.Padding = new System.Drawing.Size(5, 5);
            this.buF3.Size = new System.Drawing.Size(140, 70);
            this.buF3.TabIndex = 70;
            this.buF3.TabStop = false;
            this.buF3.Text = "Linjesalg (F3)";
            this.buF3.UseAppStyling = false;
            this.buF3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buF3.Click += new System.EventHandler(this.buF3_Click);
            // 
            // tbPris
            // 
            appearance16.BackColor = System.Drawing.Color.Gray;
            this.tbPris.Appearance = appearance16;
            this.tbPris.BackColor = System.Drawing.Color.Gray;
            this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbPris.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPris.Location = new System.Drawing.Point(145, 149);
            this.tbPris.MaskInput = "{double:8.2}";
            this.tbPris.Name = "tbPris";
            this.tbPris.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPris.PromptChar = ' ';
            this.tbPris.Size = new System.Drawing.Size(112, 41);
            this.tbPris.TabIndex = 40;
            this.tbPris.ValueChanged += new System.EventHandler(this.tbPris_ValueChanged);
            this.tbPris.Enter += new System.EventHandler(this.tbPris_Enter);
            this.tbPris.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPris_KeyPress);
            this.tbPris.Leave += new System.EventHandler(this.tbPris_Leave);
            // 
            // lAntal
            // 
            this.lAntal.AutoSize = true;
            this.lAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAntal.Location = new System.Drawing.Point(88, 125);
            this.lAntal.Name = "lAntal";
            this.lAntal.Size = new System.Drawing.Size(43, 21);
            this.lAntal.TabIndex = 5;
            this.lAntal.Text = "Antal";
            this.lAntal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbBeskrivelse
            // 
            appearance17.BackColor = System.Drawing.Color.Gainsboro;
            this.tbBeskrivelse.Appearance = appearance17;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.Gainsboro;
            this.tbBeskrivelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbBeskrivelse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBeskrivelse.Location = new System.Drawing.Point(24, 16);
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.Size = new System.Drawing.Size(453, 39);
            this.tbBeskrivelse.TabIndex = 20;
            this.tbBeskrivelse.TabStop = false;
            // 
            // tbAntal
            // 
            appearance18.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.Appearance = appearance18;
            this.tbAntal.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.OutsetSoft;
            this.tbAntal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAntal.Location = new System.Drawing.Point(24, 149);
            this.tbAntal.MaskInput = "{double:-6.2}";
            this.tbAntal.MaxValue = 9999D;
            this.tbAntal.MinValue = -9999D;
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAntal.PromptChar = ' ';
            this.tbAntal.Size = new System.Drawing.Size(112, 41);
            this.tbAntal.TabIndex = 30;
            this.tbAntal.ValueChanged += new System.EventHandler(this.tbAntal_ValueChanged);
            this.tbAntal.Enter += new System.EventHandler(this.tbAntal_Enter);
            this.tbAntal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAntal_KeyDown);
            this.tbAntal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAntal_KeyPress);
            this.tbAntal.Leave += new System.EventHandler(this.tbAntal_Leave);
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
            // _LandaroPosSale_Toolbars_Dock_Area_Left
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Name = "_LandaroPosSale_Toolbars_Dock_Area_Left";
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 1017);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Right
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1912, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Name = "_LandaroPosSale_Toolbars_Dock_Area_Right";
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 1017);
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
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1920, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroPosSale_Toolbars_Dock_Area_Bottom
            // 
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1072);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Name = "_LandaroPosSale_Toolbars_Dock_Area_Bottom";
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1920, 8);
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
            // TabControlMain
            // 
            this.TabControlMain.Controls.Add(this.ultraTabSharedControlsPage2);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl3);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl4);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.Location = new System.Drawing.Point(8, 55);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.TabControlMain.Size = new System.Drawing.Size(1904, 1017);
            this.TabControlMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.HorizontalBorderless;
            this.TabControlMain.TabIndex = 5;
            ultraTab1.Key = "LoginForm";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "LoginForm";
            ultraTab2.Key = "CashRegister";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "CashRegister";
            this.TabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1904, 1017);
            // 
            // LandaroPosCashRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.TabControlMain);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LandaroPosSale_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LandaroPosCashRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LandaroPosSale";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LandaroPosCashRegister_FormClosing);
            this.Load += new System.EventHandler(this.LandaroPosCashRegister_Load);
            this.Shown += new System.EventHandler(this.LandaroPosCashRegister_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroPosCashRegister_KeyDown);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.PnlLoginForm.ClientArea.ResumeLayout(false);
            this.PnlLoginForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbEmployeeLogin)).EndInit();
            this.GbEmployeeLogin.ResumeLayout(false);
            this.GbEmployeeLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbLastSale)).EndInit();
            this.GbLastSale.ResumeLayout(false);
            this.GbLastSale.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.PnlCashRegister.ClientArea.ResumeLayout(false);
            this.PnlCashRegister.ResumeLayout(false);
            this.TblCashRegister.ResumeLayout(false);
            this.pTastatur.ClientArea.ResumeLayout(false);
            this.pTastatur.ResumeLayout(false);
            this.TblGroup.ResumeLayout(false);
            this.PnlGroup03.ClientArea.ResumeLayout(false);
            this.PnlGroup03.ResumeLayout(false);
            this.PnlGroup02.ClientArea.ResumeLayout(false);
            this.PnlGroup02.ResumeLayout(false);
            this.PnlGroup01.ClientArea.ResumeLayout(false);
            this.PnlGroup01.ResumeLayout(false);
            this.PnlGroup09.ClientArea.ResumeLayout(false);
            this.PnlGroup09.ResumeLayout(false);
            this.PnlGroup08.ClientArea.ResumeLayout(false);
            this.PnlGroup08.ResumeLayout(false);
            this.PnlGroup07.ClientArea.ResumeLayout(false);
            this.PnlGroup07.ResumeLayout(false);
            this.PnlGroup06.ClientArea.ResumeLayout(false);
            this.PnlGroup06.ResumeLayout(false);
            this.PnlGroup05.ClientArea.ResumeLayout(false);
            this.PnlGroup05.ResumeLayout(false);
            this.PnlGroup04.ClientArea.ResumeLayout(false);
            this.PnlGroup04.ResumeLayout(false);
            this.PnlNumKeyboard.ClientArea.ResumeLayout(false);
            this.PnlNumKeyboard.ResumeLayout(false);
            this.Pnl_Buttons.ClientArea.ResumeLayout(false);
            this.Pnl_Buttons.ResumeLayout(false);
            this.TblButtons.ResumeLayout(false);
            this.PnlButton08.ClientArea.ResumeLayout(false);
            this.PnlButton08.ResumeLayout(false);
            this.PnlButton07.ClientArea.ResumeLayout(false);
            this.PnlButton07.ResumeLayout(false);
            this.PnlButton06.ClientArea.ResumeLayout(false);
            this.PnlButton06.ResumeLayout(false);
            this.PnlButton05.ClientArea.ResumeLayout(false);
            this.PnlButton05.ResumeLayout(false);
            this.PnlButton03.ClientArea.ResumeLayout(false);
            this.PnlButton03.ResumeLayout(false);
            this.PnlButton02.ClientArea.ResumeLayout(false);
            this.PnlButton02.ResumeLayout(false);
            this.PnlButton01.ClientArea.ResumeLayout(false);
            this.PnlButton01.ResumeLayout(false);
            this.PnlButton40.ClientArea.ResumeLayout(false);
            this.PnlButton40.ResumeLayout(false);
            this.PnlButton39.ClientArea.ResumeLayout(false);
            this.PnlButton39.ResumeLayout(false);
            this.PnlButton38.ClientArea.ResumeLayout(false);
            this.PnlButton38.ResumeLayout(false);
            this.PnlButton37.ClientArea.ResumeLayout(false);
            this.PnlButton37.ResumeLayout(false);
            this.PnlButton36.ClientArea.ResumeLayout(false);
            this.PnlButton36.ResumeLayout(false);
            this.PnlButton35.ClientArea.ResumeLayout(false);
            this.PnlButton35.ResumeLayout(false);
            this.PnlButton34.ClientArea.ResumeLayout(false);
            this.PnlButton34.ResumeLayout(false);
            this.PnlButton33.ClientArea.ResumeLayout(false);
            this.PnlButton33.ResumeLayout(false);
            this.PnlButton32.ClientArea.ResumeLayout(false);
            this.PnlButton32.ResumeLayout(false);
            this.PnlButton31.ClientArea.ResumeLayout(false);
            this.PnlButton31.ResumeLayout(false);
            this.PnlButton30.ClientArea.ResumeLayout(false);
            this.PnlButton30.ResumeLayout(false);
            this.PnlButton29.ClientArea.ResumeLayout(false);
            this.PnlButton29.ResumeLayout(false);
            this.PnlButton28.ClientArea.ResumeLayout(false);
            this.PnlButton28.ResumeLayout(false);
            this.PnlButton27.ClientArea.ResumeLayout(false);
            this.PnlButton27.ResumeLayout(false);
            this.PnlButton26.ClientArea.ResumeLayout(false);
            this.PnlButton26.ResumeLayout(false);
            this.PnlButton25.ClientArea.ResumeLayout(false);
            this.PnlButton25.ResumeLayout(false);
            this.PnlButton24.ClientArea.ResumeLayout(false);
            this.PnlButton24.ResumeLayout(false);
            this.PnlButton23.ClientArea.ResumeLayout(false);
            this.PnlButton23.ResumeLayout(false);
            this.PnlButton22.ClientArea.ResumeLayout(false);
            this.PnlButton22.ResumeLayout(false);
            this.PnlButton21.ClientArea.ResumeLayout(false);
            this.PnlButton21.ResumeLayout(false);
            this.PnlButton20.ClientArea.ResumeLayout(false);
            this.PnlButton20.ResumeLayout(false);
            this.PnlButton19.ClientArea.ResumeLayout(false);
            this.PnlButton19.ResumeLayout(false);
            this.PnlButton18.ClientArea.ResumeLayout(false);
            this.PnlButton18.ResumeLayout(false);
            this.PnlButton17.ClientArea.ResumeLayout(false);
            this.PnlButton17.ResumeLayout(false);
            this.PnlButton16.ClientArea.ResumeLayout(false);
            this.PnlButton16.ResumeLayout(false);
            this.PnlButton15.ClientArea.ResumeLayout(false);
            this.PnlButton15.ResumeLayout(false);
            this.PnlButton14.ClientArea.ResumeLayout(false);
            this.PnlButton14.ResumeLayout(false);
            this.PnlButton13.ClientArea.ResumeLayout(false);
            this.PnlButton13.ResumeLayout(false);
            this.PnlButton12.ClientArea.ResumeLayout(false);
            this.PnlButton12.ResumeLayout(false);
            this.PnlButton11.ClientArea.ResumeLayout(false);
            this.PnlButton11.ResumeLayout(false);
            this.PnlButton10.ClientArea.ResumeLayout(false);
            this.PnlButton10.ResumeLayout(false);
            this.PnlButton09.ClientArea.ResumeLayout(false);
            this.PnlButton09.ResumeLayout(false);
            this.PnlButton04.ClientArea.ResumeLayout(false);
            this.PnlButton04.ResumeLayout(false);
            this.PnlColWithRowSpan.ClientArea.ResumeLayout(false);
            this.PnlColWithRowSpan.ResumeLayout(false);
            this.PnlLineGrid.ClientArea.ResumeLayout(false);
            this.PnlLineGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItems)).EndInit();
            this.PnlPayment.ClientArea.ResumeLayout(false);
            this.PnlPayment.ClientArea.PerformLayout();
            this.PnlPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelobSalg)).EndInit();
            this.PnlDisplay.ClientArea.ResumeLayout(false);
            this.PnlDisplay.ResumeLayout(false);
            this.pItem.ClientArea.ResumeLayout(false);
            this.pItem.ClientArea.PerformLayout();
            this.pItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).EndInit();
            this.TabControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
            private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel PnlLoginForm;
        private Infragistics.Win.Misc.UltraGroupBox GbEmployeeLogin;
        private System.Windows.Forms.RichTextBox TbxEmployeeNo;
        private TouchKeyBoard.TouchKeyNumbersWhite TouchKeyNumbersWhite;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderFindesIkke;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderTop;
        private Infragistics.Win.Misc.UltraGroupBox GbLastSale;
        private Infragistics.Win.Misc.UltraButton BtnPrintLastBon;
        private Infragistics.Win.Misc.UltraButton buLukKasse;
        private Infragistics.Win.Misc.UltraButton buDagenSalg;
        private Infragistics.Win.Misc.UltraLabel lLastSalePengeModtaget;
        private Infragistics.Win.Misc.UltraLabel lLastSaleByttePenge;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBelob;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBonNo;
        private Infragistics.Win.Misc.UltraLabel lLastSaleMedarbejderName;
        private Infragistics.Win.Misc.UltraLabel lLastSaleDateTime;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraPanel PnlCashRegister;
        private System.Windows.Forms.TableLayoutPanel TblCashRegister;
        private Infragistics.Win.Misc.UltraPanel pTastatur;
        private System.Windows.Forms.TableLayoutPanel TblGroup;
        private Infragistics.Win.Misc.UltraPanel PnlGroup03;
        private Infragistics.Win.Misc.UltraButton BtnGroup03;
        private Infragistics.Win.Misc.UltraPanel PnlGroup02;
        private Infragistics.Win.Misc.UltraButton BtnGroup02;
        private Infragistics.Win.Misc.UltraPanel PnlGroup01;
        private Infragistics.Win.Misc.UltraButton BtnGroup01;
        private Infragistics.Win.Misc.UltraPanel PnlGroup09;
        private Infragistics.Win.Misc.UltraButton BtnGroup09;
        private Infragistics.Win.Misc.UltraPanel PnlGroup08;
        private Infragistics.Win.Misc.UltraButton BtnGroup08;
        private Infragistics.Win.Misc.UltraPanel PnlGroup07;
        private Infragistics.Win.Misc.UltraButton BtnGroup07;
        private Infragistics.Win.Misc.UltraPanel PnlGroup06;
        private Infragistics.Win.Misc.UltraButton BtnGroup06;
        private Infragistics.Win.Misc.UltraPanel PnlGroup05;
        private Infragistics.Win.Misc.UltraButton BtnGroup05;
        private Infragistics.Win.Misc.UltraPanel PnlGroup04;
        private Infragistics.Win.Misc.UltraButton BtnGroup04;
        private Infragistics.Win.Misc.UltraPanel PnlNumKeyboard;
        private TouchKeyBoard.TouchKeyNumCustomBtnWhite touchKeyNumCustomBtnWhite1;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.Misc.UltraPanel Pnl_Buttons;
        private System.Windows.Forms.TableLayoutPanel TblButtons;
        private Infragistics.Win.Misc.UltraPanel PnlButton08;
        private Infragistics.Win.Misc.UltraButton Btn08;
        private Infragistics.Win.Misc.UltraPanel PnlButton07;
        private Infragistics.Win.Misc.UltraButton Btn07;
        private Infragistics.Win.Misc.UltraPanel PnlButton06;
        private Infragistics.Win.Misc.UltraButton Btn06;
        private Infragistics.Win.Misc.UltraPanel PnlButton05;
        private Infragistics.Win.Misc.UltraButton Btn05;
        private Infragistics.Win.Misc.UltraPanel PnlButton03;
        private Infragistics.Win.Misc.UltraButton Btn03;
        private Infragistics.Win.Misc.UltraPanel PnlButton02;
        private Infragistics.Win.Misc.UltraButton Btn02;
        private Infragistics.Win.Misc.UltraPanel PnlButton01;
        private Infragistics.Win.Misc.UltraButton Btn01;
        private Infragistics.Win.Misc.UltraPanel PnlButton40;
        private Infragistics.Win.Misc.UltraButton Btn40;
        private Infragistics.Win.Misc.UltraPanel PnlButton39;
        private Infragistics.Win.Misc.UltraButton Btn39;
        private Infragistics.Win.Misc.UltraPanel PnlButton38;
        private Infragistics.Win.Misc.UltraButton Btn38;
        private Infragistics.Win.Misc.UltraPanel PnlButton37;
        private Infragistics.Win.Misc.UltraButton Btn37;
        private Infragistics.Win.Misc.UltraPanel PnlButton36;
        private Infragistics.Win.Misc.UltraButton Btn36;
        private Infragistics.Win.Misc.UltraPanel PnlButton35;
        private Infragistics.Win.Misc.UltraButton Btn35;
        private Infragistics.Win.Misc.UltraPanel PnlButton34;
        private Infragistics.Win.Misc.UltraButton Btn34;
        private Infragistics.Win.Misc.UltraPanel PnlButton33;
        private Infragistics.Win.Misc.UltraButton Btn33;
        private Infragistics.Win.Misc.UltraPanel PnlButton32;
        private Infragistics.Win.Misc.UltraButton Btn32;
        private Infragistics.Win.Misc.UltraPanel PnlButton31;
        private Infragistics.Win.Misc.UltraButton Btn31;
        private Infragistics.Win.Misc.UltraPanel PnlButton30;
        private Infragistics.Win.Misc.UltraButton Btn30;
        private Infragistics.Win.Misc.UltraPanel PnlButton29;
        private Infragistics.Win.Misc.UltraButton Btn29;
        private Infragistics.Win.Misc.UltraPanel PnlButton28;
        private Infragistics.Win.Misc.UltraButton Btn28;
        private Infragistics.Win.Misc.UltraPanel PnlButton27;
        private Infragistics.Win.Misc.UltraButton Btn27;
        private Infragistics.Win.Misc.UltraPanel PnlButton26;
        private Infragistics.Win.Misc.UltraButton Btn26;
        private Infragistics.Win.Misc.UltraPanel PnlButton25;
        private Infragistics.Win.Misc.UltraButton Btn25;
        private Infragistics.Win.Misc.UltraPanel PnlButton24;
        private Infragistics.Win.Misc.UltraButton Btn24;
        private Infragistics.Win.Misc.UltraPanel PnlButton23;
        private Infragistics.Win.Misc.UltraButton Btn23;
        private Infragistics.Win.Misc.UltraPanel PnlButton22;
        private Infragistics.Win.Misc.UltraButton Btn22;
        private Infragistics.Win.Misc.UltraPanel PnlButton21;
        private Infragistics.Win.Misc.UltraButton Btn21;
        private Infragistics.Win.Misc.UltraPanel PnlButton20;
        private Infragistics.Win.Misc.UltraButton Btn20;
        private Infragistics.Win.Misc.UltraPanel PnlButton19;
        private Infragistics.Win.Misc.UltraButton Btn19;
        private Infragistics.Win.Misc.UltraPanel PnlButton18;
        private Infragistics.Win.Misc.UltraButton Btn18;
        private Infragistics.Win.Misc.UltraPanel PnlButton17;
        private Infragistics.Win.Misc.UltraButton Btn17;
        private Infragistics.Win.Misc.UltraPanel PnlButton16;
        private Infragistics.Win.Misc.UltraButton Btn16;
        private Infragistics.Win.Misc.UltraPanel PnlButton15;
        private Infragistics.Win.Misc.UltraButton Btn15;
        private Infragistics.Win.Misc.UltraPanel PnlButton14;
        private Infragistics.Win.Misc.UltraButton Btn14;
        private Infragistics.Win.Misc.UltraPanel PnlButton13;
        private Infragistics.Win.Misc.UltraButton Btn13;
        private Infragistics.Win.Misc.UltraPanel PnlButton12;
        private Infragistics.Win.Misc.UltraButton Btn12;
        private Infragistics.Win.Misc.UltraPanel PnlButton11;
        private Infragistics.Win.Misc.UltraButton Btn11;
        private Infragistics.Win.Misc.UltraPanel PnlButton10;
        private Infragistics.Win.Misc.UltraButton Btn10;
        private Infragistics.Win.Misc.UltraPanel PnlButton09;
        private Infragistics.Win.Misc.UltraButton Btn09;
        private Infragistics.Win.Misc.UltraPanel PnlButton04;
        private Infragistics.Win.Misc.UltraButton Btn04;
        private Infragistics.Win.Misc.UltraPanel PnlColWithRowSpan;
        private Infragistics.Win.Misc.UltraPanel PnlLineGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridItems;
        private Infragistics.Win.Misc.UltraPanel PnlPayment;
        private Infragistics.Win.Misc.UltraButton buBetaling;
        private Infragistics.Win.Misc.UltraButton buCancelSale;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderLoggedIn;
        private Infragistics.Win.Misc.UltraLabel lTotalBelobSalg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelobSalg;
        private Infragistics.Win.Misc.UltraPanel PnlDisplay;
        private Infragistics.Win.Misc.UltraPanel pItem;
        private Infragistics.Win.Misc.UltraButton buCancelLine;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNo;
        private Infragistics.Win.Misc.UltraLabel lVersion;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatProcent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private Infragistics.Win.Misc.UltraLabel lRabatProcent;
        private Infragistics.Win.Misc.UltraLabel lTotalBelob;
        private Infragistics.Win.Misc.UltraLabel lRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelob;
        private Infragistics.Win.Misc.UltraLabel lPris;
        private Infragistics.Win.Misc.UltraButton buF3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris;
        private Infragistics.Win.Misc.UltraLabel lAntal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager1;
        private System.Windows.Forms.Timer timerDisplay;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabControlMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert;
    }
}
