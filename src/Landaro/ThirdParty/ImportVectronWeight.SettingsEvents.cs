/*
 * Event handlers for a Windows Forms screen that keeps a list of weight settings, each with its
 * own ledger accounts and gift-card groups, plus a general journal and import folder shared by all
 * of them. CurrentWeightId ties the pieces together: selecting a weight sets it and then loads
 * that weight's values into the controls, and each control's change handler writes its value back
 * into the weight it points at. The journal button copies the prepared line items into KasseKladde
 * entities and saves them in batches while a wait form shows progress. The _internalUpdate flag
 * stops the name handler from renaming the selected combo item while code, not the user, sets the
 * name box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.DAL.CommonQueries;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.ImportDef.MessageWeight;
using Landaro.ImportDef.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;

using ConvertDataType = Landaro.Utilities.ConvertDataType;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.ThirdParty
{
    public partial class ImportVectronWeight : Form
    {
        private void BtnAddGeneralJournal_Click(object sender, EventArgs e)
        {
            // Runs before the loop below, which reads Insert_Items.
            BuildLineList(false);

            // Everything below runs inside a db_conn scope that is disposed when the block exits,
            // whether it finishes normally or through the catch.
            using (new db_conn())
            {

                try
                {
                    decimal Sum = 0;

                    // This read comes before the journal check, so it needs an active row in the
                    // journal combo; if it throws, the error goes to the catch below.
                    string kkName = CbGeneralJournal.ActiveRow.Cells["NummerSerieName"].Value.ToString();

                    // GeneralJournal is written by CbGeneralJournal_ValueChanged. When no positive
                    // journal id is stored, the else branch shows a message and nothing is saved.
                    if (VectronWeightImport.GeneralJournal > 0)
                    {

                        // The context is replaced after every batch save, so each batch is saved
                        // from a fresh context.
                        LandaroFinanceEntities EntityContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ Opretter kladdeposter ]..");


                        int counter = 0;
                        int _BilagsNr = 0;

                        foreach (var InsertLine in this.Insert_Items)
                        {
                            counter++;
                            // Updates the wait form with the current line number against the total
                            // number of items.
                            wait_form.set_counter(counter, this.Insert_Items.Count, ref this._runWaitForm, "Opretter kladdelinje: ");

                            Sum += InsertLine.Belob;
                            
                            // Each prepared line is copied field by field into a new entity and
                            // added to the current context. Nothing is written to the database
                            // until the next save.
                            var KK = new Utilities.EF.KasseKladde();
                            KK.Dato = InsertLine.Dato;
                            KK.DType = InsertLine.DType;
                            KK.DKontoNr = InsertLine.DKontoNr;
                            KK.Tekst = InsertLine.Tekst;
                            KK.MomsKode = InsertLine.MomsKode;
                            KK.MType = InsertLine.MType;
                            KK.Belob = InsertLine.Belob;
                            KK.Mkonto = InsertLine.Mkonto;
                            KK.Dim = InsertLine.Dim;
                            KK.BilagsNr = InsertLine.BilagsNr;
                            KK.KladdeId = InsertLine.KladdeId;
                            KK.Company = InsertLine.Company;
                            KK.Kurs = InsertLine.Kurs;
                            KK.Valuta = InsertLine.Valuta;
                            KK.Moms = InsertLine.Moms;
                            KK.Netto = InsertLine.Netto;
                            KK.post_type = InsertLine.post_type;
                            KK.due_date = InsertLine.due_date;
                            KK.BelobRV = InsertLine.BelobRV;
                            KK.NettoRV = InsertLine.NettoRV;
                            KK.line_no = InsertLine.line_no;
                            KK.tax_code = InsertLine.tax_code;
                            KK.unique_guid_line = InsertLine.unique_guid_line;
                            EntityContext.KasseKladde.Add(KK);

                            if (counter % 500 == 0)
                            {
                                _runWaitForm.BringToFront();
                                _runWaitForm.SetLoaderText("Gemmer linjer...");

                                EF_Save.LandaroFinanceContext(EntityContext);
                                EntityContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                            }

                            _BilagsNr = InsertLine.BilagsNr;
                        }

                        // Final save for the lines left over since the last batch. When the count
                        // is zero or an exact multiple of 500, the context holds no pending
                        // additions at this point.
                        EF_Save.LandaroFinanceContext(EntityContext);

                        // The expression TimeSpan.FromMilliseconds(200).TotalMilliseconds cast to
                        // int gives 200, so both this call and the close use a 200 ms value.
                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]", (int)TimeSpan.FromMilliseconds(200).TotalMilliseconds);
                        _runWaitForm.CloseWaitForm((int)TimeSpan.FromMilliseconds(200).TotalMilliseconds);
                        _runWaitForm.Dispose();

                        // Disabling the button and clearing the grid keeps the same lines from
                        // being posted a second time from this screen.
                        BtnAddGeneralJournal.Enabled = false;
                        GridFileList.DataSource = null;

                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kladdeposter oprettet", "Kladdeposter er oprettet!", "Kassekladde Import", "KKImport " + DateTime.Now.Date.ToString(), new Size(300, 200));
                    }
                    else
                        LandaroMessageBox.Show("Valg af kladde mangler!\neller\nmodkonto findes ikke", "www.vendor.example", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // The wait form is created only inside the journal branch, so it may still be
                    // null when the exception is thrown.
                    if (_runWaitForm != null)
                        _runWaitForm.Dispose();
                    Log_files.DebugErrorDialoge("", ex);
                }
            }
        }

        private void TbxImportFolder_ValueChanged(object sender, EventArgs e)
        {
            // The import folder is one shared setting, not stored per weight.
            VectronWeightImport.ImportFolder = TbxImportFolder.Text;
        }
        private void CbGeneralJournal_ValueChanged(object sender, EventArgs e)
        {
            // Both the local id and the shared GeneralJournal come from the same conversion of the
            // combo value. kk_settings is rebuilt for that id on every change.
            int KladdeID = ConvertDataType.SafeConvertInt(CbGeneralJournal.Value);
            VectronWeightImport.GeneralJournal = ConvertDataType.SafeConvertInt(CbGeneralJournal.Value);
            kk_settings = new LedgerJournal_Header(KladdeID);
        }
        private void TbxName_TextChanged(object sender, EventArgs e)
        {
            // Returns early while code sets TbxName. Without this, BtnAddWeight setting the name
            // box would rename the combo item that is still selected, which belongs to the
            // previous weight.
            if (_internalUpdate) return;
            var selectedItem = CbCashRegister.SelectedItem;
            if (selectedItem == null) return;
            // Find den aktuelle vægt med det valgte id
            var settings = GetVectronWeightSettings();
            // Settings is null when CurrentWeightId matches no weight, for example before any
            // weight has been selected.
            if (settings == null) return;
            // Opdater navn i både vægten og combobox

            string newName = TbxName.Text;

            // A blank or whitespace-only name is ignored, so clearing the box keeps the last
            // non-blank name on both the item and the weight.
            if (string.IsNullOrWhiteSpace(newName))
                return;

            // The flag stays set while the item text changes, so any event that change raises
            // cannot re-enter this handler.
            _internalUpdate = true;
            selectedItem.DisplayText = newName;
            settings.VectronWeightName = TbxName.Text;
            _internalUpdate = false;
        }
        private void CbRevenue_TextChanged(object sender, EventArgs e)
        {
            // This handler and the ones after it share one pattern: they write into the weight
            // that CurrentWeightId points at. They also fire while CbCashRegister_ValueChanged or
            // BtnAddWeight_Click fills the controls, which is why CurrentWeightId must be set
            // before the controls are loaded.
            var settings = GetVectronWeightSettings();
            if (settings != null)
            settings.RevenueAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbRevenue.Value);
        }
        private void CbCash_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.CashAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbCash.Value);
        }
        private void CbCreditCard_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.CreditCardAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbCreditCard.Value);
        }
        private void CbDankort_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.DankortAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbDankort.Value);
        }
        private void CbVisa_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.VisaAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbVisa.Value);
        }
        private void CbMasterCard_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.MasterCardAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbMasterCard.Value);
        }
        private void CbMobilPay_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.MobilPayAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbMobilPay.Value);
        }
        private void CbGiftCardSaleAccount_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.GiftCardSaleAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbGiftCardSaleAccount.Value);
        }
        private void CbGiftCardSaleGroup_ValueChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.GiftCardSaleGroup = Utilities.ConvertDataType.SafeConvertInt(this.CbGiftCardSaleGroup.Value);
        }
        private void CbGiftCardRedeemAccount_TextChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.GiftCardRedeemAccount = Utilities.ConvertDataType.SafeConvertInt(this.CbGiftCardRedeemAccount.Value);
        }
        private void CbGiftCardRedeemGroup_ValueChanged(object sender, EventArgs e)
        {
            var settings = GetVectronWeightSettings();
            if (settings != null)
                settings.GiftCardRedeemGroup = Utilities.ConvertDataType.SafeConvertInt(this.CbGiftCardRedeemGroup.Value);
        }
        private void CbOffsetAcount_TextChanged(object sender, EventArgs e)
        {
            // Resets the offset account combo to an empty value on every text change.
            CbOffsetAcount.Value = "";
        }
        private void CbCashRegister_ValueChanged(object sender, EventArgs e)
        {
            var selectedItem = CbCashRegister.SelectedItem;
            if (selectedItem == null) return;

            // Items carry the weight's Id string as DataValue, as built in BtnAddWeight_Click. A
            // non-string DataValue would make this cast throw.
            string selectedName = (string)selectedItem.DataValue;
            var weight = VectronWeightImport.VectronWeightList.FirstOrDefault(w => w.Id == selectedName);

            // If no weight has that Id, the method returns and the current weight and controls
            // stay as they were.
            if (weight == null) return;
            // Set before any control is loaded, so the change handlers fired below write each
            // loaded value back into this same weight and not into the one selected before.
            CurrentWeightId = weight.Id;

            // Load shared import settings
            CbGeneralJournal.Value = VectronWeightImport.GeneralJournal;
            // Setting the journal combo can raise CbGeneralJournal_ValueChanged, which rebuilds
            // kk_settings.
            TbxImportFolder.Text = VectronWeightImport.ImportFolder;

            // Load files into list view if folder exists
            if (!string.IsNullOrEmpty(VectronWeightImport.ImportFolder))
                LoadCsvFilesToListView(VectronWeightImport.ImportFolder);


            // This is set without _internalUpdate. The name handler then writes the same name back
            // to the item and the weight that were just selected.
            TbxName.Text = weight.VectronWeightName;
            CbRevenue.Value = weight.RevenueAccount;
            CbCash.Value = weight.CashAccount;
            CbCreditCard.Value = weight.CreditCardAccount;
            CbDankort.Value = weight.DankortAccount;
            CbVisa.Value = weight.VisaAccount;
            CbMasterCard.Value = weight.MasterCardAccount;
            CbMobilPay.Value = weight.MobilPayAccount;
            CbGiftCardSaleAccount.Value = weight.GiftCardSaleAccount;
            CbGiftCardSaleGroup.Value = weight.GiftCardSaleGroup;
            CbGiftCardRedeemAccount.Value = weight.GiftCardRedeemAccount;
            CbGiftCardRedeemGroup.Value = weight.GiftCardRedeemGroup;
        }
        /// <summary>
        /// Finds the weight by matching its Id string against CurrentWeightId, searching the list
        /// linearly. It returns null when nothing matches.
        /// </summary>
        private VectronWeightSettings GetVectronWeightSettings()
        {
            // Find den aktuelle vægt med det valgte id
            var weight = VectronWeightImport.VectronWeightList.FirstOrDefault(w => w.Id == CurrentWeightId);
            return weight;
        }
        private void BtnAddWeight_Click(object sender, EventArgs e)
        {
            // Every new weight starts with the same fixed name.
            string newName = "Ny vægt";

            if (string.IsNullOrWhiteSpace(newName))
            {
                MessageBox.Show("Navn på kassen skal udfyldes.");
                return;
            }

            // Tjek om navn allerede findes
            if (VectronWeightImport.VectronWeightList.Any(x => x.VectronWeightName.Equals(newName, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("Der findes allerede en kasse med dette navn.");
                return;
            }

            // Opret ny vægt
            var newWeight = new VectronWeightSettings
            {
                Id = Guid.NewGuid().ToString(),
                VectronWeightName = newName,
                RevenueAccount = 0,
                CashAccount = 0,
                CreditCardAccount = 0,
                DankortAccount = 0,
                VisaAccount = 0,
                MasterCardAccount = 0,
                MobilPayAccount = 0,
                GiftCardSaleAccount = 0,
                GiftCardSaleGroup = 0,
                GiftCardRedeemAccount = 0,
                GiftCardRedeemGroup = 0
            };

            // The Id is a fresh GUID string, so weights stay distinct even if two end up with the
            // same name after renaming.
            VectronWeightImport.VectronWeightList.Add(newWeight);

            // Opdater visningen i GUI
            CurrentWeightId = newWeight.Id;
            // The flag makes TbxName_TextChanged return early. At this point the combo still has
            // the previous weight's item selected, and this stops that item from being renamed.
            _internalUpdate = true;
            TbxName.Text = newWeight.VectronWeightName;
            _internalUpdate = false;
            // CurrentWeightId already points at the new weight, so the change handlers write to
            // the new weight while the controls are being reset to 0.
            CbRevenue.Value = newWeight.RevenueAccount;
            CbCash.Value = newWeight.CashAccount;
            CbCreditCard.Value = newWeight.CreditCardAccount;
            CbDankort.Value = newWeight.DankortAccount;
            CbVisa.Value = newWeight.VisaAccount;
            CbMasterCard.Value = newWeight.MasterCardAccount;
            CbMobilPay.Value = newWeight.MobilPayAccount;
            CbGiftCardSaleAccount.Value = newWeight.GiftCardSaleAccount;
            CbGiftCardSaleGroup.Value = newWeight.GiftCardSaleGroup;
            CbGiftCardRedeemAccount.Value = newWeight.GiftCardRedeemAccount;
            CbGiftCardRedeemGroup.Value = newWeight.GiftCardRedeemGroup;

            // 🔹 Tilføj den nye vægt som mulighed i comboboxen
            var vlItem = new Infragistics.Win.ValueListItem
            {
                DataValue = newWeight.Id,
                DisplayText = newWeight.VectronWeightName
            };

            // The new item is added to the combo before it is selected, so the selection below can
            // find it.
            CbCashRegister.Items.Add(vlItem);

            // 🔹 Vælg den nyoprettede vægt
            CbCashRegister.SelectedItem = vlItem;

            // Set again after the selection, so CurrentWeightId points at the new weight whatever
            // the selection handler did.
            CurrentWeightId = newWeight.Id;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose() and not
            // from a finalizer, then lets the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
