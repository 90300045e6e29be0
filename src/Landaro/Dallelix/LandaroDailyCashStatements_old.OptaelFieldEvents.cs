/*
 * Handles the buttons and keyboard input of a daily cash count form. Each denomination from 50 øre
 * to 1000 kr has an amount field and a count field. An Enter handler records the focused field's
 * name in _fieldFocusName. The KeyDown handlers react to Return, Up or Down by passing one field
 * of the pair through CalculateAntal with a face-value operator string, which fills the other
 * field. Amount-first entries are then verified by CalculateAntalCheck and zeroed when they fail,
 * while count-first entries are taken as they are; an accepted entry runs CalculateTotal, then
 * CalculateAfterIndtastOptael, then moves focus to the neighbouring field. The buttons open the
 * cash drawer, unlock the register and close, reload data for a chosen date, or print a turnover
 * slip.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Functions;


namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements_old : Form
    {
        #region EventsElementsClick
        /// <summary>
        /// The drawer only opens while the employee login box is hidden, that is, after someone has
        /// logged in.
        /// </summary>
        private void buSkuffeOpKasseOptaelling_Click(object sender, EventArgs e)
        {
            // ResetMedarbejderLogin makes the login box visible again, so after a reset the drawer
            // stays shut until the next login hides the box.
            if (!GbEmployeeLogin.Visible)
            {
                // The connection exists only for this print. Its da is handed to the print call,
                // and the using block releases the connection when the block ends, also when
                // printing throws.
                using (var db = new db_conn())
                {
                    string reportname = "PosCashDrawerOpen";
                    var sprog = "dk";
                    string input = "";

                    // The report language is fixed to "dk" for both the lookup and the print call.
                    // The bon printer replaces the report's default printer, so the drawer pulse
                    // goes to the receipt printer.
                    var reportDetail = ReportDetail.GetReportDetail(null, reportname, null, null, null, "dk");
                    reportDetail.RaportDefaultPrinter = _defaultBonPrinter;
                    // The result of opening the drawer is not acted on; a failure leaves the
                    // screen unchanged.
                    if (ReportsPOS.print_pos_cash_drawer_open(reportDetail, sprog, db.da, _PrintOpenCashRegister))
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The recorded name must match the control name exactly, because the focus target is found
        /// by this string.
        /// </summary>
        private void tbMedarbejderNo_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbMedarbejderNo";
        }

        private void tbMedarbejderNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The register is unlocked before the form closes. The Cancel result tells the caller that
        /// no statement was completed through this button.
        /// </summary>
        private void buLukKasse_Click(object sender, EventArgs e)
        {
            var rr = new DBPosFunc();
            // This is the same call that buFortrydKasseOptaelling_Click makes, so both ways of
            // leaving the form end with the same lock state for CashRegister.
            rr.LockOnLockKasse(false,CashRegister);
            DialogResult = DialogResult.Cancel;
            // Setting DialogResult alone closes a form shown with ShowDialog; the explicit Close
            // also ends the form when it was shown without ShowDialog.
            Close();
        }

        /// <summary>
        /// Changing the date drops the login state before reloading, so the data for the new date
        /// is shown only after logging in again. GetData must run before
        /// CalculateAfterIndtastOptael so the differences use the newly loaded figures.
        /// </summary>
        private void cbDatoForStatement_AfterCloseUp(object sender, EventArgs e)
        {
            // Only the flag is cleared here. Unlike ResetMedarbejderLogin, this leaves the login
            // box visibility, the employee number text and the employee id as they were.
            _loggedIn = false;
            // The date goes through ToString and Parse, so it round-trips through the current
            // culture's date format. A null Value would throw here.
            _forThisDate = DateTime.Parse(cbDatoForStatement.Value.ToString());
            GetData();
            CalculateAfterIndtastOptael();
        }


        /// <summary>
        /// The turnover slip is for the date selected in the combo and for this register, not for
        /// today's date.
        /// </summary>
        private void buPrintVareListe_Click(object sender, EventArgs e)
        {
            // The language code is fixed here, as in the drawer handler, and is passed only to the
            // report lookup.
            var sprog = "dk";
            // The date is parsed into a local and not written to _forThisDate, so printing never
            // changes which date the screen works on. It goes through the same culture-dependent
            // ToString and Parse as the date handler.
            DateTime date_for_statement = DateTime.Parse(cbDatoForStatement.Value.ToString());

            // No printer is set on reportDetail here, unlike the drawer print, so
            // RaportDefaultPrinter keeps whatever value the lookup gave it.
            var reportDetail = ReportDetail.GetReportDetail(null, "PosTurnover", null, null, null, sprog);
            var report = new ReportsPOS(reportDetail, false, false);
            // The slip is tied to CashRegister, so each register prints its own turnover for the
            // chosen date. The three leading arguments are passed as empty strings.
            report.PrintPosPosTurnover("", "", "", date_for_statement, CashRegister);
        }
        #endregion

        #region EventsClick
        /// <summary>
        /// Each Enter handler records the focused field by name so that shared input, such as an
        /// on-screen keypad, knows where to write. SelectAll makes the next keystroke replace the
        /// old value.
        /// </summary>
        private void tbOptael50OreBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael50OreBelob";
            tbOptael50OreBelob.SelectAll();
        }

        private void tbOptael1krBelob_Enter(object sender, EventArgs e)
        {
            // Focus calls made by the KeyDown handlers also raise these Enter events. So
            // _fieldFocusName follows focus whether the operator clicks, tabs, or moves with
            // Return or an arrow key.
            _fieldFocusName = "tbOptael1krBelob";
            tbOptael1krBelob.SelectAll();
        }
        private void tbOptael2krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael2krBelob";
            tbOptael2krBelob.SelectAll();
        }
        private void tbOptael5krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael5krBelob";
            tbOptael5krBelob.SelectAll();
        }
        private void tbOptael10krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael10krBelob";
            tbOptael10krBelob.SelectAll();
        }
        private void tbOptael20krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael20krBelob";
            tbOptael20krBelob.SelectAll();
        }
        private void tbOptael50krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael50krBelob";
            tbOptael50krBelob.SelectAll();
        }
        private void tbOptael100krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael100krBelob";
            tbOptael100krBelob.SelectAll();
        }
        private void tbOptael200krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael200krBelob";
            tbOptael200krBelob.SelectAll();
        }
        private void tbOptael500krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael500krBelob";
            tbOptael500krBelob.SelectAll();
        }
        private void tbOptael1000krBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptael1000krBelob";
            tbOptael1000krBelob.SelectAll();
        }
        private void tbOptaelValutaBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocusName = "tbOptaelValutaBelob";
            tbOptaelValutaBelob.SelectAll();
        }
        #endregion

        #region EventsKeyDown
        /// <summary>
        /// Amount-first entry: the typed amount is turned into a count by dividing by the face
        /// value, and the count times the face value must give the amount back. For example, 3,50
        /// in the 50 øre field gives a count of 7. An amount that is not a whole multiple, such as
        /// 3,30, fails the check, and the field pair is reset to zero.
        /// </summary>
        private void tbOptael50OreBelob_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Return, Down and Up commit the field, and every other key reaches the editor
            // untouched, so typing and editing work as usual. Because the arrows commit too,
            // leaving the field with Up or Down never skips the conversion and the check.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Suppressing the key press keeps Return from reaching the control or the form,
                // for example as a default button or a beep. Arrow keys are taken over here to
                // move between denomination fields.
                e.SuppressKeyPress = true;
                e.Handled = true;
                // The operator strings use a comma as the decimal separator, matching the amounts
                // shown on this screen, so CalculateAntal must read them with that culture.
                CalculateAntal(tbOptael50OreBelob, tbOptael50Ore, "/0,50");
                // Totals and differences are recalculated only when the check passes, so a
                // rejected amount never reaches the totals. It is then reset to zero rather than
                // kept.
                if (CalculateAntalCheck(tbOptael50Ore, tbOptael50OreBelob, "*0,50"))
                {
                    // Every handler here calls CalculateTotal before CalculateAfterIndtastOptael.
                    // Keep that order when adding a denomination, so the difference step always
                    // runs after the totals are refreshed.
                    CalculateTotal();

                    CalculateAfterIndtastOptael();
                    // Up from the first denomination wraps around to 1000 kr, and Down from 1000
                    // kr wraps back to 50 øre, so the amount fields form a closed loop.
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael1000krBelob.Focus();
                        tbOptael1000krBelob.SelectAll();    
                    }
                    else
                    {
                        tbOptael1krBelob.Focus();
                        tbOptael1krBelob.SelectAll();
                    }
                }
                else
                {
                    // The message box is modal, so the lines after it wait until the operator
                    // presses OK. On this path focus stays in the failing field and neither
                    // CalculateTotal nor CalculateAfterIndtastOptael runs.
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael50OreBelob.Focus();
                    tbOptael50OreBelob.SelectAll();
                    // The amount is reset after the message box closes and after focus returns, so
                    // the field is left showing zero and selected for new input.
                    tbOptael50OreBelob.Value = 0.00m;
                    // The count is zeroed as well because CalculateAntal has already written a
                    // count for the rejected amount into it. MakeCountString builds its string
                    // from the count fields, so that count would otherwise stay in the string.
                    tbOptael50Ore.Value = 0;
                }

                
            }
        }

        /// <summary>
        /// Same amount-first steps as the 50 øre handler, with face value 1,00. For example, 7,00
        /// gives a count of 7, and the check evaluates "7*1,00" to 7, which matches. Up goes back
        /// to the 50 øre amount, and Return or Down goes on to 2 kr.
        /// </summary>
        private void tbOptael1krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                // CalculateAntalCheck reads the count that CalculateAntal has just written into
                // tbOptael1kr, so these two calls must stay in this order.
                CalculateAntal(tbOptael1krBelob, tbOptael1kr, "/1,00");
                if (CalculateAntalCheck(tbOptael1kr, tbOptael1krBelob, "*1,00"))
                {
                     CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael50OreBelob.Focus();
                        tbOptael50OreBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael2krBelob.Focus();
                        tbOptael2krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael1krBelob.Focus();
                    tbOptael1krBelob.SelectAll();
                    tbOptael1krBelob.Value = 0.00m;
                    tbOptael1kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 2,00. For example, 8,00 gives a count of 4, and "4*2,00" evaluates to 8, so
        /// the entry is accepted. Focus then moves on to 5 kr, or back to 1 kr on Up.
        /// </summary>
        private void tbOptael2krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael2krBelob, tbOptael2kr, "/2,00");
                // Both sides of the check go through the current culture's number format: the
                // calculator display is rounded, turned to text and read back, and the entered
                // amount is turned to text and read back. So both are compared as doubles after
                // the same kind of conversion.
                if (CalculateAntalCheck(tbOptael2kr, tbOptael2krBelob, "*2,00"))
                {
                     CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael1krBelob.Focus();
                        tbOptael1krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael5krBelob.Focus();
                        tbOptael5krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael2krBelob.Focus();
                    tbOptael2krBelob.SelectAll();
                    tbOptael2krBelob.Value = 0.00m;
                    tbOptael2kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 5,00. For example, 35,00 gives a count of 7, and "7*5,00" evaluates to 35.
        /// </summary>
        private void tbOptael5krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael5krBelob, tbOptael5kr, "/5,00");
                // Any exception inside the check counts as a failure and leads to the reset below,
                // for example a display value that does not convert to a number.
                if (CalculateAntalCheck(tbOptael5kr, tbOptael5krBelob, "*5,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael2krBelob.Focus();
                        tbOptael2krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael10krBelob.Focus();
                        tbOptael10krBelob.SelectAll();
                    }
                }
                else
                {
                    // The message text is the same for every denomination, so it does not name the
                    // field. The operator sees which one failed because focus returns to it.
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael5krBelob.Focus();
                    tbOptael5krBelob.SelectAll();
                    tbOptael5krBelob.Value = 0.00m;
                    tbOptael5kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 10,00. For example, 120,00 gives 12, checked as "12*10,00" = 120. The 10 kr
        /// pair sits between 5 kr (Up) and 20 kr (Return or Down).
        /// </summary>
        private void tbOptael10krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael10krBelob, tbOptael10kr, "/10,00");
                if (CalculateAntalCheck(tbOptael10kr, tbOptael10krBelob, "*10,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael5krBelob.Focus();
                        tbOptael5krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael20krBelob.Focus();
                        tbOptael20krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael10krBelob.Focus();
                    tbOptael10krBelob.SelectAll();
                    tbOptael10krBelob.Value = 0.00m;
                    tbOptael10kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 20,00. For example, 60,00 gives 3, and "3*20,00" evaluates to 60. Up leads to
        /// 10 kr, and Return or Down to 50 kr.
        /// </summary>
        private void tbOptael20krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael20krBelob, tbOptael20kr, "/20,00");
                if (CalculateAntalCheck(tbOptael20kr, tbOptael20krBelob, "*20,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael10krBelob.Focus();
                        tbOptael10krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael50krBelob.Focus();
                        tbOptael50krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael20krBelob.Focus();
                    tbOptael20krBelob.SelectAll();
                    tbOptael20krBelob.Value = 0.00m;
                    tbOptael20kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 50,00. For example, 250,00 gives 5, and "5*50,00" evaluates to 250. Return or
        /// Down leads to 100 kr.
        /// </summary>
        private void tbOptael50krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael50krBelob, tbOptael50kr, "/50,00");
                if (CalculateAntalCheck(tbOptael50kr, tbOptael50krBelob, "*50,00"))
                {
                     CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael20krBelob.Focus();
                        tbOptael20krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael100krBelob.Focus();
                        tbOptael100krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael50krBelob.Focus();
                    tbOptael50krBelob.SelectAll();
                    tbOptael50krBelob.Value = 0.00m;
                    tbOptael50kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 100,00. For example, 300,00 gives 3, and the check evaluates "3*100,00" to
        /// 300, which equals the entered 300,00.
        /// </summary>
        private void tbOptael100krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael100krBelob, tbOptael100kr, "/100,00");
                if (CalculateAntalCheck(tbOptael100kr, tbOptael100krBelob, "*100,00"))
                {
                     CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael50krBelob.Focus();
                        tbOptael50krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael200krBelob.Focus();
                        tbOptael200krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael100krBelob.Focus();
                    tbOptael100krBelob.SelectAll();
                    tbOptael100krBelob.Value = 0.00m;
                    tbOptael100kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 200,00. For example, 600,00 gives 3, and "3*200,00" evaluates to 600. Up
        /// leads to 100 kr, and Return or Down to 500 kr.
        /// </summary>
        private void tbOptael200krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael200krBelob, tbOptael200kr, "/200,00");
                if (CalculateAntalCheck(tbOptael200kr, tbOptael200krBelob, "*200,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael100krBelob.Focus();
                        tbOptael100krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael500krBelob.Focus();
                        tbOptael500krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael200krBelob.Focus();
                    tbOptael200krBelob.SelectAll();
                    tbOptael200krBelob.Value = 0.00m;
                    tbOptael200kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 500,00. For example, 1500,00 gives 3, checked as "3*500,00" = 1500. Return or
        /// Down leads to 1000 kr, the last amount field.
        /// </summary>
        private void tbOptael500krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael500krBelob, tbOptael500kr, "/500,00");
                if (CalculateAntalCheck(tbOptael500kr, tbOptael500krBelob, "*500,00"))
                {
                     CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael200krBelob.Focus();
                        tbOptael200krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael1000krBelob.Focus();
                        tbOptael1000krBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael500krBelob.Focus();
                    tbOptael500krBelob.SelectAll();
                    tbOptael500krBelob.Value = 0.00m;
                    tbOptael500kr.Value = 0;

                }
            }
        }
        /// <summary>
        /// Face value 1000,00. For example, 2000,00 gives 2, checked as "2*1000,00" = 2000. Here
        /// Return or Down closes the loop by going to 50 øre, which matches the Up wrap in the 50
        /// øre handler.
        /// </summary>
        private void tbOptael1000krBelob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael1000krBelob, tbOptael1000kr, "/1000,00");
                if (CalculateAntalCheck(tbOptael1000kr, tbOptael1000krBelob, "*1000,00"))
                {
                    CalculateTotal();
                    CalculateAfterIndtastOptael();
                    if (e.KeyCode == Keys.Up)
                    {
                        tbOptael500krBelob.Focus();
                        tbOptael500krBelob.SelectAll();
                    }
                    else
                    {
                        tbOptael50OreBelob.Focus();
                        tbOptael50OreBelob.SelectAll();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Det tastede beløb er ikke korrekt!", "www.landaro.example",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tbOptael1000krBelob.Focus();
                    tbOptael1000krBelob.SelectAll();
                    tbOptael1000krBelob.Value = 0.00m;
                    tbOptael1000kr.Value = 0;

                }
            }
        }
        private void tbOptaelValutaBelob_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Like the other count fields, the 50 øre count field computes the amount from the count
        /// and updates the totals before moving focus.
        /// </summary>
        private void tbOptael50Ore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                // The direction is reversed from the amount handlers: the count is the source, the
                // amount field is the target, and the operator multiplies. For example, 7 coins
                // give "7*0,50", that is 3,50.
                CalculateAntal(tbOptael50Ore, tbOptael50OreBelob, "*0,50");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    // Up from the first count field goes to the currency count field, not to the
                    // 1000 kr count.
                    tbOptaelValuta.Focus();
                    tbOptaelValuta.SelectAll();
                }
                else
                {
                    tbOptael1kr.Focus();
                    tbOptael1kr.SelectAll();
                }
            }
        }
        /// <summary>
        /// Count-first entry: the amount is the count times the face value, and any whole count is
        /// valid, so no check or reset is needed. For example, 4 × 2,00 gives 8,00.
        /// </summary>
        private void tbOptael1kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                // No check follows, so the amount field is simply overwritten with the product,
                // replacing any amount typed there before.
                CalculateAntal(tbOptael1kr, tbOptael1krBelob, "*1,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael50Ore.Focus();
                    tbOptael50Ore.SelectAll();
                }
                else
                {
                    tbOptael2kr.Focus();
                    tbOptael2kr.SelectAll();
                }

            }
        }
        /// <summary>
        /// Face value 2,00. For example, 6 coins give 12,00. Up returns to the 1 kr count, and
        /// Return or Down continues to the 5 kr count.
        /// </summary>
        private void tbOptael2kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael2kr, tbOptael2krBelob, "*2,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael1kr.Focus();
                    tbOptael1kr.SelectAll();
                }
                else
                {
                    tbOptael5kr.Focus();
                    tbOptael5kr.SelectAll();
                }

            }
        }
        /// <summary>
        /// Face value 5,00. For example, 3 coins give 15,00. Up returns to the 2 kr count, and
        /// Return or Down continues to the 10 kr count.
        /// </summary>
        private void tbOptael5kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael5kr, tbOptael5krBelob, "*5,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael2kr.Focus();
                    tbOptael2kr.SelectAll();
                }
                else
                {
                    tbOptael10kr.Focus();
                    tbOptael10kr.SelectAll();
                }

            }
        }
        /// <summary>
        /// Face value 10,00. For example, 9 coins give 90,00. Up returns to the 5 kr count, and
        /// Return or Down continues to the 20 kr count.
        /// </summary>
        private void tbOptael10kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael10kr, tbOptael10krBelob, "*10,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael5kr.Focus();
                    tbOptael5kr.SelectAll();
                }
                else
                {
                    tbOptael20kr.Focus();
                    tbOptael20kr.SelectAll();
                }

            }
        }
        /// <summary>
        /// Face value 20,00. For example, 5 notes give 100,00. Up returns to the 10 kr count, and
        /// Return or Down moves on to the 50 kr count field.
        /// </summary>
        private void tbOptael20kr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateAntal(tbOptael20kr, tbOptael20krBelob, "*20,00");
                CalculateTotal();
                CalculateAfterIndtastOptael();
                if (e.KeyCode == Keys.Up)
                {
                    tbOptael10kr.Focus();
                    tbOptael10kr.SelectAll();
                }
                else
                {
                    tbOptael50kr.Focus();
                    tbOptael50kr.SelectAll();
                }

            }
        }

        #endregion
    }
}
