/*
 * Adds row-matching predicates to sales_order_form. Most of them compare a grid cell's string form
 * against a stored number or key. The form-level predicates read the shared _current_cell and
 * _line_list fields, so those must be set before the predicates are called. Each nested context
 * class holds one target value and exposes one matching method that can be passed where a
 * Func<UltraGridRow, bool> is expected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Utilities.Data.DataTable;
using Landaro.Produktion;

using Landaro.Utilities.Forms;
using Landaro.Utilities.Data;
using Landaro.Utilities.SQL;
using Landaro.Utilities.Convert;
using Landaro.Utilities.Enities;

using Landaro.Global.Functions;

using Landaro.Functions;
using Landaro.DAL;

using Landaro.Reports;          
using Landaro.Reports.Utilities;



using Landaro.BusinessLogic.Data;
using Landaro.BusinessLogic.Invoice;

using Landaro.EDI.Enities;
using Landaro.EDI.DataPopulate;
using Landaro.EDI.lib;
using Landaro.Mailservice;
using Landaro.MailService;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list;
       
        private UltraGridCell _current_cell;
        /// <summary>
        /// This and decided_quantity run the same test, and both throw if _current_cell is null.
        /// </summary>
        bool actual_quantity(string x) { return x == _current_cell.Column.Key; }
        bool decided_quantity(string x) { return x == _current_cell.Column.Key; }
        /// <summary>
        /// Throws if _line_list is empty or if the row's LinieNr cell value is null.
        /// </summary>
        bool isFirst(UltraGridRow r) { return r.Cells["LinieNr"].Value.ToString() == _line_list[0].LinieNr.ToString(); }

        /// <summary>
        /// Set _activate_this_row before using the matcher, e.g. the value 3 matches a row whose
        /// LinieNr cell reads "3".
        /// </summary>
        private sealed class RowLineNrMatchContext
        {
            public int _activate_this_row;

            internal bool MatchesActivateRow(UltraGridRow r) { return r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString(); }
        }

        private sealed class RowIdMatchContext
        {
            public int _line_id;
            public Func<UltraGridRow, bool> RowMatcher;

            /// <summary>
            /// Matches on the row's id cell instead of LinieNr, with the same string comparison.
            /// </summary>
            internal bool MatchesLineId(UltraGridRow r) { return r.Cells["id"].Value.ToString() == _line_id.ToString(); }
        }

        /// <summary>
        /// The B, C and D contexts apply the same LinieNr test as RowLineNrMatchContext, each with
        /// its own target value.
        /// </summary>
        private sealed class RowLineNrMatchContextB
        {
            public int _activate_this_row;

            internal bool MatchesActivateRowB(UltraGridRow r) { return r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString(); }
        }

        private sealed class RowLineNrMatchContextC
        {
            public int _activate_this_row;

            internal bool MatchesActivateRowC(UltraGridRow r) { return r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString(); }
        }

        private sealed class RowLineNrMatchContextD
        {
            public int _activate_this_row;

            internal bool MatchesActivateRowD(UltraGridRow r) { return r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString(); }
        }
    }
}
