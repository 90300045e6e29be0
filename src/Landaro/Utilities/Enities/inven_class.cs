/*
 * Groups data types under inven_class with no logic of their own. VARGRP is a row holding a group
 * number, a name, a note, several account numbers as strings and a nullable Avance. inven_serie_no
 * is a row tracking an item's batch_no and serie_number against purchase, sale and mps quantities,
 * ids and dates.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public partial class inven_class
    {
        /// <summary>
        /// Derives from inven_serie_no and adds no members, so it holds exactly the base properties
        /// and can stand wherever an inven_serie_no is expected. It can be declared ahead of its
        /// base because declaration order of types doesn't matter in C#.
        /// </summary>
        public class inven_serie_no_Enities : inven_serie_no { }
        public class VARGRP
        {
            public int Company { get; set; }
            public int GruppeNr { get; set; }
            public string Navn { get; set; }
            public string Bemærkning { get; set; }
            public string VareForbrugFinansNr { get; set; }
            public string LagerFinansNrAfgang { get; set; }
            public string LagerFinansNrTilgang { get; set; }
            public string VareSalgFinansNr { get; set; }
            public string VareKobFinansNr { get; set; }
            public string LagRegFinansNrAfgang { get; set; }
            public string LagRegFinansNrTilgang { get; set; }
            public Nullable<decimal> Avance { get; set; }
        }
        public class inven_serie_no
        {
            public int id { get; set; }
            public Nullable<int> Company { get; set; }
            public Nullable<short> line_module { get; set; }
            public Nullable<short> line_type { get; set; }
            public string item_no { get; set; }
            public string batch_no { get; set; }
            public string serie_number { get; set; }
            public Nullable<int> purch_no { get; set; }
            public Nullable<int> purch_id { get; set; }
            public Nullable<System.DateTime> purch_date { get; set; }
            public string creditor_no { get; set; }
            public Nullable<decimal> purch_quantity { get; set; }
            /// <summary>
            /// rest_quantity is stored alongside purch_quantity, sales_quantity and mps_quantity,
            /// but nothing here keeps it in step with them.
            /// </summary>
            public Nullable<decimal> rest_quantity { get; set; }
            public Nullable<int> invoice_no { get; set; }
            public Nullable<int> invoice_id { get; set; }
            public Nullable<System.DateTime> invoice_date { get; set; }
            public string debitor_no { get; set; }
            public Nullable<int> sales_id { get; set; }
            public Nullable<decimal> sales_quantity { get; set; }
            public Nullable<long> trans_akt { get; set; }
            public Nullable<int> mps_no { get; set; }
            public Nullable<int> mps_id { get; set; }
            public Nullable<DateTime> mps_date { get; set; }
            public Nullable<decimal> mps_quantity { get; set; }
            public Nullable<DateTime> in_stock_date { get; set; }
            public Nullable<int> c_by { get; set; }
            public Nullable<int> m_by { get; set; }
        }
    }
}
