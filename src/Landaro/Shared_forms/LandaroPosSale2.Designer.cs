namespace Landaro.Shared_forms
{
    using System;
    using System.Windows.Forms;

    public partial class LandaroPosSale2 : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosSale2));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(15);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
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
            this.pTop = new Infragistics.Win.Misc.UltraPanel();
            this.GridItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pTopForm = new Infragistics.Win.Misc.UltraPanel();
            this.pItem = new Infragistics.Win.Misc.UltraPanel();
            this.buCancelLine = new Infragistics.Win.Misc.UltraButton();
            this.lVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.pBetaling = new Infragistics.Win.Misc.UltraPanel();
            this.buBetaling = new Infragistics.Win.Misc.UltraButton();
            this.buCancelSale = new Infragistics.Win.Misc.UltraButton();
            this.lMedarbejderLoggedIn = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalBelobSalg = new Infragistics.Win.Misc.UltraLabel();
            this.tbTotalBelobSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lVareTilSalg = new Infragistics.Win.Misc.UltraLabel();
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
            this.buF3 = new Infragistics.Win.Misc.UltraButton();
            this.pTastatur = new Infragistics.Win.Misc.UltraPanel();
            this.TouchKeyCashRegisterWhite1 = new TouchKeyBoard.TouchKeyCashRegisterWhite();
            this.pTastaturTop = new Infragistics.Win.Misc.UltraPanel();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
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
            this.pTop.ClientArea.SuspendLayout();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridItems)).BeginInit();
            this.pTopForm.ClientArea.SuspendLayout();
            this.pTopForm.SuspendLayout();
            this.pItem.ClientArea.SuspendLayout();
            this.pItem.SuspendLayout();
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
            this.pTastaturTop.ClientArea.SuspendLayout();
            this.pTastaturTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).BeginInit();
            this.TabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).BeginInit();
            this.SuspendLayout();

            // ultraTabPageControl3
            this.ultraTabPageControl3.Controls.Add(this.PnlLoginForm);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1813, 753);

            // PnlLoginForm
            this.PnlLoginForm.ClientArea.Controls.Add(this.GbEmployeeLogin);
            this.PnlLoginForm.ClientArea.Controls.Add(this.GbLastSale);
            this.PnlLoginForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLoginForm.Location = new System.Drawing.Point(0, 0);
            this.PnlLoginForm.Name = "PnlLoginForm";
            this.PnlLoginForm.Size = new System.Drawing.Size(1813, 753);
            this.PnlLoginForm.TabIndex = 1;

            // GbEmployeeLogin
            this.GbEmployeeLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GbEmployeeLogin.Controls.Add(this.TbxEmployeeNo);
            this.GbEmployeeLogin.Controls.Add(this.TouchKeyNumbersWhite);
            this.GbEmployeeLogin.Controls.Add(this.lMedarbejderFindesIkke);
            this.GbEmployeeLogin.Controls.Add(this.lMedarbejderTop);
            this.GbEmployeeLogin.Location = new System.Drawing.Point(495, 149);
            this.GbEmployeeLogin.Name = "GbEmployeeLogin";
            this.GbEmployeeLogin.Size = new System.Drawing.Size(361, 387);
            this.GbEmployeeLogin.TabIndex = 559;
            this.GbEmployeeLogin.Text = "Medarbejder";

            // TbxEmployeeNo
            this.TbxEmployeeNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxEmployeeNo.Location = new System.Drawing.Point(12, 42);
            this.TbxEmployeeNo.Multiline = false;
            this.TbxEmployeeNo.Name = "TbxEmployeeNo";
            this.TbxEmployeeNo.Size = new System.Drawing.Size(339, 37);
            this.TbxEmployeeNo.TabIndex = 561;
            this.TbxEmployeeNo.Text = "";
            this.TbxEmployeeNo.Enter += new System.EventHandler(this.TbxEmployeeNo_Enter);
            this.TbxEmployeeNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxEmployeeNo_KeyDown);

            // TouchKeyNumbersWhite
            this.TouchKeyNumbersWhite.BackColor = System.Drawing.Color.White;
            this.TouchKeyNumbersWhite.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.Danish;
            this.TouchKeyNumbersWhite.Location = new System.Drawing.Point(0, 100);
            this.TouchKeyNumbersWhite.Name = "TouchKeyNumbersWhite";
            this.TouchKeyNumbersWhite.Size = new System.Drawing.Size(356, 286);
            this.TouchKeyNumbersWhite.TabIndex = 562;
            this.TouchKeyNumbersWhite.UserKeyPressedNumbers += new TouchKeyBoard.KeyboardDelegateNumbers(this.touchKeyNumbersWhite_UserKeyPressedNumbers);

            // lMedarbejderFindesIkke
            this.lMedarbejderFindesIkke.AutoSize = true;
            this.lMedarbejderFindesIkke.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderFindesIkke.Location = new System.Drawing.Point(16, 83);
            this.lMedarbejderFindesIkke.Name = "lMedarbejderFindesIkke";
            this.lMedarbejderFindesIkke.Size = new System.Drawing.Size(154, 17);
            this.lMedarbejderFindesIkke.TabIndex = 57;
            this.lMedarbejderFindesIkke.Text = "Medarbejder findes ikke!";
            this.lMedarbejderFindesIkke.Visible = false;

            // lMedarbejderTop
            this.lMedarbejderTop.AutoSize = true;
            this.lMedarbejderTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderTop.Location = new System.Drawing.Point(16, 20);
            this.lMedarbejderTop.Name = "lMedarbejderTop";
            this.lMedarbejderTop.Size = new System.Drawing.Size(98, 17);
            this.lMedarbejderTop.TabIndex = 56;
            this.lMedarbejderTop.Text = "Medarbejdernr.";

            // GbLastSale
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
            this.GbLastSale.Location = new System.Drawing.Point(881, 149);
            this.GbLastSale.Name = "GbLastSale";
            this.GbLastSale.Size = new System.Drawing.Size(435, 387);
            this.GbLastSale.TabIndex = 560;
            this.GbLastSale.Text = "Sidste salg";

            // BtnPrintLastBon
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

            // buLukKasse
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

            // buDagenSalg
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

            // lLastSalePengeModtaget
            this.lLastSalePengeModtaget.AutoSize = true;
            this.lLastSalePengeModtaget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSalePengeModtaget.Location = new System.Drawing.Point(16, 117);
            this.lLastSalePengeModtaget.Name = "lLastSalePengeModtaget";
            this.lLastSalePengeModtaget.Size = new System.Drawing.Size(109, 17);
            this.lLastSalePengeModtaget.TabIndex = 603;
            this.lLastSalePengeModtaget.Text = "Penge modtaget: ";

            // lLastSaleByttePenge
            this.lLastSaleByttePenge.AutoSize = true;
            this.lLastSaleByttePenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleByttePenge.Location = new System.Drawing.Point(16, 140);
            this.lLastSaleByttePenge.Name = "lLastSaleByttePenge";
            this.lLastSaleByttePenge.Size = new System.Drawing.Size(78, 17);
            this.lLastSaleByttePenge.TabIndex = 61;
            this.lLastSaleByttePenge.Text = "Byttepenge: ";

            // lLastSaleBelob
            this.lLastSaleBelob.AutoSize = true;
            this.lLastSaleBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBelob.Location = new System.Drawing.Point(16, 94);
            this.lLastSaleBelob.Name = "lLastSaleBelob";
            this.lLastSaleBelob.Size = new System.Drawing.Size(44, 17);
            this.lLastSaleBelob.TabIndex = 60;
            this.lLastSaleBelob.Text = "Beløb: ";

            // lLastSaleBonNo
            this.lLastSaleBonNo.AutoSize = true;
            this.lLastSaleBonNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleBonNo.Location = new System.Drawing.Point(16, 71);
            this.lLastSaleBonNo.Name = "lLastSaleBonNo";
            this.lLastSaleBonNo.Size = new System.Drawing.Size(53, 17);
            this.lLastSaleBonNo.TabIndex = 59;
            this.lLastSaleBonNo.Text = "Bon nr.: ";

            // lLastSaleMedarbejderName
            this.lLastSaleMedarbejderName.AutoSize = true;
            this.lLastSaleMedarbejderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleMedarbejderName.Location = new System.Drawing.Point(16, 48);
            this.lLastSaleMedarbejderName.Name = "lLastSaleMedarbejderName";
            this.lLastSaleMedarbejderName.Size = new System.Drawing.Size(86, 17);
            this.lLastSaleMedarbejderName.TabIndex = 58;
            this.lLastSaleMedarbejderName.Text = "Medarbejder: ";

            // lLastSaleDateTime
            this.lLastSaleDateTime.AutoSize = true;
            this.lLastSaleDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastSaleDateTime.Location = new System.Drawing.Point(16, 25);
            this.lLastSaleDateTime.Name = "lLastSaleDateTime";
            this.lLastSaleDateTime.Size = new System.Drawing.Size(161, 17);
            this.lLastSaleDateTime.TabIndex = 56;
            this.lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";

            // ultraTabPageControl4
            this.ultraTabPageControl4.Controls.Add(this.PnlCashRegister);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1813, 753);

            // PnlCashRegister
            this.PnlCashRegister.ClientArea.Controls.Add(this.pTop);
            this.PnlCashRegister.ClientArea.Controls.Add(this.pTopForm);
            this.PnlCashRegister.Cursor = System.Windows.Forms.Cursors.Default;
            this.PnlCashRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlCashRegister.Location = new System.Drawing.Point(0, 0);
            this.PnlCashRegister.Name = "PnlCashRegister";
            this.PnlCashRegister.Size = new System.Drawing.Size(1813, 753);
            this.PnlCashRegister.TabIndex = 0;

            // pTop
            this.pTop.ClientArea.Controls.Add(this.GridItems);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTop.Location = new System.Drawing.Point(0, 431);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(1813, 322);
            this.pTop.TabIndex = 2;

            // GridItems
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
            this.GridItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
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
            this.GridItems.Size = new System.Drawing.Size(1813, 322);
            this.GridItems.TabIndex = 568;
            this.GridItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridItems_InitializeLayout);
            this.GridItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridItems_ClickCellButton);
            this.GridItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.GridItems_BeforeRowsDeleted);

            // pTopForm
            appearance4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pTopForm.Appearance = appearance4;
            this.pTopForm.ClientArea.Controls.Add(this.pItem);
            this.pTopForm.ClientArea.Controls.Add(this.pTastatur);
            this.pTopForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTopForm.Location = new System.Drawing.Point(0, 0);
            this.pTopForm.Name = "pTopForm";
            this.pTopForm.Size = new System.Drawing.Size(1813, 431);
            this.pTopForm.TabIndex = 3;

            // pItem
            this.pItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            appearance5.BackColor = System.Drawing.Color.DarkGray;
            appearance5.BorderColor = System.Drawing.Color.Black;
            this.pItem.Appearance = appearance5;
            this.pItem.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.pItem.ClientArea.Controls.Add(this.buCancelLine);
            this.pItem.ClientArea.Controls.Add(this.lVersion);
            this.pItem.ClientArea.Controls.Add(this.ultraCalculator1);
            this.pItem.ClientArea.Controls.Add(this.pBetaling);
            this.pItem.ClientArea.Controls.Add(this.lVareTilSalg);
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
            this.pItem.ClientArea.Controls.Add(this.buF3);
            this.pItem.Location = new System.Drawing.Point(6, 6);
            this.pItem.Name = "pItem";
            this.pItem.Size = new System.Drawing.Size(510, 419);
            this.pItem.TabIndex = 1;

            // buCancelLine
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buCancelLine.Appearance = appearance6;
            this.buCancelLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.buCancelLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelLine.Location = new System.Drawing.Point(14, 209);
            this.buCancelLine.Name = "buCancelLine";
            this.buCancelLine.Padding = new System.Drawing.Size(5, 5);
            this.buCancelLine.Size = new System.Drawing.Size(140, 70);
            this.buCancelLine.TabIndex = 80;
            this.buCancelLine.TabStop = false;
            this.buCancelLine.Text = "Fortryd linje (F6)";
            this.buCancelLine.UseAppStyling = false;
            this.buCancelLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelLine.Click += new System.EventHandler(this.buCancelLine_Click);

            // lVersion
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.lVersion.Appearance = appearance7;
            this.lVersion.AutoSize = true;
            this.lVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersion.Location = new System.Drawing.Point(1, -2);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(59, 12);
            this.lVersion.TabIndex = 501;
            this.lVersion.Text = "POS Version";
            this.lVersion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // ultraCalculator1
            calculatorButton1.Key = ".";
            calculatorButton1.KeyCodeAlternateValue = 190;
            calculatorButton1.KeyCodeValue = 110;
            calculatorButton1.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] { calculatorButton1 });
            this.ultraCalculator1.Location = new System.Drawing.Point(471, 278);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 59;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;

            // pBetaling
            appearance10.BackColor = System.Drawing.Color.DarkGray;
            appearance10.BorderColor = System.Drawing.Color.Black;
            this.pBetaling.Appearance = appearance10;
            this.pBetaling.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.pBetaling.ClientArea.Controls.Add(this.buBetaling);
            this.pBetaling.ClientArea.Controls.Add(this.buCancelSale);
            this.pBetaling.ClientArea.Controls.Add(this.lMedarbejderLoggedIn);
            this.pBetaling.ClientArea.Controls.Add(this.lTotalBelobSalg);
            this.pBetaling.ClientArea.Controls.Add(this.tbTotalBelobSalg);
            this.pBetaling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBetaling.Location = new System.Drawing.Point(0, 296);
            this.pBetaling.Name = "pBetaling";
            this.pBetaling.Size = new System.Drawing.Size(506, 119);
            this.pBetaling.TabIndex = 56;

            // buBetaling
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.BorderColor2 = System.Drawing.Color.Transparent;
            appearance13.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buBetaling.Appearance = appearance13;
            this.buBetaling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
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

            // buCancelSale
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.BorderColor2 = System.Drawing.Color.Transparent;
            appearance14.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.buCancelSale.Appearance = appearance14;
            this.buCancelSale.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.buCancelSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancelSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancelSale.Location = new System.Drawing.Point(12, 16);
            this.buCancelSale.Name = "buCancelSale";
            this.buCancelSale.Padding = new System.Drawing.Size(5, 5);
            this.buCancelSale.Size = new System.Drawing.Size(140, 70);
            this.buCancelSale.TabIndex = 90;
            this.buCancelSale.TabStop = false;
            this.buCancelSale.Text = "Skuffe op";
            this.buCancelSale.UseAppStyling = false;
            this.buCancelSale.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelSale.Click += new System.EventHandler(this.buCancelSale_Click);

            // lMedarbejderLoggedIn
            appearance15.FontData.ItalicAsString = "True";
            appearance15.ForeColor = System.Drawing.Color.White;
            appearance15.TextHAlignAsString = "Left";
            this.lMedarbejderLoggedIn.Appearance = appearance15;
            this.lMedarbejderLoggedIn.AutoSize = true;
            this.lMedarbejderLoggedIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedarbejderLoggedIn.Location = new System.Drawing.Point(12, 91);
            this.lMedarbejderLoggedIn.Name = "lMedarbejderLoggedIn";
            this.lMedarbejderLoggedIn.Size = new System.Drawing.Size(232, 21);
            this.lMedarbejderLoggedIn.TabIndex = 60;
            this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            this.lMedarbejderLoggedIn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lTotalBelobSalg
            this.lTotalBelobSalg.AutoSize = true;
            this.lTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelobSalg.Location = new System.Drawing.Point(216, 8);
            this.lTotalBelobSalg.Name = "lTotalBelobSalg";
            this.lTotalBelobSalg.Size = new System.Drawing.Size(118, 21);
            this.lTotalBelobSalg.TabIndex = 58;
            this.lTotalBelobSalg.Text = "Totalbeløb salg";
            this.lTotalBelobSalg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // tbTotalBelobSalg
            appearance16.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelobSalg.Appearance = appearance16;
            this.tbTotalBelobSalg.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelobSalg.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbTotalBelobSalg.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelobSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelobSalg.Location = new System.Drawing.Point(158, 35);
            this.tbTotalBelobSalg.MaskInput = "{double:-8.2}";
            this.tbTotalBelobSalg.Name = "tbTotalBelobSalg";
            this.tbTotalBelobSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalBelobSalg.PromptChar = ' ';
            this.tbTotalBelobSalg.ReadOnly = true;
            this.tbTotalBelobSalg.Size = new System.Drawing.Size(180, 43);
            this.tbTotalBelobSalg.TabIndex = 100;
            this.tbTotalBelobSalg.TabStop = false;

            // lVareTilSalg
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.ForeColorDisabled = System.Drawing.Color.White;
            this.lVareTilSalg.Appearance = appearance17;
            this.lVareTilSalg.AutoSize = true;
            this.lVareTilSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVareTilSalg.Location = new System.Drawing.Point(14, 17);
            this.lVareTilSalg.Name = "lVareTilSalg";
            this.lVareTilSalg.Size = new System.Drawing.Size(251, 17);
            this.lVareTilSalg.TabIndex = 55;
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0 ) ( Enheder: 0 )";
            this.lVareTilSalg.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lTotalBelob
            this.lTotalBelob.AutoSize = true;
            this.lTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalBelob.Location = new System.Drawing.Point(218, 197);
            this.lTotalBelob.Name = "lTotalBelob";
            this.lTotalBelob.Size = new System.Drawing.Size(122, 21);
            this.lTotalBelob.TabIndex = 13;
            this.lTotalBelob.Text = "Linje Totalbeløb";
            this.lTotalBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // tbTotalBelob
            appearance18.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.Appearance = appearance18;
            this.tbTotalBelob.BackColor = System.Drawing.Color.Gray;
            this.tbTotalBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbTotalBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbTotalBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalBelob.Location = new System.Drawing.Point(160, 224);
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

            // lRabatBelob
            this.lRabatBelob.AutoSize = true;
            this.lRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatBelob.Location = new System.Drawing.Point(382, 127);
            this.lRabatBelob.Name = "lRabatBelob";
            this.lRabatBelob.Size = new System.Drawing.Size(95, 21);
            this.lRabatBelob.TabIndex = 11;
            this.lRabatBelob.Text = "Rabatbeløb:";
            this.lRabatBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lRabatProcent
            this.lRabatProcent.AutoSize = true;
            this.lRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatProcent.Location = new System.Drawing.Point(339, 127);
            this.lRabatProcent.Name = "lRabatProcent";
            this.lRabatProcent.Size = new System.Drawing.Size(20, 21);
            this.lRabatProcent.TabIndex = 10;
            this.lRabatProcent.Text = "%";
            this.lRabatProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lPris
            this.lPris.AutoSize = true;
            this.lPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPris.Location = new System.Drawing.Point(218, 127);
            this.lPris.Name = "lPris";
            this.lPris.Size = new System.Drawing.Size(39, 21);
            this.lPris.TabIndex = 9;
            this.lPris.Text = "Pris:";
            this.lPris.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // tbRabatBelob
            appearance19.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.Appearance = appearance19;
            this.tbRabatBelob.BackColor = System.Drawing.Color.Gray;
            this.tbRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbRabatBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatBelob.Location = new System.Drawing.Point(365, 151);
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

            // tbRabatProcent
            appearance20.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.Appearance = appearance20;
            this.tbRabatProcent.BackColor = System.Drawing.Color.Gray;
            this.tbRabatProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbRabatProcent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatProcent.Location = new System.Drawing.Point(260, 151);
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

            // tbPris
            appearance21.BackColor = System.Drawing.Color.Gray;
            this.tbPris.Appearance = appearance21;
            this.tbPris.BackColor = System.Drawing.Color.Gray;
            this.tbPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbPris.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbPris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPris.Location = new System.Drawing.Point(145, 151);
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

            // lAntal
            this.lAntal.AutoSize = true;
            this.lAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAntal.Location = new System.Drawing.Point(88, 127);
            this.lAntal.Name = "lAntal";
            this.lAntal.Size = new System.Drawing.Size(48, 21);
            this.lAntal.TabIndex = 5;
            this.lAntal.Text = "Antal:";
            this.lAntal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lBeskrivelse
            this.lBeskrivelse.AutoSize = true;
            this.lBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBeskrivelse.Location = new System.Drawing.Point(14, 95);
            this.lBeskrivelse.Name = "lBeskrivelse";
            this.lBeskrivelse.Size = new System.Drawing.Size(95, 21);
            this.lBeskrivelse.TabIndex = 4;
            this.lBeskrivelse.Text = "Beskrivelse:";
            this.lBeskrivelse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // tbBeskrivelse
            appearance22.BackColor = System.Drawing.Color.Gainsboro;
            this.tbBeskrivelse.Appearance = appearance22;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.Gainsboro;
            this.tbBeskrivelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.tbBeskrivelse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBeskrivelse.Location = new System.Drawing.Point(126, 85);
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.Size = new System.Drawing.Size(351, 39);
            this.tbBeskrivelse.TabIndex = 20;
            this.tbBeskrivelse.TabStop = false;

            // lVareNo
            this.lVareNo.AutoSize = true;
            this.lVareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVareNo.Location = new System.Drawing.Point(14, 50);
            this.lVareNo.Name = "lVareNo";
            this.lVareNo.Size = new System.Drawing.Size(106, 21);
            this.lVareNo.TabIndex = 2;
            this.lVareNo.Text = "Varenummer:";
            this.lVareNo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // tbVareNo
            appearance23.BackColor = System.Drawing.Color.Gainsboro;
            this.tbVareNo.Appearance = appearance23;
            this.tbVareNo.BackColor = System.Drawing.Color.Gainsboro;
            this.tbVareNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.tbVareNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbVareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVareNo.Location = new System.Drawing.Point(126, 40);
            this.tbVareNo.Name = "tbVareNo";
            this.tbVareNo.Size = new System.Drawing.Size(351, 39);
            this.tbVareNo.TabIndex = 10;
            this.tbVareNo.Enter += new System.EventHandler(this.tbVareNo_Enter);
            this.tbVareNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNo_KeyDown);
            this.tbVareNo.Leave += new System.EventHandler(this.tbVareNo_Leave);

            // tbAntal
            appearance24.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.Appearance = appearance24;
            this.tbAntal.BackColor = System.Drawing.Color.Gray;
            this.tbAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.tbAntal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAntal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAntal.Location = new System.Drawing.Point(24, 151);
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

            // buF3
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor2 = System.Drawing.Color.Transparent;
            appearance25.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance25.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance21.ImageBackground")));
            this.buF3.Appearance = appearance25;
            this.buF3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.buF3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buF3.Location = new System.Drawing.Point(346, 209);
            this.buF3.Name = "buF3";
            this.buF3.Padding = new System.Drawing.Size(5, 5);
            this.buF3.Size = new System.Drawing.Size(140, 70);
            this.buF3.TabIndex = 70;
            this.buF3.TabStop = false;
            this.buF3.Text = "Linjesalg (F3)";
            this.buF3.UseAppStyling = false;
            this.buF3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buF3.Click += new System.EventHandler(this.buF3_Click);

            // pTastatur
            appearance26.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance26.BorderColor = System.Drawing.Color.DarkGray;
            this.pTastatur.Appearance = appearance26;
            this.pTastatur.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            this.pTastatur.ClientArea.Controls.Add(this.TouchKeyCashRegisterWhite1);
            this.pTastatur.ClientArea.Controls.Add(this.pTastaturTop);
            this.pTastatur.Location = new System.Drawing.Point(522, 3);
            this.pTastatur.Name = "pTastatur";
            this.pTastatur.Size = new System.Drawing.Size(642, 428);
            this.pTastatur.TabIndex = 0;

            // TouchKeyCashRegisterWhite1
            this.TouchKeyCashRegisterWhite1.BackColor = System.Drawing.Color.White;
            this.TouchKeyCashRegisterWhite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TouchKeyCashRegisterWhite1.KeyboardLanguage = TouchKeyBoard.LanguageCashRegister.Danish;
            this.TouchKeyCashRegisterWhite1.Location = new System.Drawing.Point(0, 59);
            this.TouchKeyCashRegisterWhite1.Name = "TouchKeyCashRegisterWhite1";
            this.TouchKeyCashRegisterWhite1.Size = new System.Drawing.Size(636, 363);
            this.TouchKeyCashRegisterWhite1.TabIndex = 0;
            this.TouchKeyCashRegisterWhite1.UserKeyPressedCashRegister += new TouchKeyBoard.KeyboardDelegateCashRegister(this.TouchKeyCashRegisterWhite1_UserKeyPressedCashRegister);

            // pTastaturTop
            appearance27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pTastaturTop.Appearance = appearance27;
            this.pTastaturTop.ClientArea.Controls.Add(this.tbDisplay);
            this.pTastaturTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTastaturTop.Location = new System.Drawing.Point(0, 0);
            this.pTastaturTop.Name = "pTastaturTop";
            this.pTastaturTop.Size = new System.Drawing.Size(636, 59);
            this.pTastaturTop.TabIndex = 1;

            // tbDisplay
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(9, 10);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(614, 37);
            this.tbDisplay.TabIndex = 119;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);

            // ultraToolbarsManager1
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;

            // _LandaroPosSale_Toolbars_Dock_Area_Left
            this._LandaroPosSale_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Name = "_LandaroPosSale_Toolbars_Dock_Area_Left";
            this._LandaroPosSale_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 753);
            this._LandaroPosSale_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;

            // _LandaroPosSale_Toolbars_Dock_Area_Right
            this._LandaroPosSale_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1821, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Name = "_LandaroPosSale_Toolbars_Dock_Area_Right";
            this._LandaroPosSale_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 753);
            this._LandaroPosSale_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;

            // _LandaroPosSale_Toolbars_Dock_Area_Top
            this._LandaroPosSale_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Name = "_LandaroPosSale_Toolbars_Dock_Area_Top";
            this._LandaroPosSale_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1829, 55);
            this._LandaroPosSale_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;

            // _LandaroPosSale_Toolbars_Dock_Area_Bottom
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 808);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Name = "_LandaroPosSale_Toolbars_Dock_Area_Bottom";
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1829, 8);
            this._LandaroPosSale_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;

            // ultraTouchProvider1
            this.ultraTouchProvider1.ContainingControl = this;

            // ultraMessageBoxManager1
            this.ultraMessageBoxManager1.ContainingControl = this;

            // timerDisplay
            this.timerDisplay.Interval = 10000;
            this.timerDisplay.Tick += new System.EventHandler(this.timerDisplay_Tick);

            // TabControlMain
            this.TabControlMain.Controls.Add(this.ultraTabSharedControlsPage2);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl3);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl4);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.Location = new System.Drawing.Point(8, 55);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.TabControlMain.Size = new System.Drawing.Size(1813, 753);
            this.TabControlMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.TabControlMain.TabIndex = 5;
            ultraTab1.Key = "LoginForm";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "LoginForm";
            ultraTab2.Key = "CashRegister";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "CashRegister";
            this.TabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2 });

            // ultraTabSharedControlsPage2
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1813, 753);

            // Main form settings
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1829, 816);
            this.Controls.Add(this.TabControlMain);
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
            this.pTop.ClientArea.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridItems)).EndInit();
            this.pTopForm.ClientArea.ResumeLayout(false);
            this.pTopForm.ResumeLayout(false);
            this.pItem.ClientArea.ResumeLayout(false);
            this.pItem.ClientArea.PerformLayout();
            this.pItem.ResumeLayout(false);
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
            this.pTastaturTop.ClientArea.ResumeLayout(false);
            this.pTastaturTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).EndInit();
            this.TabControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
