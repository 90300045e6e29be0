using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using static Landaro.Utilities.InventoryDTO;
using static Landaro.Utilities.InventoryEntities;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// The lines of a module that still wait on the stock: the stages before delivery
        /// (sales and purchase) or before done (work orders), in their stored sign. With _correct
        /// the stages that hold no stock, sales offers and purchase requests, are left out.
        /// </summary>
        public static decimal SetAvailable(MainModuls _module, bool _correct, ItemInventorySum _sum)
        {
            switch (_module)
            {
                case MainModuls.Salg:
                    return _sum.SalesLinesCreated + _sum.SalesLinesOrder + (_correct ? 0.00m : _sum.SalesLinesOffer);
                case MainModuls.Køb:
                    return _sum.PurchaseLinesCreated + _sum.PurchaseLinesRequisition + (_correct ? 0.00m : _sum.PurchaseLinesRequest);
                case MainModuls.Arbejdsordre:
                    return _sum.WorkOrderLinesCreated + _sum.WorkOrderLinesPlanned + _sum.WorkOrderLinesInProgress + _sum.WorkOrderLinesAwaiting + _sum.WorkOrderLinesPostponed;
                default:
                    return 0.00m;
            }
        }

        /// <summary>
        /// Average cost price of the quantity on hand: the item's receipts (positive quantities
        /// of the given line statuses), newest first, are taken until they cover the quantity on
        /// hand. With nothing on hand all receipts count; with no receipts the price is 0.
        /// The transactions are the item's at all locations (_location_id 0); _decimals above 0
        /// rounds the price.
        /// </summary>
        public static decimal CalcAverageCostPrice(string _item_number, decimal? _inventory, int _location_id, int _decimals, List<InvenTransactionsDto> _transactions, List<int?> _line_status)
        {
            decimal on_hand = _inventory.GetValueOrDefault(0.00m);
            decimal quantity = 0.00m;
            decimal value = 0.00m;
            foreach (InvenTransactionsDto trans in _transactions
                .Where(w => w.item_number == _item_number && _line_status.Contains(w.line_status) && w.quantity.GetValueOrDefault(0.00m) > 0)
                .OrderByDescending(o => o.trans_date).ThenByDescending(o => o.id))
            {
                if (on_hand > 0 && quantity >= on_hand)
                    break;
                decimal take = on_hand > 0 ? Math.Min(trans.quantity.Value, on_hand - quantity) : trans.quantity.Value;
                quantity += take;
                value += take * trans.cost_price.GetValueOrDefault(0.00m);
            }
            if (quantity == 0)
                return 0.00m;
            return _decimals > 0 ? Math.Round(value / quantity, _decimals, MidpointRounding.AwayFromZero) : value / quantity;
        }
    }
}
