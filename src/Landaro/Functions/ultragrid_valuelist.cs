/*
 * Builds an Infragistics ValueList from a DataTable, pairing an int parsed from one column with
 * the text of another. A null or empty table is replaced by all tax codes read through the DAL.
 */
namespace Landaro.Functions
{
    using System.Data;


    using Infragistics.Win;

    using Landaro.DAL;




    public class ultragrid_valuelist
    {

        public static Infragistics.Win.ValueList datatable_to_valuelist(DataTable _dt, string _column_name_display, string _column_name_value, bool _start_with_empty)
        {

            if ((_dt?.Rows?.Count ?? 0) == 0)
            {
                using (db_conn conn = new db_conn())
                {
                    _dt = db_tax_code_func.get_all_tax_code_order_by_id(conn.da);
                }
            }

            int counter = 0;
            ValueList list = new ValueList();


            if (_start_with_empty)
            {
                // The blank item takes data value 0, which no row can take, since rows add only
                // values above 0.
                list.ValueListItems.Add(counter, " ");
                counter++;
            }



            if (_dt.Rows.Count > 0)
            {
                foreach (DataRow r in _dt.Rows)
                {
                    string disaplay_value = r[_column_name_display] != System.DBNull.Value ? r[_column_name_display].ToString() : "missing";


                    int x = 0;


                    if (r[_column_name_value] != System.DBNull.Value)
                        int.TryParse(r[_column_name_value].ToString(), out x);

                    // Values that are null, unparseable, 0 or negative are skipped: "12" is added,
                    // "abc" is not.
                    if (x > 0)
                    {
                        list.ValueListItems.Add(x, disaplay_value);
                    }
                    counter++;
                }
            }





            return list;
        }

    }
}
