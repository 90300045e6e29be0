using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Landaro.Utilities.Enities;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Makes a copy of each production order head, property by property, so changes to the
        /// returned records do not touch the source records. A null list gives an empty list.
        /// </summary>
        public static List<mps_class.mps_table> make_mps_head_data_list_from_list(List<mps_class.mps_table> _list)
        {
            List<mps_class.mps_table> _copy = new List<mps_class.mps_table>();
            if (_list == null)
                return _copy;

            PropertyInfo[] _props = typeof(mps_class.mps_table).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToArray();
            foreach (mps_class.mps_table _head in _list)
            {
                if (_head == null)
                    continue;

                mps_class.mps_table _new = new mps_class.mps_table();
                foreach (PropertyInfo _p in _props)
                    _p.SetValue(_new, _p.GetValue(_head, null), null);
                _copy.Add(_new);
            }
            return _copy;
        }

        /// <summary>
        /// One record per row of the inven_serie_no_closed table; id becomes 0 when null and every
        /// other column keeps null.
        /// </summary>
        public static List<EF.inven_serie_no_closed> make_inven_serie_no_closed_from_table(DataTable _dt)
        {
            List<EF.inven_serie_no_closed> _list = (from DataRow row in _dt.AsEnumerable()
                                                    select new EF.inven_serie_no_closed
                                                    {
                                                        id = row.Field<long?>("id") ?? 0,
                                                        Company = row.Field<int?>("Company"),
                                                        item_no = row.Field<string>("item_no"),
                                                        closed = row.Field<bool?>("closed"),
                                                        closed_date = row.Field<DateTime?>("closed_date"),
                                                        closed_by_user = row.Field<string>("closed_by_user")
                                                    }).ToList();
            return _list;
        }
    }
}
