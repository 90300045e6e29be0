/*
 * Declares two enums nested in the ProjListe form, one for how search text must match a field and
 * one for which way a search moves.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Infragistics.Win;
using Landaro.Mailservice;

using Landaro.MailService;
using Landaro.Functions.EDGE;
using Landaro.Reports;
using Landaro.Shared_forms.EDGE;

namespace Landaro.Opgaver
{
	public partial class ProjListe : System.Windows.Forms.Form
	{
        /// <summary>
        /// Specifies enum for how search text must match a field, with explicit integer values from
        /// 0 to 2.
        /// </summary>
        public enum SearchContentEnum
        {
            AnyPartOfField = 0,
            WholeField = 1,
            StartOfField = 2
        }
        /// <summary>
        /// Specifies enum for search direction
        /// </summary>
        public enum SearchDirectionEnum
        {
            Down = 0,
            Up = 1,
            All = 2
        }
    }
}
