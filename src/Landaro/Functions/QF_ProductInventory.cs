using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// The two-list product chooser for the stock report's rows (ProductEnities.product_inventory):
    /// the caller fills list_1, the user moves products to list_2, and the caller reads list_2
    /// after OK. The chooser itself (QueryForm_list_adv) lists the products as EF rows; the rows
    /// are taken back by product number.
    /// </summary>
    public class QF_ProductInventory : QueryForm_list_adv
    {
        public new List<ProductEnities.product_inventory> list_1;
        public new List<ProductEnities.product_inventory> list_2;

        public QF_ProductInventory(string _key_column, bool _flag1 = false, bool _flag2 = false)
            : base(ListContent.products, FormPurpose.Select)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.list_1 = CopyList.To<Landaro.Utilities.EF.Vare>(list_1);
            base.list_2 = CopyList.To<Landaro.Utilities.EF.Vare>(list_2);
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            List<ProductEnities.product_inventory> rows = list_1.Concat(list_2).ToList();
            list_1 = rows.Where(w => base.list_1.Any(a => a.VareNr == w.VareNr)).ToList();
            list_2 = rows.Where(w => base.list_2.Any(a => a.VareNr == w.VareNr)).ToList();
            base.OnFormClosed(e);
        }
    }
}
