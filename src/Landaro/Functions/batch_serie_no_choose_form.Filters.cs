/*
 * Decides whether one inven_serie_no record matches a batch or serial selection, testing its
 * line_module and line_type codes, whether serie_number is empty and whether it belongs to the
 * current sales line. Each predicate reads the _sales_tmp_hvd_id, _sales_tmp_no and
 * _sales_tmp_line_id fields, and the batch ones also read _batch_no_from_line_string, so these
 * must be set before any filter runs.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.system_class;
using Landaro.Utilities.Functions;
using Infragistics.Win.UltraWinToolbars;
using System.Data.Linq.SqlClient;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        private bool serie_sold_on_line_filter(inven_serie_no x)
        {
            // A record belongs to the current line only when debitor_no equals the composite
            // "no|line id", so _sales_tmp_no "S10" with _sales_tmp_line_id 3 needs debitor_no
            // "S10|3".
            return x.line_module == 0
                && x.serie_number != ""
                && (x.line_type == 2 || x.line_type == 1)
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool batch_sold_on_line_filter(inven_serie_no x)
        {
            // Batch numbers are compared case-insensitively by lowering both sides, so neither
            // batch_no nor _batch_no_from_line_string may be null.
            return x.line_module == 0
                && x.batch_no.ToLower() == _batch_no_from_line_string.ToLower()
                && (x.line_type == 2 || x.line_type == 0)
                && x.serie_number == ""
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool batch_available_or_sold_all_filter(inven_serie_no x)
        {
            bool module_in = x.line_module == 1 || x.line_module == 2 || x.line_module == 3
                || x.line_module == 4 || x.line_module == 6;
            bool type_batch = x.line_type == 2 || x.line_type == 0;

            // Any batch record in these modules with stock left passes whatever sale it carries,
            // while one with rest_quantity 0 passes only if it is tied to the current line.
            if (module_in && type_batch && x.serie_number == "" && x.rest_quantity > 0.00m)
                return true;

            return module_in
                && type_batch
                && x.serie_number == ""
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool serie_sold_on_line_out_filter(inven_serie_no x)
        {
            // Same test as serie_sold_on_line_filter, but modules 4, 5 and 6 also qualify.
            return (x.line_module == 0 || x.line_module == 4 || x.line_module == 5 || x.line_module == 6)
                && x.serie_number != ""
                && (x.line_type == 2 || x.line_type == 1)
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool batch_sold_on_line_out_filter(inven_serie_no x)
        {
            return (x.line_module == 0 || x.line_module == 4 || x.line_module == 5 || x.line_module == 6)
                && x.batch_no.ToLower() == _batch_no_from_line_string.ToLower()
                && (x.line_type == 2 || x.line_type == 0)
                && x.serie_number == ""
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool batch_available_or_sold_in_filter(inven_serie_no x)
        {
            // Only modules 1 to 3 count here, narrower than batch_available_or_sold_all_filter.
            bool module_in = x.line_module == 1 || x.line_module == 2 || x.line_module == 3;
            bool type_batch = x.line_type == 2 || x.line_type == 0;

            if (module_in && type_batch && x.serie_number == "" && x.rest_quantity > 0.00m)
                return true;

            return module_in
                && type_batch
                && x.serie_number == ""
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }

        private bool serie_available_or_sold_in_filter(inven_serie_no x)
        {
            bool module_in = x.line_module == 1 || x.line_module == 2 || x.line_module == 3;

            // The stock branch requires a non-empty serial, but the line-bound branch below does
            // not check serie_number.
            if (module_in && x.line_type == 1 && x.rest_quantity > 0.00m && x.serie_number != "")
                return true;

            return module_in
                && x.line_type == 1
                && x.sales_id == _sales_tmp_hvd_id
                && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id;
        }
    }
}
