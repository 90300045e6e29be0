using System.Windows.Forms;
using Landaro.Shared_forms;
using Landaro.Utilities;
using NorraRix;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        /// <summary>
        /// Routes a finance menu click to its window. SubMenuGroup picks the block (0 to 4) and
        /// ItemKey the entry inside it; an unknown group or key does nothing. Each window opens as
        /// an MDI child at the top-left corner with the menu text as its title.
        /// </summary>
        private void FinanceMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            Form form = null;
            switch (SubMenuGroup)
            {
                case 0: // Dagligt
                    switch (ItemKey)
                    {
                        case "Kassekladder": form = new SelectJournalEntry(); break;
                        case "Kreditor betalinger": form = new Landaro.Bank.CreditorPayments(); break;
                        case "Udvidet opgave søgning finansposter": form = new LandaroSearchMoreFinPost(); break;
                    }
                    break;
                case 1: // Kartotek
                    switch (ItemKey)
                    {
                        case "Kontoplan": form = new ChartOfAccounts(); break;
                    }
                    break;
                case 2: // Udskrifter
                    switch (ItemKey)
                    {
                        case "Udskriv konto specifikationer": form = new Landaro.Reports.UdskrivFinSpec(true); break;
                    }
                    break;
                case 3: // Periodisk
                    switch (ItemKey)
                    {
                        case "Finans afslut regnskabsår (Dan Primoposter)": form = new FinansCloseYear(); break;
                        case "VatDeclarationApi": form = new VatDeclarationApi(); break;
                        case "Bankafstemning": form = new BankReconciliation(); break;
                        case "Kassekladde Import": form = new Landaro.ImportDef.Forms.ImportLedger(); break;
                        case "SAFT": form = new Landaro.Shared_forms.Finance.SAFTForm(); break;
                    }
                    break;
                case 4: // Tilpasning
                    switch (ItemKey)
                    {
                        case "Finansperioder": form = new finance_period(); break;
                        case "Finans Perioder (Opret regnskabsår)": form = new FinansCreateYear(); break;
                        case "Finans Fastekonti opsætning": form = new FinansFasteKonti(); break;
                        case "Momskonti": form = new Momskonti(); break;
                        case "FinansTaxOther": form = new FinansTaxOther(); break;
                        case "finance_groups": form = new FormFinanceGroups(); break;
                        case "LandaroBankDef": form = new LandaroBankDef((int)ImportDefType.BankReconciliation); break;
                    }
                    break;
            }
            if (form != null) Landaro.Functions.JumpToForm.ShowInMain(form, ItemKey);
        }

        /// <summary>
        /// Routes a purchase menu click to its window, as the start-up screens open them: the
        /// purchase orders, the purchase search, the booked purchase orders (the same window in archive
        /// mode), the creditors, the creditor groups and the OIO import settings.
        /// </summary>
        private void PurchaseMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            Form form = null;
            switch (SubMenuGroup)
            {
                case 0: // Dagligt
                    switch (ItemKey)
                    {
                        case "Købsordre": form = new PurchaseOrder { OrderFormType = OrderFormType.PurchaseOrder, FormSupplierNo = "", FormPurchaseOrderNo = 0 }; break;
                        case "Søg i køb": form = new LandaroSearchInPurchase(); break;
                    }
                    break;
                case 1: // Kartotek
                    switch (ItemKey)
                    {
                        case "Bogførte købsordre": form = new PurchaseOrder { OrderFormType = OrderFormType.PurchaseOrder, FormSupplierNo = "", FormPurchaseOrderNo = 0, FormIsArchive = true }; break;
                        case "Kreditorer": form = new Kreditorkartotek(); break;
                    }
                    break;
                case 4: // Tilpasning
                    switch (ItemKey)
                    {
                        case "Kreditor Grupper": form = new KreditorGrupper(); break;
                        case "OIO Import": form = new Landaro.ThirdParty.OIO_Purchase.oio_import_setting(); break;
                    }
                    break;
            }
            if (form != null) Landaro.Functions.JumpToForm.ShowInMain(form, ItemKey);
        }
    }
}
