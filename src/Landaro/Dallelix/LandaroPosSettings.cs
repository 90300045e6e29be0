/*
 * Edits the single point-of-sale settings record through one BindingSource bound to every editor
 * on the screen. On load it fetches the active pay types and the settings table. When that table
 * is empty, it builds a default row and saves it at once, then binds all controls to the current
 * row. The ribbon's edit tool unlocks the two group boxes, and save or cancel passes the row to a
 * shared insert/update/cancel helper and locks the groups again. Check-box handlers keep each
 * limit editor, or the path button, in step with its option. Four item-number combos share an F5
 * lookup that fills a global item cache only when it lacks a VARE table.
 */
using System;
using System.Windows.Forms;
using SplashScreen;
using Landaro.DAL;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs InitializeComponent first because it sets this.Name, which CreateTab then uses to
        /// build the ribbon tab for this form. The application path and the language prefix are put
        /// into the global caches before CreateTab is called.
        /// </summary>
        public LandaroPosSettings()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // GlobalCache.Instance is a shared singleton, so this prefix applies to every other
            // screen in the process, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            // The ribbon starts collapsed, leaving most of the form to the settings tab.
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Collapsed; ;
        }

        /// <summary>
        /// The _run wait form
        /// </summary>
        public CWaitFormSmall _runWaitForm = new CWaitFormSmall();
        /// <summary>
        /// Every editor binds through this source, so its Current row is the one the save and
        /// cancel tools act on.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsPosSetting = new BindingSource();
        /// <summary>
        /// GetData replaces this with the table returned by DBPosFunc, and only that returned table
        /// is added to _dsPosSetting.
        /// </summary>
        private System.Data.DataTable _dtPosSetting = new System.Data.DataTable();
        private System.Data.DataSet _dsPosSetting = new System.Data.DataSet();
        private System.Data.DataTable _dtDebitor = new System.Data.DataTable();
        private System.Data.DataTable _dtNummerSerie = new System.Data.DataTable();
        /// <summary>
        /// One pay-type table is shared by both payment-button combos, so they always offer the
        /// same choices.
        /// </summary>
        private System.Data.DataTable _dtPosPayType = new System.Data.DataTable();
        private System.Data.DataTable _dtVareList = new System.Data.DataTable();

        /// <summary>
        /// GetData must run only once per form instance. A second call would add the settings table
        /// to the data set again and add a second binding to each control property, and WinForms
        /// rejects both.
        /// </summary>
        private void LandaroPosSettings_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control, so the general
            // shortcuts in LandaroPosSettings_KeyDown work anywhere on the screen.
            KeyPreview = true;
            // Builds the heading from the certificate version and certificate date globals,
            // replacing the placeholder text set in InitializeComponent.
            lVersion.Text = "Opsætning af Landaro POS" + " ( Version " + Landaro.Utilities.GlobalVar._posVersionCertifikat + " Certifikat af " + Landaro.Utilities.GlobalVar._posDatoCertifikat + " )";
            GetData();
        }

        /// <summary>
        /// Passes the form name and the key event to the shared general-shortcut runner, so the
        /// keys and their actions are decided there. KeyPreview, set on load, makes this fire for
        /// any focused control.
        /// </summary>
        private void LandaroPosSettings_KeyDown(object sender, KeyEventArgs e)
        {
            Utilities.shortcuts mycut = new Utilities.shortcuts();
            mycut.name = this.Name;
            mycut.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(mycut);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        private void GetData()
        {
            // PayType serves as both the display and the value member, so PayType1OnSale and
            // PayType2OnSale store the pay-type text itself. The combos get their data source
            // here, before BindingSetting binds their Value.
            _dtPosPayType = DBPosFunc.GetPosPayTypesIsActive();
            cbBetalTypeKnap1.DataSource = _dtPosPayType;
            cbBetalTypeKnap1.DisplayMember = "PayType";
            cbBetalTypeKnap1.ValueMember = "PayType";

            cbBetalTypeKnap2.DataSource = _dtPosPayType;
            cbBetalTypeKnap2.DisplayMember = "PayType";
            cbBetalTypeKnap2.ValueMember = "PayType";

            // The returned table must be named PosSettings, because the DataMember below and every
            // Tables["PosSettings"] lookup in this class use that name. A different name would
            // make the DataMember assignment throw and the lookups return null.
            this._dtPosSetting = DBPosFunc.GetPosSettings();
            this._dsPosSetting.Tables.Add(this._dtPosSetting);
            // AcceptChanges marks the loaded rows as unchanged, so only edits made after this
            // point appear as pending changes.
            this._dsPosSetting.AcceptChanges();

            this._bsPosSetting.DataSource = this._dsPosSetting;
            this._bsPosSetting.DataMember = "PosSettings";

            // With no stored settings, a default row is built. It has empty pay types and item
            // numbers, three preset receipt footer lines, every option off and every limit at 0.
            // The row is added and saved at once, so the binding source has a current row for
            // BindingSetting and the save tool.
            if (this._dsPosSetting.Tables["PosSettings"].Rows.Count == 0)
            {
                System.Data.DataRow myDataRow = this._dsPosSetting.Tables["PosSettings"].NewRow();
                // The new record belongs to the active company id held in GlobalVar.
                myDataRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                myDataRow["PayType1OnSale"] = "";
                myDataRow["PayType2OnSale"] = "";
                myDataRow["PayType1OnSaleTxt"] = "";
                myDataRow["PayType2OnSaleTxt"] = "";
                myDataRow["BonTextDownLine1"] = "Tak for besøget, og på gensyn!";
                myDataRow["BonTextDownLine2"] = "Varer kan byttes inden 8 dagen.";
                myDataRow["BonTextDownLine3"] = "Penge retur inden 3 dage.";
                myDataRow["PosCardIntegration"] = false;
                myDataRow["DKEXEDirectory"] = "";
                myDataRow["ItemPriceInclVat"] = false;
                myDataRow["RunPosTestEnvironment"] = false;
                myDataRow["AllowEndDiscount"] = false;
                myDataRow["AllowLineDiscount"] = false;
                myDataRow["AllowEndDiscountWhen"] = false;
                // The labels on the form state that 0,00 in a maximum means no limit, so every
                // limit starts unrestricted.
                myDataRow["MaxEndDiscountProcent"] = 0.00m;
                myDataRow["MaxLineDiscountProcent"] = 0.00m;
                myDataRow["AlarmWhenLineDiscount"] = false;
                myDataRow["PaymentInItemNo"] = "";
                myDataRow["PaymentOutItemNo"] = "";
                myDataRow["QuantityCheckOut"] = false;
                myDataRow["QuantityMax"] = 0.00m;
                myDataRow["SalesPriceCheckOut"] = false;
                myDataRow["MaxSalesPrice"] = 0.00m;
                myDataRow["PosCardIntegration"] = false;
                this._dsPosSetting.Tables["PosSettings"].Rows.Add(myDataRow);

                // Uses the same table name, key column "Id" and arguments as the toolbar save, so
                // the record is stored before the user ever presses edit.
                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bsPosSetting, this._dsPosSetting, "PosSettings", 1, true, "Id");
            }

            _dtVareList = DBVareFunc.GetVareByVareNr("");

            // Binding comes last, after the pay-type combos have a data source and the settings
            // table has at least one row.
            BindingSetting();
        }

        /// <summary>
        /// Bindings the setting.
        /// </summary>
        private void BindingSetting()
        {
            // Each binding is added and then ReadValue is called, which pushes the current row's
            // value into the control right away. Text editors bind "text", combos and numeric
            // editors bind Value, and check editors bind Checked. This method must run only once,
            // because a second binding on the same control property throws.
            this.tbId.DataBindings.Add("text", this._bsPosSetting, "Id").ReadValue();
            this.tbTextBon1.DataBindings.Add("text", this._bsPosSetting, "BonTextDownLine1").ReadValue();
            this.tbTextBon2.DataBindings.Add("text", this._bsPosSetting, "BonTextDownLine2").ReadValue();
            this.tbTextBon3.DataBindings.Add("text", this._bsPosSetting, "BonTextDownLine3").ReadValue();
            this.tbBetalTypeTextKnap1.DataBindings.Add("text", this._bsPosSetting, "PayType1OnSaleTxt").ReadValue();
            this.tbBetalTypeTextKnap2.DataBindings.Add("text", this._bsPosSetting, "PayType2OnSaleTxt").ReadValue();
            this.cbBetalTypeKnap1.DataBindings.Add("Value", this._bsPosSetting, "PayType1OnSale").ReadValue();
            this.cbBetalTypeKnap2.DataBindings.Add("Value", this._bsPosSetting, "PayType2OnSale").ReadValue();
            this.cbAllowSalesPriceZero.DataBindings.Add("Value", this._bsPosSetting, "AllowSalesPriceZero").ReadValue();
            this.cbItemPriceInclVat.DataBindings.Add("Checked", this._bsPosSetting, "ItemPriceInclVat").ReadValue();
            this.cbRunPosTestEnvironment.DataBindings.Add("Checked", this._bsPosSetting, "RunPosTestEnvironment").ReadValue();
            this.cbAllowEndDiscount.DataBindings.Add("Checked", this._bsPosSetting, "AllowEndDiscount").ReadValue();
            this.cbAllowLineDiscount.DataBindings.Add("Checked", this._bsPosSetting, "AllowLineDiscount").ReadValue();
            this.cbAllowEndDiscountWhen.DataBindings.Add("Checked", this._bsPosSetting, "AllowEndDiscountWhen").ReadValue();
            this.tbMaxEndDiscountProcent.DataBindings.Add("Value", this._bsPosSetting, "MaxEndDiscountProcent").ReadValue();
            this.tbMaxLineDiscountProcent.DataBindings.Add("Value", this._bsPosSetting, "MaxLineDiscountProcent").ReadValue();
            this.cbAlarmWhenLineDiscount.DataBindings.Add("Checked", this._bsPosSetting, "AlarmWhenLineDiscount").ReadValue();
            this.cbPayInItemNo.DataBindings.Add("Value", this._bsPosSetting, "PaymentInItemNo").ReadValue();
            this.cbPayOutItemNo.DataBindings.Add("Value", this._bsPosSetting, "PaymentOutItemNo").ReadValue();
            this.cbGiftCardsItemNo.DataBindings.Add("Value", this._bsPosSetting, "GiftCardsItemNo").ReadValue();
            this.cbQuantityCheckOut.DataBindings.Add("Checked", this._bsPosSetting, "QuantityCheckOut").ReadValue();
            this.tbQuantityMax.DataBindings.Add("Value", this._bsPosSetting, "QuantityMax").ReadValue();
            this.cbSalesPriceCheckOut.DataBindings.Add("Checked", this._bsPosSetting, "SalesPriceCheckOut").ReadValue();
            this.tbMaxSalesPrice.DataBindings.Add("Value", this._bsPosSetting, "MaxSalesPrice").ReadValue();
            // Binding Checked can raise the check-box state handlers while loading. Those handlers
            // do nothing here because InitializeComponent leaves these check editors disabled.
            this.cbPosCardIntegration.DataBindings.Add("Checked", this._bsPosSetting, "PosCardIntegration").ReadValue();
            this.tbDKEXEDirectory.DataBindings.Add("text", this._bsPosSetting, "DKEXEDirectory").ReadValue();
        }

        #region buttun events

        /// <summary>
        /// Switches the form between view mode and edit mode using the tool keys of the ribbon
        /// built in the constructor. In edit mode, save and cancel are on and edit and exitform are
        /// off, so the ribbon cannot close the form in the middle of an edit.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "edit":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "edit|exitform", this.ultraToolbarsManager1);
                    // Both group boxes are switched with "enable" here and with "" on save and
                    // cancel. The nested discount group is handled on its own call.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbPosSettings, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbRabatStyring, "enable");
                    // After the groups are opened, each dependent editor is locked again when its
                    // option is unchecked, matching what the check-box handlers do on a user
                    // change. For example, with end discount off, the max end-discount % stays
                    // read-only.
                    if (cbPosCardIntegration.CheckState == CheckState.Unchecked)
                    {
                        buStiTilDkEXE.Enabled = false;
                    }

                    if (cbAllowEndDiscount.CheckState == CheckState.Unchecked)
                    {
                        tbMaxEndDiscountProcent.ReadOnly = true;
                    }

                    if (cbAllowLineDiscount.CheckState == CheckState.Unchecked)
                    {
                        tbMaxLineDiscountProcent.ReadOnly = true;
                    }

                    if (cbQuantityCheckOut.CheckState == CheckState.Unchecked)
                    {
                        tbQuantityMax.ReadOnly = true;
                    }
                    
                    
                    // The DKEXE path is only filled through the browse button, and Id is the
                    // record key, so both stay read-only even in edit mode.
                    tbDKEXEDirectory.ReadOnly = true;
                    tbId.ReadOnly = true;
                    

                    // Puts the caret at the start of the first receipt line, the first editable
                    // field in tab order.
                    this.tbTextBon1.Focus();
                    this.tbTextBon1.Select(0, 0);
                    break;
                case "save":
                    // Returns the toolbar to view mode before the helper runs, so the toolbar is
                    // back in view mode however the save turns out.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit|exitform", "save|cancel", this.ultraToolbarsManager1);
                    Cursor.Current = Cursors.WaitCursor;
                    // The binding source's Current is a DataRowView here. GetData guarantees there
                    // is a current row by adding a default row when the table is empty.
                    System.Data.DataRow myDataRow = ((System.Data.DataRowView)this._bsPosSetting.Current).Row;
                    int rowindex = this._dsPosSetting.Tables["PosSettings"].Rows.IndexOf(myDataRow);
                    int position = this._bsPosSetting.Position;
                    // Saves the PosSettings table with the same table name and "Id" key column
                    // used in GetData's first save.
                    int rc = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsPosSetting, this._dsPosSetting, "PosSettings", 1, true, "Id");
                    // The groups are locked again only after the helper call, so bound values are
                    // pushed to the row before the controls are disabled.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbPosSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbRabatStyring, "");
                    Cursor.Current = Cursors.Default;
                    break;
                case "cancel":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit|exitform", "save|cancel", this.ultraToolbarsManager1);
                    // Hands the cancel to the same helper while the groups are still enabled, and
                    // only then locks them.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsPosSetting, this._dsPosSetting, "PosSettings", 1, true, "Id");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbPosSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbRabatStyring, "");
                    break;
                case "exitform":
                    // Reachable only in view mode, because edit mode disables the exitform tool.
                    this.Close();
                    break;
            }
        }

        #endregion buttun events

        #region Knap events

        /// <summary>
        /// The button starts disabled and is enabled only by the card-integration handler while
        /// that box is checked. The chosen file's full path goes into the bound DKEXE field.
        /// </summary>
        private void buStiTilDkEXE_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
            // If the dialog is cancelled, the stored path is kept.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                tbDKEXEDirectory.Text = dlg.FileName;
        }

        #endregion Knap events

        #region Databind events

        /// <summary>
        /// Guarded by Enabled, so the handler does nothing while the check box is locked, as it is
        /// when the binding fills it on load. In edit mode, checking enables the browse button.
        /// Unchecking, or the indeterminate state, disables the button and clears the stored path.
        /// </summary>
        private void cbCardAutoIntegration_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbPosCardIntegration.Enabled == true)
            {
                if (cbPosCardIntegration.CheckState == CheckState.Checked)
                {
                    buStiTilDkEXE.Enabled = true;
                }
                else if ((cbPosCardIntegration.CheckState == CheckState.Unchecked) || (cbPosCardIntegration.CheckState == CheckState.Indeterminate))
                {
                    buStiTilDkEXE.Enabled = false;
                    tbDKEXEDirectory.Text = "";
                }
            }
        }

        #endregion Databind events

        /// <summary>
        /// Acts only on F5 while this combo has focus and is editable, which happens only in edit
        /// mode. A small wait form is shown while the shared item cache is filled. Then the product
        /// search opens, and the chosen item number is written into the combo's Text.
        /// </summary>
        private void cbAllowSalesPriceZero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (this.cbAllowSalesPriceZero.Focused)
                {
                    if (this.cbAllowSalesPriceZero.ReadOnly == false)
                    {
                        string OwnId = "";
                        // A new wait form is created each time and replaces the field; it is
                        // disposed after closing, a few lines below.
                        this._runWaitForm = new CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + @Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        // The cache is rebuilt only when its data set has no table named VARE. If
                        // GetVareNewList returned a table with another name, the list would reload
                        // on every F5.
                        if (Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                        {
                            // Assigns a fresh global data set, so any code still holding the
                            // previous instance keeps the old list.
                            Landaro.Utilities.GlobalVar._dsStaticVare = new System.Data.DataSet();
                            Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.AKTIV);
                            Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                            Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();

                        }
                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();
                        DialogResult my_search = new DialogResult();
                        // Starts the search with empty text. The dialog result comes back through
                        // the ref argument, and the item number comes back as the return value.
                        string result_search = F5_search.search_of_products("", ref my_search, this.Name);
                        if (my_search == DialogResult.OK)
                        {
                            if (result_search != "")
                                OwnId = result_search;
                        }
                        // A cancelled search or an empty result leaves the combo's current value
                        // as it was.
                        if (OwnId != "")
                        {
                            this.cbAllowSalesPriceZero.Text = OwnId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Enabled guard stops this from running on load, when the check box starts disabled.
        /// In edit mode, checking unlocks the max end-discount %. Unchecking or indeterminate locks
        /// it and resets it to 0, which the label reads as no limit. For example, 15 becomes 0 when
        /// the option is turned off.
        /// </summary>
        private void cbAllowEndDiscount_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbAllowEndDiscount.Enabled == true)
            {
                if (cbAllowEndDiscount.CheckState == CheckState.Checked)
                {
                    tbMaxEndDiscountProcent.ReadOnly = false;
                }
                else if ((cbAllowEndDiscount.CheckState == CheckState.Unchecked) || (cbAllowEndDiscount.CheckState == CheckState.Indeterminate))
                {
                    tbMaxEndDiscountProcent.ReadOnly = true;
                    tbMaxEndDiscountProcent.Value = 0.00m;
                }
            }
        }

        /// <summary>
        /// Wired to CheckedValueChanged rather than CheckStateChanged, but follows the same rule
        /// for the max line-discount %: unlocked when checked, otherwise locked and reset to 0.
        /// </summary>
        private void cbAllowLineDiscount_CheckedValueChanged(object sender, EventArgs e)
        {
            if (cbAllowLineDiscount.Enabled == true)
            {
                if (cbAllowLineDiscount.CheckState == CheckState.Checked)
                {
                    tbMaxLineDiscountProcent.ReadOnly = false;
                }
                else if ((cbAllowLineDiscount.CheckState == CheckState.Unchecked) || (cbAllowLineDiscount.CheckState == CheckState.Indeterminate))
                {
                    tbMaxLineDiscountProcent.ReadOnly = true;
                    tbMaxLineDiscountProcent.Value = 0.00m;
                }
            }
        }

        /// <summary>
        /// Same F5 lookup as the zero-price combo, but the chosen item number goes into the pay-in
        /// combo. It runs only when that combo is focused and editable.
        /// </summary>
        private void cbPayInItemNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (this.cbPayInItemNo.Focused)
                {
                    if (this.cbPayInItemNo.ReadOnly == false)
                    {
                        string OwnId = "";
                        this._runWaitForm = new CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + @Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        if (Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                        {
                            Landaro.Utilities.GlobalVar._dsStaticVare = new System.Data.DataSet();
                            Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.AKTIV);
                            Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                            Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();

                        }
                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();
                        DialogResult my_search = new DialogResult();
                        string result_search = F5_search.search_of_products("", ref my_search, this.Name);
                        if (my_search == DialogResult.OK)
                        {
                            if (result_search != "")
                                OwnId = result_search;
                        }
                        if (OwnId != "")
                        {
                            this.cbPayInItemNo.Text = OwnId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same F5 lookup again, writing the chosen item number into the pay-out combo.
        /// </summary>
        private void cbPayOutItemNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (this.cbPayOutItemNo.Focused)
                {
                    if (this.cbPayOutItemNo.ReadOnly == false)
                    {
                        string OwnId = "";
                        this._runWaitForm = new CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + @Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        if (Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                        {
                            Landaro.Utilities.GlobalVar._dsStaticVare = new System.Data.DataSet();
                            Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.AKTIV);
                            Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                            Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();

                        }
                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();
                        DialogResult my_search = new DialogResult();
                        string result_search = F5_search.search_of_products("", ref my_search, this.Name);
                        if (my_search == DialogResult.OK)
                        {
                            if (result_search != "")
                                OwnId = result_search;
                        }
                        if (OwnId != "")
                        {
                            this.cbPayOutItemNo.Text = OwnId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the max quantity per sales line in step with its check box. Checked unlocks it;
        /// unchecked or indeterminate locks it and sets it to 0, meaning no limit per the label.
        /// </summary>
        private void cbQuantityCheckOut_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbQuantityCheckOut.Enabled == true)
            {
                if (cbQuantityCheckOut.CheckState == CheckState.Checked)
                {
                    tbQuantityMax.ReadOnly = false;
                }
                else if ((cbQuantityCheckOut.CheckState == CheckState.Unchecked) || (cbQuantityCheckOut.CheckState == CheckState.Indeterminate))
                {
                    tbQuantityMax.ReadOnly = true;
                    tbQuantityMax.Value = 0.00m;
                }
            }
        }

        /// <summary>
        /// Same F5 lookup, writing the chosen item number into the gift-card combo. It does nothing
        /// while the combo is read-only.
        /// </summary>
        private void cbGiftCardsItemNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (this.cbGiftCardsItemNo.Focused)
                {
                    if (this.cbGiftCardsItemNo.ReadOnly == false)
                    {
                        string OwnId = "";
                        this._runWaitForm = new CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + @Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        if (Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                        {
                            Landaro.Utilities.GlobalVar._dsStaticVare = new System.Data.DataSet();
                            Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.AKTIV);
                            Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                            Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();

                        }
                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();
                        DialogResult my_search = new DialogResult();
                        string result_search = F5_search.search_of_products("", ref my_search, this.Name);
                        if (my_search == DialogResult.OK)
                        {
                            if (result_search != "")
                                OwnId = result_search;
                        }
                        if (OwnId != "")
                        {
                            this.cbGiftCardsItemNo.Text = OwnId;
                        }
                    }
                }
            }
        }
    }
}
