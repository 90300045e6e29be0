namespace Landaro.ThirdParty
{
    partial class ImportVectronWeight
    {
        /// <summary>
        /// The screen's controls: the settings of the cash registers on the left (folder, journal,
        /// accounts, gift cards, the file list), the file or journal lines in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImportVectronWeight_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlLeft = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxImportFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbCashRegister = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbGeneralJournal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbRevenue = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbCash = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbCreditCard = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbDankort = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbVisa = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbMasterCard = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbMobilPay = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbOffsetAcount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbGiftCardSaleAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbGiftCardRedeemAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbGiftCardSaleGroup = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.CbGiftCardRedeemGroup = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnLocateFolder = new Infragistics.Win.Misc.UltraButton();
            this.BtnShowFiles = new Infragistics.Win.Misc.UltraButton();
            this.BtnUpdateFiles = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.BtnAddWeight = new Infragistics.Win.Misc.UltraButton();
            this.BtnShowGeneralJournal = new Infragistics.Win.Misc.UltraButton();
            this.BtnAddGeneralJournal = new Infragistics.Win.Misc.UltraButton();
            this.LVFiles = new System.Windows.Forms.ListView();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SuspendLayout();
            // 
            // ultraGroupBox1: the cash register, the import folder and the general journal
            // 
            System.Windows.Forms.Control[] setup = { this.label11, this.CbCashRegister, this.label12, this.TbxName, this.ultraLabel1, this.TbxImportFolder, this.BtnLocateFolder,
                this.label4, this.CbGeneralJournal, this.BtnAddWeight, this.BtnSaveSettings, this.pictureBox1 };
            this.label11.Text = "Kasse";
            this.label12.Text = "Navn";
            this.ultraLabel1.Text = "Importmappe";
            this.label4.Text = "Kassekladde";
            this.BtnLocateFolder.Text = "...";
            this.BtnAddWeight.Text = "Tilføj kasse";
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.ultraGroupBox1.Text = "Opsætning";
            // 
            // ultraGroupBox2: the accounts that the lines are posted to
            // 
            System.Windows.Forms.Control[] accounts = { this.label1, this.CbRevenue, this.label2, this.CbCash, this.label3, this.CbCreditCard, this.label13, this.CbDankort,
                this.label14, this.CbVisa, this.label9, this.CbMasterCard, this.label5, this.CbMobilPay, this.label6, this.CbOffsetAcount, this.pictureBox4 };
            this.label1.Text = "Omsætning";
            this.label2.Text = "Kontant";
            this.label3.Text = "Kreditkort";
            this.label13.Text = "Dankort";
            this.label14.Text = "Visa";
            this.label9.Text = "MasterCard";
            this.label5.Text = "MobilePay";
            this.label6.Text = "Modkonto";
            this.ultraGroupBox2.Text = "Konti";
            // 
            // ultraGroupBox3: gift cards
            // 
            System.Windows.Forms.Control[] giftcards = { this.label7, this.CbGiftCardSaleAccount, this.CbGiftCardSaleGroup, this.label8, this.CbGiftCardRedeemAccount, this.CbGiftCardRedeemGroup, this.label10 };
            this.label7.Text = "Salg af gavekort";
            this.label8.Text = "Indløsning af gavekort";
            this.label10.Text = "Varegruppe";
            this.ultraGroupBox3.Text = "Gavekort";
            foreach (var box in new[] { new { Box = this.ultraGroupBox1, Controls = setup }, new { Box = this.ultraGroupBox2, Controls = accounts }, new { Box = this.ultraGroupBox3, Controls = giftcards } })
            {
                for (int i = 0; i < box.Controls.Length; i++)
                {
                    box.Controls[i].Location = new System.Drawing.Point(8 + (i % 2) * 140, 20 + (i / 2) * 26);
                    box.Controls[i].Size = new System.Drawing.Size(130, 22);
                    box.Box.Controls.Add(box.Controls[i]);
                }
                box.Box.Dock = System.Windows.Forms.DockStyle.Top;
                box.Box.Height = 30 + ((box.Controls.Length + 1) / 2) * 26;
            }
            // 
            // ultraPanel1 / ultraPanel4: the file buttons and the journal buttons
            // 
            this.BtnShowFiles.Text = "Vis filer";
            this.BtnUpdateFiles.Text = "Indlæs filer";
            this.BtnShowGeneralJournal.Text = "Vis kladde";
            this.BtnAddGeneralJournal.Text = "Opret kladdeposter";
            this.BtnShowFiles.Dock = this.BtnUpdateFiles.Dock = this.BtnShowGeneralJournal.Dock = this.BtnAddGeneralJournal.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.BtnUpdateFiles, this.BtnShowFiles });
            this.ultraPanel4.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox9, this.BtnAddGeneralJournal, this.BtnShowGeneralJournal });
            this.ultraPanel1.Dock = this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Height = this.ultraPanel4.Height = 30;
            // 
            // LVFiles: the files of the import folder
            // 
            this.LVFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // PnlLeft
            // 
            this.PnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlLeft.Width = 300;
            this.PnlLeft.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] { this.LVFiles, this.ultraPanel4, this.ultraPanel1, this.ultraGroupBox3, this.ultraGroupBox2, this.ultraGroupBox1 });
            // 
            // ImportVectronWeight_Fill_Panel
            // 
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportVectronWeight_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportVectronWeight_Fill_Panel.ClientArea.Controls.Add(this.GridFileList);
            // 
            // events
            // 
            this.GridFileList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);
            this.CbGeneralJournal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbGeneralJournal_InitializeLayout);
            this.CbGeneralJournal.ValueChanged += new System.EventHandler(this.CbGeneralJournal_ValueChanged);
            foreach (Infragistics.Win.UltraWinGrid.UltraCombo account in new[] { this.CbRevenue, this.CbCash, this.CbCreditCard, this.CbDankort, this.CbVisa, this.CbMasterCard, this.CbMobilPay, this.CbOffsetAcount, this.CbGiftCardSaleAccount, this.CbGiftCardRedeemAccount })
            {
                account.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAcounts_InitializeLayout);
                account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAcounts_KeyDown);
            }
            this.CbRevenue.TextChanged += new System.EventHandler(this.CbRevenue_TextChanged);
            this.CbCash.TextChanged += new System.EventHandler(this.CbCash_TextChanged);
            this.CbCreditCard.TextChanged += new System.EventHandler(this.CbCreditCard_TextChanged);
            this.CbDankort.TextChanged += new System.EventHandler(this.CbDankort_TextChanged);
            this.CbVisa.TextChanged += new System.EventHandler(this.CbVisa_TextChanged);
            this.CbMasterCard.TextChanged += new System.EventHandler(this.CbMasterCard_TextChanged);
            this.CbMobilPay.TextChanged += new System.EventHandler(this.CbMobilPay_TextChanged);
            this.CbOffsetAcount.TextChanged += new System.EventHandler(this.CbOffsetAcount_TextChanged);
            this.CbGiftCardSaleAccount.TextChanged += new System.EventHandler(this.CbGiftCardSaleAccount_TextChanged);
            this.CbGiftCardRedeemAccount.TextChanged += new System.EventHandler(this.CbGiftCardRedeemAccount_TextChanged);
            this.CbGiftCardSaleGroup.ValueChanged += new System.EventHandler(this.CbGiftCardSaleGroup_ValueChanged);
            this.CbGiftCardRedeemGroup.ValueChanged += new System.EventHandler(this.CbGiftCardRedeemGroup_ValueChanged);
            this.CbCashRegister.ValueChanged += new System.EventHandler(this.CbCashRegister_ValueChanged);
            this.TbxName.TextChanged += new System.EventHandler(this.TbxName_TextChanged);
            this.TbxImportFolder.ValueChanged += new System.EventHandler(this.TbxImportFolder_ValueChanged);
            this.BtnLocateFolder.Click += new System.EventHandler(this.BtnLocateFolder_Click);
            this.BtnShowFiles.Click += new System.EventHandler(this.BtnShowFiles_Click);
            this.BtnUpdateFiles.Click += new System.EventHandler(this.BtnUpdateFiles_Click);
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            this.BtnAddWeight.Click += new System.EventHandler(this.BtnAddWeight_Click);
            this.BtnShowGeneralJournal.Click += new System.EventHandler(this.BtnShowGeneralJournal_Click);
            this.BtnAddGeneralJournal.Click += new System.EventHandler(this.BtnAddGeneralJournal_Click);
            // 
            // ImportVectronWeight
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.ImportVectronWeight_Fill_Panel);
            this.Controls.Add(this.PnlLeft);
            this.Name = "ImportVectronWeight";
            this.Text = "Import Vectron kasse";
            this.Load += new System.EventHandler(this.ImportVectronWeight_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportVectronWeight_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
