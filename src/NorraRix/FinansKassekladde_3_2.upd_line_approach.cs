/*
 * Declares, nested inside the Windows Forms form class FinansKassekladde_3_2, a public enum whose
 * five members name a VAT code, a posting type, a due date, an amount and an account type.
 */
using Landaro.Utilities;
using Landaro.Utilities.Enities.accountmodel_class;
using Landaro.Utilities.Enities.norrarix_class;
using Landaro.Utilities.Enities.landaro_finansposting_class;
using Landaro.Utilities.Enities.collectivedebtor_class;
using static Landaro.Utilities.Enities.currency_class;
using Landaro.Utilities.Enities.customer_class;
using Landaro.Utilities.Enities.external_dimensions_class;
using static Landaro.Utilities.Enities.finance_primo_class;
using Landaro.Utilities.Enities.glmapping_class;
using Landaro.Utilities.Enities.Internal_dimensions_class;
using Landaro.Utilities.Enities.Journal_class;
using Landaro.Utilities.Enities.postingtype_setup_class;
using Landaro.Utilities.Enities.postsetup_class;
using Landaro.Utilities.Enities.project_class;
using Landaro.Utilities.Enities.salesperson_purchaser_class;
using Landaro.Utilities.Enities.showtext_class__03_02_2010;
using Landaro.Utilities.Enities.supplier_class;
using Landaro.Utilities.Enities.sx_landaro_corrective_class;
using static Landaro.Utilities.Enities.tax_code_class;
using Landaro.Utilities.Enities.user_action_class;
using Landaro.Utilities.Exceptions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using OrgLandaro4020_fin;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : System.Windows.Forms.Form
    {
            /// <summary>
            /// No values are assigned, so C# numbers the members from zero in declaration order:
            /// VAT_code is 0, post_type 1, due_date 2, amount 3 and account_type 4; reordering or
            /// inserting members shifts these numbers for any code that casts, stores or compares
            /// them as integers.
            /// </summary>
            public enum upd_line_approach
            {
                VAT_code,
                post_type,
                due_date,
                amount,
                /// <summary>
                /// A member added after account_type would take the value 5 and leave the existing
                /// numbers unchanged.
                /// </summary>
                account_type
            }
    }
}
