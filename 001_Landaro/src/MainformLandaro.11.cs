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
                    }
                    break;
                case 1: // Kartotek
                    switch (ItemKey)
                    {
                        case "Kontoplan": form = new ChartOfAccounts(); break;
                    }
                    break;
                case 3: // Periodisk
                    switch (ItemKey)
                    {
                        case "Finans afslut regnskabsår (Dan Primoposter)": form = new FinansCloseYear(); break;
                        case "VatDeclarationApi": form = new VatDeclarationApi(); break;
                        case "Bankafstemning": form = new BankReconciliation(); break;
                        case "Kassekladde Import": form = new Landaro.ImportDef.Forms.ImportLedger(); break;
                    }
                    break;
                case 4: // Tilpasning
                    switch (ItemKey)
                    {
                        case "Finansperioder": form = new finance_period(); break;
                        case "Finans Perioder (Opret regnskabsår)": form = new FinansCreateYear(); break;
                        case "Finans Fastekonti opsætning": form = new FinansFasteKonti(); break;
                    }
                    break;
            }
            if (form != null) Landaro.Functions.JumpToForm.ShowInMain(form, ItemKey);
        }

        /// <summary>
        /// Routes a purchase menu click to its window, as the start-up screens open them: the
        /// purchase orders, the booked purchase orders (the same window in archive mode) and the
        /// creditors.
        /// </summary>
        private void PurchaseMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            Form form = null;
            switch (SubMenuGroup)
            {
                case 0: // Dagligt
                    if (ItemKey == "Købsordre")
                        form = new PurchaseOrder { OrderFormType = OrderFormType.PurchaseOrder, FormSupplierNo = "", FormPurchaseOrderNo = 0 };
                    break;
                case 1: // Kartotek
                    switch (ItemKey)
                    {
                        case "Bogførte købsordre": form = new PurchaseOrder { OrderFormType = OrderFormType.PurchaseOrder, FormSupplierNo = "", FormPurchaseOrderNo = 0, FormIsArchive = true }; break;
                        case "Kreditorer": form = new Kreditorkartotek(); break;
                    }
                    break;
            }
            if (form != null) Landaro.Functions.JumpToForm.ShowInMain(form, ItemKey);
        }
    }
}
