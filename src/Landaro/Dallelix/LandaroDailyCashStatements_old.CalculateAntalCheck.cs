/*
 * Handles part of a cash-count form: checking an entered count against an entered amount, packing
 * the counted values into one string, resetting the employee login, and responding to keys and a
 * cancel button. CalculateAntalCheck feeds a built expression through ultraCalculator1 and
 * compares the rounded result with a second editor. Enter in tbDisplay hands control to
 * EnterButton, and Enter in tbIndsaetBank to CalculateAfterIndtastOptael. The login fields
 * _loggedIn, _medarbejderId and _medarbejderName, plus _fieldFocusName, are form state shared with
 * other methods.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Dallelix;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace Landaro.Dallelix
{
	public partial class LandaroDailyCashStatements_old : System.Windows.Forms.Form
	{
		#region Eget
        /// <summary>
        /// Evaluates _from's value with _with appended, rounds to two decimals away from zero, and
        /// returns whether that equals _to's value. For example, _from 3 with "*5" gives 15, which
        /// is accepted only if _to holds 15. Any exception, such as a null Value or an unparsable
        /// result, yields false.
        /// </summary>
        private bool CalculateAntalCheck(Infragistics.Win.UltraWinEditors.UltraNumericEditor _from, Infragistics.Win.UltraWinEditors.UltraNumericEditor _to, string _with)
        {
            bool accept;
            try
            {
                // Clearing first keeps earlier calculator input out of the new expression.
                this.ultraCalculator1.Clear();
                this.ultraCalculator1.ParseString(_from.Value.ToString() + _with);
                this.ultraCalculator1.PushButton("=");
                string toCheck = Math.Round(System.Convert.ToDouble(this.ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                // Cleared again so the calculator is empty for the next caller.
                this.ultraCalculator1.Clear();
                if (System.Convert.ToDouble(toCheck) == System.Convert.ToDouble(_to.Value.ToString()))
                {
                    accept = true;
                }
                else
                {
                    accept = false;
                }
            }
            catch
            {
                accept = false;
            }
            return accept;
        }
        /// <summary>
        /// Joins twelve field values in a fixed order with eleven semicolons, so tbOptaelValuta's
        /// value comes last with no trailing separator, e.g. "0;4;...;0".
        /// </summary>
        private string MakeCountString()
        {
            string cpString = "";
            cpString = this.tbOptael50Ore.Value.ToString() + ";";
            cpString = cpString + this.tbOptael1kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael2kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael5kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael10kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael20kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael50kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael100kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael200kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael500kr.Value.ToString() + ";";
            cpString = cpString + this.tbOptael1000kr.Value.ToString() + ";";
            cpString += this.tbOptaelValuta.Value.ToString();
            return cpString;
        }
		#endregion eget
        /// <summary>
        /// Clears the login state, using -1 for no employee and an empty name, and leaves focus in
        /// tbDisplay.
        /// </summary>
        private void ResetMedarbejderLogin()
        {
            this.GbEmployeeLogin.Visible = true;
            this.tbMedarbejderNo.Text = "";
            this._loggedIn = false;
            this._medarbejderId = -1;
            this._medarbejderName = "";
            this.GbEmployeeLogin.Visible = true;
            this.tbMedarbejderNo.Focus();
            this.tbDisplay.Focus();
        }
        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // The text "KnapUsr1" only clears the box and lets the key through unsuppressed.
                switch (tbDisplay.Text)
                {
                    case "KnapUsr1":
                        {
                            tbDisplay.Text = "";
                            break; 
                        }
                    default:
                        {
                            // Suppressing keeps the Enter keystroke from reaching the text box
                            // before EnterButton runs.
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            this.EnterButton();
                            break; 
                        }
                }
            }
        }

        private void buFortrydKasseOptaelling_Click(object sender, EventArgs e)
        {
            DBPosFunc dbp = new DBPosFunc();
            // Passes false to LockOnLockKasse for this register before the form closes with
            // Cancel.
            dbp.LockOnLockKasse(false, this.CashRegister);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void tbIndsaetBank_Enter(object sender, EventArgs e)
        {
            // Records which field has focus and selects its text so typing replaces it.
            this._fieldFocusName = "tbIndsaetBank";
            this.tbIndsaetBank.SelectAll();
        }

        private void tbIndsaetBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                this.CalculateAfterIndtastOptael();
                // Focus stays in this field after the recalculation, with its text selected, so a
                // second Enter only recalculates.
                this.tbIndsaetBank.SelectAll();
            }
        }
	}
}
