/*
 * Event handlers for a cash-count form: an employee number typed into a login panel unlocks the
 * counting controls, and each coin and note amount is then checked before focus moves on to the
 * next one. The login panel's Visible flag acts as the gate: pressing Enter on a non-empty number
 * hides it, loads data for the date chosen in cbDatoForStatement and enables the buttons and the
 * counting group. Amounts run in a fixed order from 50 øre up to 1000 kr and end at the bank
 * deposit box. Each accepted amount calls CalculateTotal and then CalculateAfterIndtastOptael. The
 * form keeps shared state in _fieldFocusName, _loggedIn, _medarbejderId and _medarbejderName, and
 * closing it goes through DBPosFunc with the register number in _kasseNummerUsedInt.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using MenuToolLib;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements : Form
    {
        /// <summary>
        /// Runs only once the login panel is hidden, which happens after a successful employee
        /// entry, so nothing is printed before login.
        /// </summary>
        private void buSkuffeOpKasseOptaelling_Click(object sender, EventArgs e)
        {
            if (!paMedArbejderLogin.Visible)
            {
                // The connection sits in a using block, so it is disposed after the print call
                // even if that call throws, and its conn.da is handed to both the report detail
                // and the print call.
                using (db_conn conn = new db_conn())
                {
                    var bonNavn = "PosCashDrawerOpen";
                    var country = "dk";
                    var language = "";

                    // Country is passed as the literal "dk" here, and the country variable is
                    // passed to the print call below, so both currently carry the same value.
                    report_detail rd = new report_detail(null, bonNavn, null, null, null, "dk", language, conn.da);
                    {
                        // The default receipt printer stored on the form is copied onto the report
                        // detail before printing.
                        rd.report_default_printer = this._defaultBonPrinter;

                        if (report_print.print_pos_cash_drawer_open(rd, country, conn.da))
                        {
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Records the employee number box as the current field in _fieldFocusName, the same field
        /// that the amount boxes overwrite when they get focus.
        /// </summary>
        private void tbMedarbejderNo_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbMedarbejderNo";
        }

        /// <summary>
        /// Clears the employee number and the identity fields, putting the form back in its
        /// not-logged-in state: _loggedIn false, id -1, empty name. The panel is shown again.
        /// </summary>
        private void ResetMedarbejderLogin()
        {
            paMedArbejderLogin.Visible = true;
            tbMedarbejderNo.Text = "";

            _loggedIn = false;

            _medarbejderId = (-1);
            _medarbejderName = "";

            paMedArbejderLogin.Visible = true;
            // Focus goes to tbMedarbejderNo and then straight to tbDisplay, so tbDisplay ends up
            // with focus.
            tbMedarbejderNo.Focus();
            tbDisplay.Focus();
        }

        /// <summary>
        /// Handles Enter only while the login panel is visible, and branches on the "employee not
        /// found" label and on whether any number was typed.
        /// </summary>
        private void tbMedarbejderNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && paMedArbejderLogin.Visible)
            {
                // While the label is visible, Enter only resets the login and keeps the label
                // showing, whatever was typed.
                if (!this.lMedarbejderFindesIkke.Visible)
                {
                    // The only test on the number is that the text is not empty, and any non-empty
                    // text unlocks the form.
                    if (this.tbMedarbejderNo.Text != "")
                    {
                        // The date goes through text: Value.ToString() is parsed back with
                        // DateTime.Parse, and both steps use the current culture. A null Value
                        // would throw a NullReferenceException here.
                        GetData(DateTime.Parse(cbDatoForStatement.Value.ToString()));

                        // Calculation runs right after the data load, so the figures on screen
                        // match the selected date before counting starts.
                        CalculateAfterIndtastOptael();
                        
                        // Setting SuppressKeyPress stops the KeyPress event for Enter, so the key
                        // adds no character and gives no beep in the text box.
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        paMedArbejderLogin.Visible = false;

                        // All four action buttons and the counting group are enabled only on this
                        // path, after a number has been entered.
                        buFortrydKasseOptaelling.Enabled = true;
                        buGodkendKasseOptaelling.Enabled = true;
                        buSkuffeOpKasseOptaelling.Enabled = true;
                        buPrintVareListe.Enabled = true;

                        gbBelobOptaelling.Enabled = true;

                        tbDisplay.Text = "";

                        
                        // Counting starts at the 50 øre count box, tbOptael50Ore, and not at its
                        // amount box, and _fieldFocusName is set to match by hand.
                        tbOptael50Ore.Focus();
                        tbOptael50Ore.SelectAll();
                       this._fieldFocusName = "tbOptael50Ore";

                        this.tbDisplay.Text = "";

                    }
                    else
                    {
                        // Empty number on Enter: the login is reset and the not-found label is
                        // shown, which puts later Enter presses into the other branch.
                        ResetMedarbejderLogin();
                        lMedarbejderFindesIkke.Visible = true;
                        tbDisplay.Text = "";
                    }
                }
                else
                {
                    if (lMedarbejderFindesIkke.Visible)
                    {
                        ResetMedarbejderLogin();
                        lMedarbejderFindesIkke.Visible = true;
                        tbDisplay.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Calls LockOnLockKasse with false and this register's number before closing. The form
        /// then closes with DialogResult.Cancel, so a caller of ShowDialog sees Cancel.
        /// </summary>
        private void buLukKasse_Click(object sender, EventArgs e)
        {
            DBPosFunc dbPosFunc = new DBPosFunc();
            
            dbPosFunc.LockOnLockKasse(false, this._kasseNummerUsedInt);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
  
        /// <summary>
        /// Each amount box records its own name in _fieldFocusName on Enter and selects its
        /// contents, so typing replaces the old amount instead of adding to it. The handlers below
        /// differ only in the box they name.
        /// </summary>
        private void tbOptael50OreBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael50OreBelob";
            this.tbOptael50OreBelob.SelectAll();
        }

        private void tbOptael1krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael1krBelob";
            this.tbOptael1krBelob.SelectAll();
        }

        private void tbOptael2krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael2krBelob";
            this.tbOptael2krBelob.SelectAll();
        }

        private void tbOptael5krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael5krBelob";
            this.tbOptael5krBelob.SelectAll();
        }

        private void tbOptael10krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael10krBelob";
            this.tbOptael10krBelob.SelectAll();
        }

        private void tbOptael20krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael20krBelob";
            this.tbOptael20krBelob.SelectAll();
        }

        private void tbOptael50krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael50krBelob";
            this.tbOptael50krBelob.SelectAll();
        }

        private void tbOptael100krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael100krBelob";
            this.tbOptael100krBelob.SelectAll();
        }

        private void tbOptael200krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael200krBelob";
            this.tbOptael200krBelob.SelectAll();
        }

        private void tbOptael500krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael500krBelob";
            this.tbOptael500krBelob.SelectAll();
        }

        private void tbOptael1000krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael1000krBelob";
            this.tbOptael1000krBelob.SelectAll();
        }

        /// <summary>
        /// Every denomination handler follows one pattern: on Enter, CalculateAntal gets the amount
        /// box, the count box and a "/value" string, then CalculateAntalCheck gets the same pair
        /// reversed and a "*value" string. Its boolean result decides between moving on and
        /// rejecting the entry.
        /// </summary>
        private void tbOptael50OreBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                CalculateAntal(tbOptael50OreBelob, tbOptael50Ore, "/0,50");
                if (CalculateAntalCheck(tbOptael50Ore, tbOptael50OreBelob, "*0,50"))
                {
                    // On success CalculateTotal runs before CalculateAfterIndtastOptael, the same
                    // order in every denomination handler.
                    CalculateTotal();

                    CalculateAfterIndtastOptael();

                    // After 50 øre, focus moves to the 1 kr amount box, the next step in the chain
                    // 50 øre, 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 kr, bank deposit.
                    tbOptael1krBelob.Focus();
                    tbOptael1krBelob.SelectAll();
                }
                else
                {
                    // On rejection the message is shown first, and focus then returns to the same
                    // amount box.
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.tbOptael50OreBelob.Focus();
                    this.tbOptael50OreBelob.SelectAll();

                    // Both the amount (decimal 0.00) and the count (integer 0) are zeroed, so a
                    // rejected entry leaves no partial value in either box. Totals are not
                    // recalculated on this path.
                    this.tbOptael50OreBelob.Value = 0.00m;
                    this.tbOptael50Ore.Value = 0;
                }
            }
        }

        private void tbOptael1krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // Same pattern for 1 kr with "/1,00" and "*1,00"; success moves on to 2 kr.
                CalculateAntal(tbOptael1krBelob, tbOptael1kr, "/1,00");
                if (CalculateAntalCheck(tbOptael1kr, tbOptael1krBelob, "*1,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael2krBelob.Focus();
                    tbOptael2krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael1krBelob.Focus();
                    tbOptael1krBelob.SelectAll();

                    tbOptael1krBelob.Value = 0.00m;
                    tbOptael1kr.Value = 0;
                }
            }
        }

        private void tbOptael2krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 2 kr the strings are "/2,00" and "*2,00"; success moves on to 5 kr.
                CalculateAntal(tbOptael2krBelob, tbOptael2kr, "/2,00");
                if (CalculateAntalCheck(tbOptael2kr, tbOptael2krBelob, "*2,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael5krBelob.Focus();
                    tbOptael5krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael2krBelob.Focus();
                    tbOptael2krBelob.SelectAll();

                    tbOptael2krBelob.Value = 0.00m;
                    tbOptael2kr.Value = 0;
                }
            }
        }

        private void tbOptael5krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 5 kr the strings are "/5,00" and "*5,00"; success moves on to 10 kr.
                CalculateAntal(tbOptael5krBelob, tbOptael5kr, "/5,00");
                if (CalculateAntalCheck(tbOptael5kr, tbOptael5krBelob, "*5,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael10krBelob.Focus();
                    tbOptael10krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael5krBelob.Focus();
                    tbOptael5krBelob.SelectAll();

                    tbOptael5krBelob.Value = 0.00m;
                    tbOptael5kr.Value = 0;
                }
            }
        }

        private void tbOptael10krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 10 kr the strings are "/10,00" and "*10,00"; success moves on to 20 kr.
                CalculateAntal(tbOptael10krBelob, tbOptael10kr, "/10,00");
                if (CalculateAntalCheck(tbOptael10kr, tbOptael10krBelob, "*10,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael20krBelob.Focus();
                    tbOptael20krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael10krBelob.Focus();
                    tbOptael10krBelob.SelectAll();

                    tbOptael10krBelob.Value = 0.00m;
                    tbOptael10kr.Value = 0;
                }
            }
        }

        private void tbOptael20krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For example, Enter in the 20 kr amount box passes "/20,00" and "*20,00", and on
                // success focus moves to the 50 kr amount box.
                CalculateAntal(tbOptael20krBelob, tbOptael20kr, "/20,00");
                if (CalculateAntalCheck(tbOptael20kr, tbOptael20krBelob, "*20,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael50krBelob.Focus();
                    tbOptael50krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael20krBelob.Focus();
                    tbOptael20krBelob.SelectAll();

                    tbOptael20krBelob.Value = 0.00m;
                    tbOptael20kr.Value = 0;
                }
            }
        }

        private void tbOptael50krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 50 kr the strings are "/50,00" and "*50,00"; success moves on to 100 kr.
                CalculateAntal(tbOptael50krBelob, tbOptael50kr, "/50,00");
                if (CalculateAntalCheck(tbOptael50kr, tbOptael50krBelob, "*50,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael100krBelob.Focus();
                    tbOptael100krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael50krBelob.Focus();
                    tbOptael50krBelob.SelectAll();

                    tbOptael50krBelob.Value = 0.00m;
                    tbOptael50kr.Value = 0;
                }
            }
        }

        private void tbOptael100krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 100 kr the strings are "/100,00" and "*100,00"; success moves on to 200 kr.
                CalculateAntal(tbOptael100krBelob, tbOptael100kr, "/100,00");
                if (CalculateAntalCheck(tbOptael100kr, tbOptael100krBelob, "*100,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael200krBelob.Focus();
                    tbOptael200krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael100krBelob.Focus();
                    tbOptael100krBelob.SelectAll();

                    tbOptael100krBelob.Value = 0.00m;
                    tbOptael100kr.Value = 0;
                }
            }
        }

        private void tbOptael200krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 200 kr the strings are "/200,00" and "*200,00"; success moves on to 500 kr.
                CalculateAntal(tbOptael200krBelob, tbOptael200kr, "/200,00");
                if (CalculateAntalCheck(tbOptael200kr, tbOptael200krBelob, "*200,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael500krBelob.Focus();
                    tbOptael500krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael200krBelob.Focus();
                    tbOptael200krBelob.SelectAll();

                    tbOptael200krBelob.Value = 0.00m;
                    tbOptael200kr.Value = 0;
                }
            }
        }

        private void tbOptael500krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 500 kr the strings are "/500,00" and "*500,00"; success moves on to 1000 kr.
                CalculateAntal(tbOptael500krBelob, tbOptael500kr, "/500,00");
                if (CalculateAntalCheck(tbOptael500kr, tbOptael500krBelob, "*500,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    tbOptael1000krBelob.Focus();
                    tbOptael1000krBelob.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael500krBelob.Focus();
                    tbOptael500krBelob.SelectAll();

                    tbOptael500krBelob.Value = 0.00m;
                    tbOptael500kr.Value = 0;
                }
            }
        }

        private void tbOptael1000krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;

                // For 1000 kr, the last denomination, the strings are "/1000,00" and "*1000,00".
                CalculateAntal(tbOptael1000krBelob, tbOptael1000kr, "/1000,00");
                if (CalculateAntalCheck(tbOptael1000kr, tbOptael1000krBelob, "*1000,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();

                    // After the last denomination, focus leaves the chain and goes to the bank
                    // deposit box.
                    tbIndsaetBank.Focus();
                    tbIndsaetBank.SelectAll();
                }
                else
                {
                    MessageBox.Show("Det tastede beløb er ikke korrekt!", "www.kassesystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    tbOptael1000krBelob.Focus();
                    tbOptael1000krBelob.SelectAll();

                    tbOptael1000krBelob.Value = 0.00m;
                    tbOptael1000kr.Value = 0;
                }
            }
        }

        /// <summary>
        /// Choosing a new date clears _loggedIn, then reloads data for that date and recalculates,
        /// in the same order as the login path.
        /// </summary>
        private void cbDatoForStatement_AfterCloseUp(object sender, EventArgs e)
        {
            this._loggedIn = false;
            GetData(DateTime.Parse(cbDatoForStatement.Value.ToString()));
            CalculateAfterIndtastOptael();
        }

        private void buPrintVareListe_Click(object sender, EventArgs e)
        {
            var country = "dk";

            // The selected date goes through the same culture-dependent ToString and Parse round
            // trip as in the login handler.
            DateTime startDateTime = DateTime.Parse(cbDatoForStatement.Value.ToString());

            ReportDetail rd = new ReportDetail(null, "PosTurnover", null, null, null, country);

            ReportEditor reportEditor = new ReportEditor(false, true, 6, false, "", "System");
            // The turnover print gets empty strings for its first three arguments, the selected
            // date and this register's number.
            if (reportEditor.PrintPosPosTurnover("", "", "", startDateTime, this._kasseNummerUsedInt))
            {
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only when disposing is true,
        /// and the base Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
