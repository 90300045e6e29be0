namespace Landaro.Shared_forms
{
    partial class CRMActionNew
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMActionNew));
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
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.CRMActionNew_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gbAction = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_adresse = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_adress_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_job_title_id = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tb_adress_att = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.label15 = new System.Windows.Forms.Label();
            this.cbAddresseTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.eLand = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.eHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.eEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ePostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbNextkontakt = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.cbSetNextFollowup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDocYesNo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbActionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.tbModifiedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbModifiedBy = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCreatedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbCreatedBy = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbTekst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label21 = new System.Windows.Forms.Label();
            this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._CRMActionNew_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CRMActionNew_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CRMActionNew_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.CRMActionNew_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMActionNew_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAction)).BeginInit();
            this.gbAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_adresse)).BeginInit();
            this.gb_adresse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_att)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddresseTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextkontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSetNextFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocYesNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbModifiedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbModifiedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // CRMActionNew_Fill_Panel
            // 
            this.CRMActionNew_Fill_Panel.ClientArea.Controls.Add(this.gbAction);
            this.CRMActionNew_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMActionNew_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMActionNew_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.CRMActionNew_Fill_Panel.Name = "CRMActionNew_Fill_Panel";
            this.CRMActionNew_Fill_Panel.Size = new System.Drawing.Size(773, 569);
            this.CRMActionNew_Fill_Panel.TabIndex = 0;
            // 
            // gbAction
            // 
            this.gbAction.Controls.Add(this.gb_adresse);
            this.gbAction.Controls.Add(this.tbTimeStart);
            this.gbAction.Controls.Add(this.tbNextkontakt);
            this.gbAction.Controls.Add(this.label19);
            this.gbAction.Controls.Add(this.cbSetNextFollowup);
            this.gbAction.Controls.Add(this.cbDocYesNo);
            this.gbAction.Controls.Add(this.cbActionType);
            this.gbAction.Controls.Add(this.buCancel);
            this.gbAction.Controls.Add(this.buOk);
            this.gbAction.Controls.Add(this.tbModifiedDate);
            this.gbAction.Controls.Add(this.cbModifiedBy);
            this.gbAction.Controls.Add(this.label1);
            this.gbAction.Controls.Add(this.tbCreatedDate);
            this.gbAction.Controls.Add(this.cbCreatedBy);
            this.gbAction.Controls.Add(this.label8);
            this.gbAction.Controls.Add(this.label9);
            this.gbAction.Controls.Add(this.label2);
            this.gbAction.Controls.Add(this.tbTekst);
            this.gbAction.Controls.Add(this.label21);
            this.gbAction.Controls.Add(this.tbBeskrivelse);
            this.gbAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAction.Location = new System.Drawing.Point(0, 0);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(773, 569);
            this.gbAction.TabIndex = 559;
            this.gbAction.Text = "Handling";
            // 
            // gb_adresse
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.gb_adresse.Appearance = appearance1;
            this.gb_adresse.ContentPadding.Bottom = 3;
            this.gb_adresse.ContentPadding.Left = 3;
            this.gb_adresse.ContentPadding.Right = 3;
            this.gb_adresse.ContentPadding.Top = 3;
            this.gb_adresse.Controls.Add(this.tbTitle);
            this.gb_adresse.Controls.Add(this.ultraLabel1);
            this.gb_adresse.Controls.Add(this.tb_adress_name);
            this.gb_adresse.Controls.Add(this.cb_job_title_id);
            this.gb_adresse.Controls.Add(this.tb_adress_att);
            this.gb_adresse.Controls.Add(this.eMobil);
            this.gb_adresse.Controls.Add(this.label17);
            this.gb_adresse.Controls.Add(this.label4);
            this.gb_adresse.Controls.Add(this.label16);
            this.gb_adresse.Controls.Add(this.ultraLabel3);
            this.gb_adresse.Controls.Add(this.label15);
            this.gb_adresse.Controls.Add(this.cbAddresseTypes);
            this.gb_adresse.Controls.Add(this.label14);
            this.gb_adresse.Controls.Add(this.label13);
            this.gb_adresse.Controls.Add(this.label6);
            this.gb_adresse.Controls.Add(this.label12);
            this.gb_adresse.Controls.Add(this.eLand);
            this.gb_adresse.Controls.Add(this.label11);
            this.gb_adresse.Controls.Add(this.label46);
            this.gb_adresse.Controls.Add(this.label7);
            this.gb_adresse.Controls.Add(this.eHjemmeside);
            this.gb_adresse.Controls.Add(this.label10);
            this.gb_adresse.Controls.Add(this.eEmail);
            this.gb_adresse.Controls.Add(this.eAdresse1);
            this.gb_adresse.Controls.Add(this.eTelefon);
            this.gb_adresse.Controls.Add(this.eAdresse2);
            this.gb_adresse.Controls.Add(this.eBynavn);
            this.gb_adresse.Controls.Add(this.ePostNr);
            this.gb_adresse.Location = new System.Drawing.Point(342, 27);
            this.gb_adresse.Name = "gb_adresse";
            this.gb_adresse.Size = new System.Drawing.Size(425, 391);
            this.gb_adresse.TabIndex = 1040;
            this.gb_adresse.Text = "Tilknyt en adresse/kontaktperson ( tryk ctrl+a )";
            // 
            // tbTitle
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbTitle.Appearance = appearance2;
            this.tbTitle.BackColor = System.Drawing.Color.White;
            this.tbTitle.Location = new System.Drawing.Point(128, 37);
            this.tbTitle.MaxLength = 100;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ReadOnly = true;
            this.tbTitle.Size = new System.Drawing.Size(260, 21);
            this.tbTitle.TabIndex = 1009;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(28, 165);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel1.TabIndex = 1039;
            this.ultraLabel1.Text = "Jobbeskrivelse";
            // 
            // tb_adress_name
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            this.tb_adress_name.Appearance = appearance3;
            this.tb_adress_name.BackColor = System.Drawing.Color.White;
            this.tb_adress_name.Location = new System.Drawing.Point(128, 107);
            this.tb_adress_name.Name = "tb_adress_name";
            this.tb_adress_name.ReadOnly = true;
            this.tb_adress_name.Size = new System.Drawing.Size(260, 21);
            this.tb_adress_name.TabIndex = 1006;
            // 
            // cb_job_title_id
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.cb_job_title_id.Appearance = appearance4;
            this.cb_job_title_id.BackColor = System.Drawing.Color.White;
            this.cb_job_title_id.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_job_title_id.Location = new System.Drawing.Point(128, 161);
            this.cb_job_title_id.Name = "cb_job_title_id";
            this.cb_job_title_id.ReadOnly = true;
            this.cb_job_title_id.Size = new System.Drawing.Size(260, 21);
            this.cb_job_title_id.SyncWithCurrencyManager = true;
            this.cb_job_title_id.TabIndex = 1022;
            this.cb_job_title_id.UseAppStyling = true;
            // 
            // tb_adress_att
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            this.tb_adress_att.Appearance = appearance5;
            this.tb_adress_att.BackColor = System.Drawing.Color.White;
            this.tb_adress_att.Location = new System.Drawing.Point(128, 134);
            this.tb_adress_att.Name = "tb_adress_att";
            this.tb_adress_att.ReadOnly = true;
            this.tb_adress_att.Size = new System.Drawing.Size(260, 21);
            this.tb_adress_att.TabIndex = 1008;
            // 
            // eMobil
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.eMobil.Appearance = appearance6;
            this.eMobil.BackColor = System.Drawing.Color.White;
            this.eMobil.Location = new System.Drawing.Point(295, 296);
            this.eMobil.MaxLength = 20;
            this.eMobil.Name = "eMobil";
            this.eMobil.ReadOnly = true;
            this.eMobil.Size = new System.Drawing.Size(93, 21);
            this.eMobil.TabIndex = 1029;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 111);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 1010;
            this.label17.Text = "Navn:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 1038;
            this.label4.Text = "Mobil:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(28, 192);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 1011;
            this.label16.Text = "Adresse 1:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(28, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel3.TabIndex = 1035;
            this.ultraLabel3.Text = "Adresse type";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 219);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 1012;
            this.label15.Text = "Adresse 2:";
            // 
            // cbAddresseTypes
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.cbAddresseTypes.Appearance = appearance7;
            this.cbAddresseTypes.BackColor = System.Drawing.Color.White;
            this.cbAddresseTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbAddresseTypes.Location = new System.Drawing.Point(128, 80);
            this.cbAddresseTypes.Name = "cbAddresseTypes";
            this.cbAddresseTypes.ReadOnly = true;
            this.cbAddresseTypes.Size = new System.Drawing.Size(260, 21);
            this.cbAddresseTypes.SyncWithCurrencyManager = true;
            this.cbAddresseTypes.TabIndex = 1017;
            this.cbAddresseTypes.UseAppStyling = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(28, 246);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 1013;
            this.label14.Text = "Post nr.:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(227, 246);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 1014;
            this.label13.Text = "By:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 1034;
            this.label6.Text = "Titel";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 1015;
            this.label12.Text = "Telefon:";
            // 
            // eLand
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.eLand.Appearance = appearance8;
            this.eLand.BackColor = System.Drawing.Color.White;
            this.eLand.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.eLand.Location = new System.Drawing.Point(128, 269);
            this.eLand.Name = "eLand";
            this.eLand.ReadOnly = true;
            this.eLand.Size = new System.Drawing.Size(260, 21);
            this.eLand.TabIndex = 1027;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 327);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 1016;
            this.label11.Text = "Email:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(28, 273);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(34, 13);
            this.label46.TabIndex = 1033;
            this.label46.Text = "Land:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 354);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 1018;
            this.label7.Text = "Hjemmeside:";
            // 
            // eHjemmeside
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Appearance = appearance9;
            this.eHjemmeside.BackColor = System.Drawing.Color.White;
            this.eHjemmeside.Location = new System.Drawing.Point(128, 350);
            this.eHjemmeside.MaxLength = 100;
            this.eHjemmeside.Name = "eHjemmeside";
            this.eHjemmeside.ReadOnly = true;
            this.eHjemmeside.Size = new System.Drawing.Size(260, 21);
            this.eHjemmeside.TabIndex = 1031;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 138);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 1019;
            this.label10.Text = "ATT:";
            // 
            // eEmail
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.eEmail.Appearance = appearance10;
            this.eEmail.BackColor = System.Drawing.Color.White;
            this.eEmail.Location = new System.Drawing.Point(128, 323);
            this.eEmail.MaxLength = 100;
            this.eEmail.Name = "eEmail";
            this.eEmail.ReadOnly = true;
            this.eEmail.Size = new System.Drawing.Size(260, 21);
            this.eEmail.TabIndex = 1030;
            // 
            // eAdresse1
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Appearance = appearance11;
            this.eAdresse1.BackColor = System.Drawing.Color.White;
            this.eAdresse1.Location = new System.Drawing.Point(128, 188);
            this.eAdresse1.MaxLength = 100;
            this.eAdresse1.Name = "eAdresse1";
            this.eAdresse1.ReadOnly = true;
            this.eAdresse1.Size = new System.Drawing.Size(260, 21);
            this.eAdresse1.TabIndex = 1023;
            // 
            // eTelefon
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.eTelefon.Appearance = appearance12;
            this.eTelefon.BackColor = System.Drawing.Color.White;
            this.eTelefon.Location = new System.Drawing.Point(128, 296);
            this.eTelefon.MaxLength = 20;
            this.eTelefon.Name = "eTelefon";
            this.eTelefon.ReadOnly = true;
            this.eTelefon.Size = new System.Drawing.Size(93, 21);
            this.eTelefon.TabIndex = 1028;
            // 
            // eAdresse2
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Appearance = appearance13;
            this.eAdresse2.BackColor = System.Drawing.Color.White;
            this.eAdresse2.Location = new System.Drawing.Point(128, 215);
            this.eAdresse2.MaxLength = 100;
            this.eAdresse2.Name = "eAdresse2";
            this.eAdresse2.ReadOnly = true;
            this.eAdresse2.Size = new System.Drawing.Size(260, 21);
            this.eAdresse2.TabIndex = 1024;
            // 
            // eBynavn
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.eBynavn.Appearance = appearance14;
            this.eBynavn.BackColor = System.Drawing.Color.White;
            this.eBynavn.Location = new System.Drawing.Point(255, 242);
            this.eBynavn.MaxLength = 100;
            this.eBynavn.Name = "eBynavn";
            this.eBynavn.ReadOnly = true;
            this.eBynavn.Size = new System.Drawing.Size(133, 21);
            this.eBynavn.TabIndex = 1026;
            this.eBynavn.TabStop = false;
            // 
            // ePostNr
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.ePostNr.Appearance = appearance15;
            this.ePostNr.BackColor = System.Drawing.Color.White;
            this.ePostNr.Location = new System.Drawing.Point(128, 242);
            this.ePostNr.MaxLength = 10;
            this.ePostNr.Name = "ePostNr";
            this.ePostNr.ReadOnly = true;
            this.ePostNr.Size = new System.Drawing.Size(93, 21);
            this.ePostNr.TabIndex = 1025;
            // 
            // tbTimeStart
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.Appearance = appearance16;
            this.tbTimeStart.BackColor = System.Drawing.Color.White;
            this.tbTimeStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbTimeStart.Location = new System.Drawing.Point(412, 465);
            this.tbTimeStart.MaskInput = "{LOC}hh:mm";
            this.tbTimeStart.Name = "tbTimeStart";
            this.tbTimeStart.NullText = "00:00";
            this.tbTimeStart.ReadOnly = true;
            this.tbTimeStart.Size = new System.Drawing.Size(80, 21);
            this.tbTimeStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Minutes = 15;
            this.tbTimeStart.SpinIncrement = dateTimeIncrement1;
            this.tbTimeStart.TabIndex = 1005;
            this.tbTimeStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbTimeStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // tbNextkontakt
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.tbNextkontakt.Appearance = appearance17;
            this.tbNextkontakt.BackColor = System.Drawing.Color.White;
            this.tbNextkontakt.Location = new System.Drawing.Point(311, 465);
            this.tbNextkontakt.Name = "tbNextkontakt";
            this.tbNextkontakt.ReadOnly = true;
            this.tbNextkontakt.Size = new System.Drawing.Size(95, 21);
            this.tbNextkontakt.TabIndex = 1003;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(222, 469);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 13);
            this.label19.TabIndex = 1004;
            this.label19.Text = "Næste kontakt";
            // 
            // cbSetNextFollowup
            // 
            appearance18.TextVAlignAsString = "Bottom";
            this.cbSetNextFollowup.Appearance = appearance18;
            this.cbSetNextFollowup.AutoSize = true;
            this.cbSetNextFollowup.Location = new System.Drawing.Point(225, 439);
            this.cbSetNextFollowup.Name = "cbSetNextFollowup";
            this.cbSetNextFollowup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSetNextFollowup.Size = new System.Drawing.Size(149, 17);
            this.cbSetNextFollowup.TabIndex = 614;
            this.cbSetNextFollowup.TabStop = false;
            this.cbSetNextFollowup.Text = "Set næste Næste kontakt";
            this.cbSetNextFollowup.CheckedChanged += new System.EventHandler(this.cbSetNextFollowup_CheckedChanged);
            // 
            // cbDocYesNo
            // 
            appearance19.TextVAlignAsString = "Bottom";
            this.cbDocYesNo.Appearance = appearance19;
            this.cbDocYesNo.AutoSize = true;
            this.cbDocYesNo.Enabled = false;
            this.cbDocYesNo.Location = new System.Drawing.Point(86, 53);
            this.cbDocYesNo.Name = "cbDocYesNo";
            this.cbDocYesNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbDocYesNo.Size = new System.Drawing.Size(104, 17);
            this.cbDocYesNo.TabIndex = 613;
            this.cbDocYesNo.TabStop = false;
            this.cbDocYesNo.Text = "Opret Dokument";
            // 
            // cbActionType
            // 
            this.cbActionType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbActionType.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.cbActionType.Location = new System.Drawing.Point(86, 27);
            this.cbActionType.Name = "cbActionType";
            this.cbActionType.Size = new System.Drawing.Size(236, 21);
            this.cbActionType.TabIndex = 1;
            this.cbActionType.AfterCloseUp += new System.EventHandler(this.cbActionType_AfterCloseUp);
            // 
            // buCancel
            // 
            appearance20.Image = resources.GetObject("appearance2.Image");
            appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buCancel.Appearance = appearance20;
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(389, 513);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 5;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance21.Image = resources.GetObject("appearance1.Image");
            appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buOk.Appearance = appearance21;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buOk.Enabled = false;
            this.buOk.Location = new System.Drawing.Point(274, 513);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 4;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // tbModifiedDate
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Center";
            this.tbModifiedDate.Appearance = appearance22;
            this.tbModifiedDate.BackColor = System.Drawing.Color.White;
            this.tbModifiedDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbModifiedDate.Enabled = false;
            this.tbModifiedDate.Location = new System.Drawing.Point(225, 396);
            this.tbModifiedDate.Name = "tbModifiedDate";
            this.tbModifiedDate.ReadOnly = true;
            this.tbModifiedDate.Size = new System.Drawing.Size(95, 21);
            this.tbModifiedDate.TabIndex = 612;
            this.tbModifiedDate.TabStop = false;
            // 
            // cbModifiedBy
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Black;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            appearance23.TextHAlignAsString = "Center";
            this.cbModifiedBy.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbModifiedBy.DisplayLayout.Appearance = appearance24;
            this.cbModifiedBy.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbModifiedBy.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cbModifiedBy.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbModifiedBy.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cbModifiedBy.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbModifiedBy.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cbModifiedBy.DisplayLayout.MaxColScrollRegions = 1;
            this.cbModifiedBy.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbModifiedBy.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbModifiedBy.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.cbModifiedBy.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbModifiedBy.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.cbModifiedBy.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbModifiedBy.DisplayLayout.Override.CellAppearance = appearance31;
            this.cbModifiedBy.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbModifiedBy.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cbModifiedBy.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.cbModifiedBy.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cbModifiedBy.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbModifiedBy.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.cbModifiedBy.DisplayLayout.Override.RowAppearance = appearance34;
            this.cbModifiedBy.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbModifiedBy.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.cbModifiedBy.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbModifiedBy.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbModifiedBy.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbModifiedBy.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbModifiedBy.Enabled = false;
            this.cbModifiedBy.Location = new System.Drawing.Point(86, 396);
            this.cbModifiedBy.Name = "cbModifiedBy";
            this.cbModifiedBy.ReadOnly = true;
            this.cbModifiedBy.Size = new System.Drawing.Size(133, 22);
            this.cbModifiedBy.TabIndex = 611;
            this.cbModifiedBy.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 610;
            this.label1.Text = "Ændret";
            // 
            // tbCreatedDate
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.Black;
            appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            appearance36.TextHAlignAsString = "Center";
            this.tbCreatedDate.Appearance = appearance36;
            this.tbCreatedDate.BackColor = System.Drawing.Color.White;
            this.tbCreatedDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tbCreatedDate.Enabled = false;
            this.tbCreatedDate.Location = new System.Drawing.Point(225, 368);
            this.tbCreatedDate.Name = "tbCreatedDate";
            this.tbCreatedDate.ReadOnly = true;
            this.tbCreatedDate.Size = new System.Drawing.Size(95, 21);
            this.tbCreatedDate.TabIndex = 609;
            this.tbCreatedDate.TabStop = false;
            // 
            // cbCreatedBy
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.ForeColor = System.Drawing.Color.Black;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            appearance37.TextHAlignAsString = "Center";
            this.cbCreatedBy.Appearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbCreatedBy.DisplayLayout.Appearance = appearance38;
            this.cbCreatedBy.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbCreatedBy.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCreatedBy.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.cbCreatedBy.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbCreatedBy.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.cbCreatedBy.DisplayLayout.MaxColScrollRegions = 1;
            this.cbCreatedBy.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCreatedBy.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbCreatedBy.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.cbCreatedBy.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbCreatedBy.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbCreatedBy.DisplayLayout.Override.CellAppearance = appearance45;
            this.cbCreatedBy.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbCreatedBy.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.cbCreatedBy.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.cbCreatedBy.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.cbCreatedBy.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbCreatedBy.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.cbCreatedBy.DisplayLayout.Override.RowAppearance = appearance48;
            this.cbCreatedBy.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbCreatedBy.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.cbCreatedBy.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbCreatedBy.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbCreatedBy.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbCreatedBy.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbCreatedBy.Enabled = false;
            this.cbCreatedBy.Location = new System.Drawing.Point(86, 368);
            this.cbCreatedBy.Name = "cbCreatedBy";
            this.cbCreatedBy.ReadOnly = true;
            this.cbCreatedBy.Size = new System.Drawing.Size(133, 22);
            this.cbCreatedBy.TabIndex = 608;
            this.cbCreatedBy.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 372);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 607;
            this.label8.Text = "Oprettet";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 606;
            this.label9.Text = "Handlingstype";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 600;
            this.label2.Text = "Note:";
            // 
            // tbTekst
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.BackColorDisabled = System.Drawing.Color.Silver;
            this.tbTekst.Appearance = appearance50;
            this.tbTekst.BackColor = System.Drawing.Color.White;
            this.tbTekst.Enabled = false;
            this.tbTekst.Location = new System.Drawing.Point(9, 76);
            this.tbTekst.Name = "tbTekst";
            this.tbTekst.Size = new System.Drawing.Size(313, 21);
            this.tbTekst.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 599;
            this.label21.Text = "Tekst:";
            // 
            // tbBeskrivelse
            // 
            this.tbBeskrivelse.AcceptsReturn = true;
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.BackColorDisabled = System.Drawing.Color.Silver;
            this.tbBeskrivelse.Appearance = appearance51;
            this.tbBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbBeskrivelse.Enabled = false;
            this.tbBeskrivelse.Location = new System.Drawing.Point(9, 116);
            this.tbBeskrivelse.Multiline = true;
            this.tbBeskrivelse.Name = "tbBeskrivelse";
            this.tbBeskrivelse.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBeskrivelse.ShowOverflowIndicator = true;
            this.tbBeskrivelse.Size = new System.Drawing.Size(313, 246);
            this.tbBeskrivelse.TabIndex = 2;
            // 
            // _CRMActionNew_UltraFormManager_Dock_Area_Left
            // 
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.Name = "_CRMActionNew_UltraFormManager_Dock_Area_Left";
            this._CRMActionNew_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 569);
            // 
            // _CRMActionNew_UltraFormManager_Dock_Area_Right
            // 
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(781, 32);
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.Name = "_CRMActionNew_UltraFormManager_Dock_Area_Right";
            this._CRMActionNew_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 569);
            // 
            // _CRMActionNew_UltraFormManager_Dock_Area_Top
            // 
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.Name = "_CRMActionNew_UltraFormManager_Dock_Area_Top";
            this._CRMActionNew_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(789, 32);
            // 
            // _CRMActionNew_UltraFormManager_Dock_Area_Bottom
            // 
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 601);
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.Name = "_CRMActionNew_UltraFormManager_Dock_Area_Bottom";
            this._CRMActionNew_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(789, 8);
            // 
            // CRMActionNew
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(789, 609);
            this.Controls.Add(this.CRMActionNew_Fill_Panel);
            this.Controls.Add(this._CRMActionNew_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._CRMActionNew_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._CRMActionNew_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._CRMActionNew_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CRMActionNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ny handling";
            this.Load += new System.EventHandler(this.CRMActionNew_Load);
            this.Shown += new System.EventHandler(this.CRMActionNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMActionNew_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.CRMActionNew_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMActionNew_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAction)).EndInit();
            this.gbAction.ResumeLayout(false);
            this.gbAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_adresse)).EndInit();
            this.gb_adresse.ResumeLayout(false);
            this.gb_adresse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_adress_att)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAddresseTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eHjemmeside)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTelefon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eAdresse2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eBynavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ePostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextkontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSetNextFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDocYesNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbModifiedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbModifiedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTekst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel CRMActionNew_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CRMActionNew_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CRMActionNew_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CRMActionNew_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _CRMActionNew_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox gbAction;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbTekst;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbModifiedDate;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbModifiedBy;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbCreatedDate;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbCreatedBy;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbActionType;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDocYesNo;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSetNextFollowup;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbTimeStart;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbNextkontakt;
        private System.Windows.Forms.Label label19;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_adress_att;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_adress_name;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_job_title_id;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMobil;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbAddresseTypes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTitle;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eLand;
        private System.Windows.Forms.Label label46;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.Misc.UltraGroupBox gb_adresse;
    }
}
