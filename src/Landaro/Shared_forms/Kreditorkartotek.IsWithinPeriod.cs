/*
 * Tests whether a creditor transaction's date falls inside the form's StartDate to EndDate range,
 * counting the whole end day.
 */
using System.Windows.Forms;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.creditor_transactions;
using Infragistics.Win.UltraWinGrid;
using landaro_functions = Landaro.ThirdParty.landaro_functions;
using landaro_functions_W = Landaro.ThirdParty.landaro_functions_W;

namespace Landaro.Shared_forms
{
	public partial class Kreditorkartotek : Form
	{
		private bool IsWithinPeriod(CreditorTransaction w)
		{
			// Adding a day to EndDate makes the upper bound exclusive: with an EndDate of 31 March
			// at midnight, a transaction at 31 March 23:59 passes, but one at 1 April 00:00 does
			// not.
			return w.Dato >= StartDate && w.Dato < EndDate.AddDays(1.0);
		}
	}
}
