/*
 * Lets a user settle part of a posting's remaining balance on a grid row. Double-clicking the
 * settle-amount cell adds the row's remaining amounts to its settle amounts and opens the row's
 * edit template. The save button reads the typed amount, sets the row's LineMark and passes the
 * amount to VerifyDelUdligning. That method checks the amount against the sign and size of the
 * remaining balance and writes the new settle and remaining amounts into the row. An accepted edit
 * is committed with AcceptChanges and a rejected one is rolled back with RejectChanges; every
 * method works on gridUdligninger_2.ActiveRow, so the active row must be the row being edited.
 */
using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using ToolLib;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reloads the grid for the list status picked on the radio button. When any lines are
        /// marked, the user must confirm first, because the reload runs NulstilUdligninger_2 and
        /// then GetData(0, post_status), and the prompt warns that marked lines will be unmarked.
        /// </summary>
        private void rbShowOpenAll_ValueChanged(object sender, EventArgs e)
        {
            // At zero marked lines the change is applied at once in the else branch, with no
            // prompt.
            if (_linesMarkedCount > 0)
            {
                if (MessageBox.Show("Advarsel! Alle afmærkede linjer vil blive afmarkeret\nEr du sikker?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The reset runs before the new status is parsed and loaded, in the same order
                    // as the unprompted path below.
                    NulstilUdligninger_2();
                    // The radio button's value string is parsed as a list_status name. It must
                    // therefore be a member name of list_status, or Enum.Parse throws.
                    post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                    GetData(0, post_status);
                }
                else
                {
                    // The handler unhooks itself before setting the value back. Otherwise that
                    // programmatic change would raise ValueChanged again, re-enter this method and
                    // show the prompt a second time. It is hooked again right after the value is
                    // restored.
                    this.rbShowOpenAll.ValueChanged -= new System.EventHandler(this.rbShowOpenAll_ValueChanged);

                    // The list shown (post_status) is chosen again to undo the user's click.
                    rbShowOpenAll.Value = post_status.ToString();

                    this.rbShowOpenAll.ValueChanged += new System.EventHandler(this.rbShowOpenAll_ValueChanged);
                }
            }
            else
            {
                // Same reset, parse and load sequence as the confirmed path. Without marked lines
                // there is nothing to warn about.
                NulstilUdligninger_2();
                post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                GetData(0, post_status);
            }
        }

        /// <summary>
        /// Opens the row edit template when the UdlignBelobVAL cell of an open, non-draft row is
        /// double-clicked. It first adds each remaining amount to its settle amount. For example,
        /// with UdlignBelobVAL 0 and RestBelobVAL 250, the cell becomes 250, and RestBelobRV is
        /// added to UdlignBelobRV in the same way. Any exception is caught and logged, so a
        /// double-click never ends in an unhandled error.
        /// </summary>
        private void gridUdligninger_2_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == "UdlignBelobVAL")
                {
                    // The row qualifies only when both Closed and LineMarkKladde are false. A null
                    // or non-bool value in either cell throws on the cast and lands in the catch
                    // below.
                    if ((bool)gridUdligninger_2.ActiveRow.Cells["Closed"].Value == false && (bool)gridUdligninger_2.ActiveRow.Cells["LineMarkKladde"].Value == false)
                    {
                        if (e.Cell.Column.Key == "UdlignBelobVAL")
                        {
                            // Both LineMark branches perform the same two additions, so the mark's
                            // value does not change the result.
                            if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "")
                            {
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                            }
                            else if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() != "")
                            {
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                            }

                            // The label takes the row's currency from the Valuta cell. The
                            // template's amount box is bound to UdlignBelobVAL, and the save
                            // handler reads that box's text.
                            lUdligningBelob.Text = "Udligningsbeløb " + gridUdligninger_2.ActiveRow.Cells["Valuta"].Value.ToString();
                            tbUdlignBelobVAL.ColumnKey = "UdlignBelobVAL";

                            // The template opens after the cells are updated, so it shows the
                            // increased settle amounts.
                            e.Cell.Row.ShowEditTemplate();
                        }
                        else if (e.Cell.Column.Key == "UdlignBelobRV")
                        {
                            if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "")
                            {
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                            }
                            else if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() != "")
                            {
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                                gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value + (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                            }

                            // Here the label has no currency suffix and the amount box is bound to
                            // UdlignBelobRV.
                            lUdligningBelob.Text = "Udligningsbeløb";
                            tbUdlignBelobVAL.ColumnKey = "UdlignBelobRV";

                            e.Cell.Row.ShowEditTemplate();
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // The timestamp passed to the log is made file-name friendly: slashes and spaces
                // become underscores and colons are dropped. For example, a time shown as 10:15:30
                // becomes 101530.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs gridUdligninger_2_DoubleClickCell (#LineMarkKladde)", x, "");
            }
        }

        /// <summary>
        /// Validates a typed settle amount against the active row's remaining amount. On success it
        /// writes the new settle and remaining amounts into the row and returns true. It returns
        /// false when a check fails or any exception occurs, and exceptions are logged first. The
        /// column name picks which remaining amount is checked: RestBelobVAL for UdlignBelobVAL and
        /// RestBelobRV for UdlignBelobRV. Any other name returns false and changes nothing.
        /// </summary>
        private bool VerifyDelUdligning(decimal _tastUdlignBelob, string _columnName, decimal _kurs)
        {
            bool retResult = false;

            try
            {
                if (_columnName == "UdlignBelobVAL")
                {
                    decimal _UdlignBelobVALtast = _tastUdlignBelob;
                    // The rate is applied as a percentage. For example, an amount of 200 at _kurs
                    // 745 gives 200 * 7.45 = 1490. A _kurs of 0, which the caller uses when
                    // parsing fails, gives 0.
                    decimal _UdlignBelobRV = (_tastUdlignBelob * (_kurs / 100));
                    decimal _UdlignBelobVAL = _tastUdlignBelob;
                    // These casts throw if a cell holds DBNull or a non-decimal value. The catch
                    // then logs the error and the method returns false without touching the row.
                    decimal _RestBelobVALaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                    decimal _RestBelobRVaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                    decimal _BelobVALdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobVAL"].Value;
                    decimal _BelobRVdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobRV"].Value;
                    decimal _RestABSBelobVALaktuel = _RestBelobVALaktuel > 0 ? _RestBelobVALaktuel : (_RestBelobVALaktuel * -1);
                    decimal _RestABSBelobRVaktuel = _RestBelobRVaktuel > 0 ? _RestBelobRVaktuel : (_RestBelobRVaktuel * -1);

                    bool _continue = true;

                    // The amount must lie between zero and the remaining amount, on the same side
                    // of zero. For a remaining amount of -300, the value -100 passes, -400 is
                    // rejected as exceeding the remainder and 50 is rejected for the wrong sign. A
                    // positive remainder mirrors this, so 0 up to the remainder passes.
                    if (_RestBelobVALaktuel < 0)
                    {
                        if (_tastUdlignBelob < _RestBelobVALaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob > 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_RestBelobVALaktuel > 0)
                    {
                        if (_tastUdlignBelob > _RestBelobVALaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob < 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_tastUdlignBelob != 0)
                    {
                        MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _continue = false;
                    }

                    // When the remaining balance is exactly zero, only an amount of zero passes.
                    if (_continue)
                    {
                        // The converted amount goes into UdlignBelobRV, and each remaining amount
                        // is reduced in its own currency. For example, with remainders 500 VAL and
                        // 3725 RV, typing 200 at _kurs 745 leaves 300 VAL and 3725 - 1490 = 2235
                        // RV.
                        gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = _UdlignBelobRV;

                        _RestBelobVALaktuel = _RestBelobVALaktuel - _UdlignBelobVALtast;
                        _RestBelobRVaktuel = _RestBelobRVaktuel - _UdlignBelobRV;

                        gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value = _RestBelobVALaktuel;
                        gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value = _RestBelobRVaktuel;

                        retResult = true;
                    }
                    else
                    {
                        retResult = false;
                    }
                    
                }
                else if (_columnName == "UdlignBelobRV")
                {
                    // This branch checks the typed amount against RestBelobRV with the same sign
                    // and size rules, including the zero-remainder rule. The rate is not used
                    // here.
                    decimal _UdlignBelobVALtast = _tastUdlignBelob;
                    decimal _UdlignBelobRVtast = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value;
                    decimal _RestBelobVALaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                    decimal _RestBelobRVaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                    decimal _BelobVALdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobVAL"].Value;
                    decimal _BelobRVdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobRV"].Value;
                    decimal _RestABSBelobVALaktuel = _RestBelobVALaktuel > 0 ? _RestBelobVALaktuel : (_RestBelobVALaktuel * -1);
                    decimal _RestABSBelobRVaktuel = _RestBelobRVaktuel > 0 ? _RestBelobRVaktuel : (_RestBelobRVaktuel * -1);

                    bool _continue = true;

                    if (_RestBelobRVaktuel < 0)
                    {
                        if (_tastUdlignBelob < _RestBelobRVaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob > 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_RestBelobRVaktuel > 0)
                    {
                        if (_tastUdlignBelob > _RestBelobRVaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob < 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_tastUdlignBelob != 0)
                    {
                        MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _continue = false;
                    }

                    if (_continue)
                    {
                        // On success the typed amount is written to UdlignBelobVAL and subtracted
                        // unchanged from both remaining amounts. For example, remainders of 200
                        // VAL and 1000 RV with 100 typed become 100 and 900.
                        gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = _tastUdlignBelob;

                        _RestBelobVALaktuel = _RestBelobVALaktuel - _tastUdlignBelob;
                        _RestBelobRVaktuel = _RestBelobRVaktuel - _tastUdlignBelob;

                        gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value = _RestBelobVALaktuel;
                        gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value = _RestBelobRVaktuel;

                        retResult = true;
                    }
                    else
                    {
                        retResult = false;
                    }
                }

            }
            catch (Exception x)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs VerifyDelUdligning", x, "");
                retResult = false;
            }

            return retResult;
        }

        /// <summary>
        /// An overload without a rate. It applies the same sign and size checks, but it has no
        /// branch for a remaining amount of exactly zero. With a zero remainder, any typed amount
        /// therefore passes and is applied. The typed amount is never converted.
        /// </summary>
        private bool VerifyDelUdligning(decimal _tastUdlignBelob, string _columnName)
        {
            bool retResult = false;

            try
            {
                if (_columnName == "UdlignBelobVAL")
                {
                    decimal _UdlignBelobVALdb = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value;
                    decimal _UdlignBelobVALtast = _tastUdlignBelob;
                    decimal _RestBelobVALaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                    decimal _RestBelobRVaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                    decimal _BelobVALdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobVAL"].Value;
                    decimal _BelobRVdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobRV"].Value;
                    decimal _RestABSBelobVALaktuel = _RestBelobVALaktuel > 0 ? _RestBelobVALaktuel : (_RestBelobVALaktuel * -1);
                    decimal _RestABSBelobRVaktuel = _RestBelobRVaktuel > 0 ? _RestBelobRVaktuel : (_RestBelobRVaktuel * -1);

                    bool _continue = true;

                    if (_RestBelobVALaktuel < 0)
                    {
                        if (_tastUdlignBelob < _RestBelobVALaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob > 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_RestBelobVALaktuel > 0)
                    {
                        if (_tastUdlignBelob > _RestBelobVALaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob < 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }

                    if (_continue)
                    {
                        // In this branch the typed amount is written to UdlignBelobRV and
                        // subtracted as is from both RestBelobVAL and RestBelobRV.
                        gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value = _tastUdlignBelob;

                        _RestBelobVALaktuel = _RestBelobVALaktuel - _UdlignBelobVALtast;
                        _RestBelobRVaktuel = _RestBelobRVaktuel - _UdlignBelobVALtast;

                        gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value = _RestBelobVALaktuel;
                        gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value = _RestBelobRVaktuel;

                        retResult = true;
                    }
                    else
                    {
                        retResult = false;
                    }

                }
                else if (_columnName == "UdlignBelobRV")
                {
                    decimal _UdlignBelobVALtast = _tastUdlignBelob;
                    decimal _UdlignBelobRVdb = (decimal)gridUdligninger_2.ActiveRow.Cells["UdlignBelobRV"].Value;
                    decimal _RestBelobVALaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value;
                    decimal _RestBelobRVaktuel = (decimal)gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value;
                    decimal _BelobVALdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobVAL"].Value;
                    decimal _BelobRVdb = (decimal)gridUdligninger_2.ActiveRow.Cells["BelobRV"].Value;
                    decimal _RestABSBelobVALaktuel = _RestBelobVALaktuel > 0 ? _RestBelobVALaktuel : (_RestBelobVALaktuel * -1);
                    decimal _RestABSBelobRVaktuel = _RestBelobRVaktuel > 0 ? _RestBelobRVaktuel : (_RestBelobRVaktuel * -1);

                    bool _continue = true;

                    // Checks against RestBelobRV use the same rules as the VAL branch above.
                    if (_RestBelobRVaktuel < 0)
                    {
                        if (_tastUdlignBelob < _RestBelobRVaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob > 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }
                    else if (_RestBelobRVaktuel > 0)
                    {
                        if (_tastUdlignBelob > _RestBelobRVaktuel)
                        {
                            MessageBox.Show("Udligningsbeløb kan ikke udligne mere end restbeløb!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                        else if (_tastUdlignBelob < 0)
                        {
                            MessageBox.Show("Udligningsbeløb og restbeløb skal tastets med samme fortegn!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _continue = false;
                        }
                    }

                    if (_continue)
                    {
                        // On success the typed amount is written to UdlignBelobVAL and subtracted
                        // unchanged from both remaining amounts.
                        gridUdligninger_2.ActiveRow.Cells["UdlignBelobVAL"].Value = _tastUdlignBelob;

                        _RestBelobVALaktuel = _RestBelobVALaktuel - _tastUdlignBelob;
                        _RestBelobRVaktuel = _RestBelobRVaktuel - _tastUdlignBelob;

                        gridUdligninger_2.ActiveRow.Cells["RestBelobVAL"].Value = _RestBelobVALaktuel;
                        gridUdligninger_2.ActiveRow.Cells["RestBelobRV"].Value = _RestBelobRVaktuel;

                        retResult = true;
                    }
                    else
                    {
                        retResult = false;
                    }
                }

            }
            catch
            {
                // Any exception, such as DBNull in a cast cell, yields false without logging,
                // unlike the overload that takes a rate.
                retResult = false;
            }

            return retResult;
        }

        /// <summary>
        /// Handles the template's save button. Non-numeric input is refused, the template is closed
        /// and all data-set changes since the last AcceptChanges are rolled back. That rollback
        /// also removes the amounts added by the double-click.
        /// </summary>
        private void buSaveLine_Click(object sender, EventArgs e)
        {
            if (!ToolCase.IsNumeric(tbUdlignBelobVAL.Text))
            {
                MessageBox.Show("Kun tal er gyldig værdi", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rowEditTemplateUdligning.Close();
                _bsKartotekPost.EndEdit();
                _dsKartotekPost.RejectChanges();
            }
            else
            {
                decimal _Kurs = 0.00m;
                // If the Kurs cell does not parse, TryParse leaves _Kurs at 0. The VAL path then
                // writes 0 to UdlignBelobRV and leaves RestBelobRV unchanged.
                Decimal.TryParse(gridUdligninger_2.ActiveRow.Cells["Kurs"].Value.ToString(), out _Kurs);

                decimal _tastUdlignBelob = Convert.ToDecimal(tbUdlignBelobVAL.Text);
                // The template is closed before the check, so any message box from
                // VerifyDelUdligning appears after the template has gone.
                rowEditTemplateUdligning.Close();

                // The branch follows the grid's active cell column. For any other column, the
                // template stays closed and the data set is neither accepted nor rejected.
                if (gridUdligninger_2.ActiveCell.Column.Key == "UdlignBelobVAL")
                {
                    // A nonzero amount marks the row "=>" when its mark is empty or "<=del=>", and
                    // any other mark is kept. An amount of zero clears the mark. The mark is set
                    // before VerifyDelUdligning runs, whatever the outcome of the check.
                    if (_tastUdlignBelob != 0)
                    {
                        if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "" || gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "<=del=>")
                        {
                            gridUdligninger_2.ActiveRow.Cells["LineMark"].Value = "=>";
                        }
                    }
                    else if (_tastUdlignBelob == 0)
                    {
                        gridUdligninger_2.ActiveRow.Cells["LineMark"].Value = "";
                    }

                    // On success, ExitEditMode and EndEdit push the cell values into the bound
                    // row. AcceptChanges then makes them the new baseline, so a later
                    // RejectChanges, such as from the cancel button, no longer undoes them.
                    if (VerifyDelUdligning(_tastUdlignBelob, "UdlignBelobVAL", _Kurs))
                    {
                        gridUdligninger_2.PerformAction(UltraGridAction.ExitEditMode);
                        _bsKartotekPost.EndEdit();
                        _dsKartotekPost.AcceptChanges();

                        // The marked-line count and both sums are refreshed in both outcomes, so
                        // they match the grid after either an accept or a rollback.
                        tbLineCount.Text = CountMarkedLines();
                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                    }
                    else
                    {
                        // On rejection, RejectChanges returns every row to its last accepted
                        // state. This also drops the amounts the double-click added to the settle
                        // cells.
                        _bsKartotekPost.EndEdit();
                        _dsKartotekPost.RejectChanges();

                        tbLineCount.Text = CountMarkedLines();
                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                    }
                }
                else if (gridUdligninger_2.ActiveCell.Column.Key == "UdlignBelobRV")
                {
                    // Same mark rules as the VAL branch. The rate is passed along, but the
                    // UdlignBelobRV branch of VerifyDelUdligning does not use it.
                    if (_tastUdlignBelob != 0)
                    {
                        if (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "" || gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "<=del=>")
                        {
                            gridUdligninger_2.ActiveRow.Cells["LineMark"].Value = "=>";
                        }
                    }
                    else if (_tastUdlignBelob == 0)
                    {
                        gridUdligninger_2.ActiveRow.Cells["LineMark"].Value = "";
                    }

                    if (VerifyDelUdligning(_tastUdlignBelob, "UdlignBelobRV", _Kurs))
                    {
                        // The commit sequence matches the VAL branch: exit edit mode, end the
                        // binding edit, then accept the changes as the new baseline.
                        gridUdligninger_2.PerformAction(UltraGridAction.ExitEditMode);
                        _bsKartotekPost.EndEdit();
                        _dsKartotekPost.AcceptChanges();

                        tbLineCount.Text = CountMarkedLines();
                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                    }
                    else
                    {
                        // The rollback matches the VAL branch, with the same refresh of the count
                        // and sums afterwards.
                        _bsKartotekPost.EndEdit();
                        _dsKartotekPost.RejectChanges();

                        tbLineCount.Text = CountMarkedLines();
                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                    }
                }

            }
        }

        /// <summary>
        /// Closes the template and discards all unaccepted data-set changes, including the
        /// remaining amounts the double-click added to the settle cells.
        /// </summary>
        private void buCancelLine_Click(object sender, EventArgs e)
        {
            rowEditTemplateUdligning.Close();
            _bsKartotekPost.EndEdit();
            _dsKartotekPost.RejectChanges();
        }
    }
}
