/*
 * Keeps a work order's planned start and end dates in step with their pickers, creates a
 * production from the active work-order line, and lets the user choose batch or serial numbers for
 * the current line. The date handlers compare the picker with the value stored on
 * CurrentWo_TmpHeader and call SetStartEndDates only when the calendar day differs.
 * SetStartEndDates detaches those handlers while it writes the pickers and the header, then
 * reattaches them. Create_mps_table_tmp reads the active rows of Grid_list and GridLines and
 * collects error texts in a list instead of returning early, then shows them one by one if nothing
 * succeeded. The batch/serial handler opens a chooser dialog for CurrentWo_TmpLine and stores the
 * result through AddLineBatchSerieNo.
 */
using Landaro.Business.Resources.Extensions;
using Landaro.Business.Resources.Extensions.Domain;
using Landaro.DAL;
using Landaro.Efapp.App.Resources.Extensions;
using Landaro.Efapp.App.Resources.Extensions.Data.Models;
using Landaro.Efapp.App.Resources.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using Landaro.Utilities.Enities;
//using Landaro.Utilities.Enities.inven_class.location_class; (a class, not a namespace)
using Landaro.Utilities.GlobalEFVariables;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Settings;
using global_cache;
using GlobalCacheAll;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Builds a diagnostic text block from the current header's Id and BilagsNr, a null flag
        /// for the header and the caller's extra text; for example, a null header yields "wo_id:
        /// 0", "wo_no: 0" and "DC_is_null: True". The empty catch means an exception while reading
        /// the header still returns the text with whatever values were set before it.
        /// </summary>
        private string Get_error_detail(string exstra_msg)
        {
            int int_id = 0, int_wono = 0;
            bool isnull = false;
            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    isnull = false;

                    // Convert.ToString turns a null value into an empty string, so TryParse fails
                    // and the id stays 0 rather than throwing.
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out int_id);
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out int_wono);
                }
                else
                {
                    isnull = true;
                }
            }
            catch { }
            return
                Environment.NewLine + "wo_id: " + int_id.ToString() + Environment.NewLine + "wo_no: " + int_wono.ToString() + Environment.NewLine +
                "DC_is_null: " + isnull.ToString()+ Environment.NewLine + exstra_msg + Environment.NewLine;
        }

        /// <summary>
        /// Only a change of calendar day triggers recalculation, so a time-only difference is
        /// ignored; a null or unparseable stored start leaves my_var2 at DateTime.MinValue, so any
        /// picked date counts as a change.
        /// </summary>
        private void Cb_planned_start_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime.TryParse(Convert.ToString(Cb_planned_start_date.Value), out DateTime my_var1);
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out DateTime my_var2);
            if (my_var1.Date != my_var2.Date)
            {
                SetStartEndDates("startdate");
            }
        }

        /// <summary>
        /// Mirrors the start-date check for the end date and asks SetStartEndDates to rebuild the
        /// end side.
        /// </summary>
        private void Cb_planned_end_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime.TryParse(Convert.ToString(Cb_planned_end_date.Value), out DateTime my_var1);
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out DateTime my_var2);
            if (my_var1.Date != my_var2.Date)
            {
                SetStartEndDates("enddate");
            }
        }

        private void Cb_planned_start_time_ValueChanged(object sender, EventArgs e)
        {
        }

        private void Cb_planned_end_time_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cbLevDato_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing the drop-down runs the Leave logic at once, so a date picked from the calendar
        /// is applied without moving focus away.
        /// </summary>
        private void cbLevDato_AfterCloseUp(object sender, EventArgs e)
        {
            cbLevDato_Leave(sender, e);
        }

        /// <summary>
        /// Closing the end-date drop-down runs the day comparison straight away instead of waiting
        /// for a later value change.
        /// </summary>
        private void Cb_planned_end_date_AfterCloseUp(object sender, EventArgs e)
        {
            Cb_planned_end_date_ValueChanged(sender, e);
        }

        private void Cb_planned_end_time_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The end time picked is put on the end date; an end before the start is not taken.
        /// </summary>
        private void Cb_planned_end_time_Leave(object sender, EventArgs e)
        {
            // Nothing is changed when there is no header or when either picker does not hold a
            // date.
            if (CurrentWo_TmpHeader == null || !tools.IsDate(Cb_planned_end_date.Value) || !tools.IsDate(Cb_planned_end_time.Value)) return;
            // Combines the day from the date picker with the time of day from the time picker; for
            // example, day D with 15:30 in the time picker gives D at 15:30.
            DateTime DtEnd = Convert.ToDateTime(Cb_planned_end_date.Value).Date.Add(Convert.ToDateTime(Cb_planned_end_time.Value).TimeOfDay);
            // A null start accepts any end, and an end equal to the start is accepted; a rejected
            // end leaves the header unchanged, and the pickers are not reset here.
            if (CurrentWo_TmpHeader.OpgPlanStartDate == null || DtEnd >= CurrentWo_TmpHeader.OpgPlanStartDate)
            {
                CurrentWo_TmpHeader.OpgPlanSlutDate = DtEnd;
            }
        }

        /// <summary>
        /// Rebuilds the planned start or end from the pickers, where TimeChanged is "startdate" or
        /// "enddate" compared case-insensitively. The edited side gets the configured default hour,
        /// and an end before the start is moved to one hour after the start. Pickers and header are
        /// then written for the edited side, and for the end side whenever that one-hour clamp
        /// applied.
        /// </summary>
        private void SetStartEndDates(string TimeChanged)
        {
            // remove event handlers
            Cb_planned_start_date.ValueChanged -= new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            // Without detaching, the Value assignments further down would raise ValueChanged and
            // call back into this method while it is still running.
            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_date.ValueChanged -= new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

            // An empty picker falls back to today at midnight; if IsDate accepts the value but the
            // text does not parse, TryParse leaves DtStart at DateTime.MinValue.
            DateTime DtStart = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_start_date.Value))
            {
                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out DtStart);
            }
            if (TimeChanged.ToLower() == "startdate")
            {
                // Editing the start date replaces its time with wo_start_time hours; for example,
                // a setting of 7 gives 07:00 on the picked day.
                DtStart = DtStart.Date.AddHours(Landaro.Parameters.workorder_settings.wo_start_time);
            }
            DateTime DtEnd = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_end_date.Value))
            {
                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out DtEnd);
            }
            if (TimeChanged.ToLower() == "enddate")
            {
                // Editing the end date likewise replaces its time with wo_end_time hours on the
                // picked day.
                DtEnd = DtEnd.Date.AddHours(Landaro.Parameters.workorder_settings.wo_end_time);
            }

            // An end earlier than the start is pushed to one hour after it; for example, start D
            // 07:00 with a stored end of D-1 16:00 becomes end D 08:00.
            if (DtEnd < DtStart)
            {
                DtEnd = DtStart.AddHours(1);
            }

            if (TimeChanged.ToLower() == "startdate")
            {
                Cb_planned_start_date.Value = DtStart;
                Cb_planned_start_time.Value = DtStart;
                CurrentWo_TmpHeader.OpgPlanStartDate = DtStart;
            }

            // The end is written when it was edited or when the clamp produced start plus one
            // hour, so the example above writes D 08:00 to both end pickers and the header; an end
            // that was already exactly one hour after the start also matches and is rewritten
            // unchanged.
            if (TimeChanged.ToLower() == "enddate" || DtEnd == DtStart.AddHours(1))
            {
                Cb_planned_end_date.Value = DtEnd;
                Cb_planned_end_time.Value = DtEnd;
                CurrentWo_TmpHeader.OpgPlanSlutDate = DtEnd;
            }

            // assign event handlers
            Cb_planned_start_date.ValueChanged += new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_date.ValueChanged += new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }

        /// <summary>
        /// Hovering over any element of the list gives it focus if it does not already have it, so
        /// it reacts to input without a click.
        /// </summary>
        private void Lv_employees_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (!Lv_employees.Focused)
            {
                Lv_employees.Focus();
            }
        }

        /// <summary>
        /// Creates a production for the active GridLines row when that row is a saved Vare line
        /// whose item is of type Styklit and has no production yet. Returns true after a successful
        /// creation or when the user answers No to the prompt. Otherwise it returns false after
        /// showing the collected messages, or a generic message if the list is empty.
        /// </summary>
        private bool Create_mps_table_tmp()
        {
            bool my_bool = false;
            List<string> list_err = new List<string>();
            string caption = "";
            List<string> list_modcheck_errors = new List<string>();

            RemoveTmpLine(false);

            // Both grids need an active row; an active line row whose Index is -1 is treated as no
            // selection.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Index != -1 && Grid_list.ActiveRow != null)
            {
                string ekspnr = "";
                string mpsnr = "";

                ekspnr = GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();
                // An EkspNr of the form "P|number" marks a line that already has a production;
                // "P|123" splits into two parts and reports 123, while "P|1|2" has three parts and
                // leaves the number empty in the message.
                if (ekspnr.StartsWith("P|"))
                {
                    char[] trimchar = new char[] { '|' };
                    string[] snr = ekspnr.Split(trimchar);
                    mpsnr = "";
                    if (snr.Length == 2)
                    {
                        mpsnr = snr[1];
                    }
                    list_err.Add("Produktion " + mpsnr + " er oprette til denne linje! ");
                }
                else
                {
                    if (!ekspnr.StartsWith("P|"))
                    {
                        // These ids stay 0 when their cells are null or not numeric; a line id of
                        // 0 later means the line has not been saved.
                        int int_mpsno = 0, int_BilagsNr = 0, int_id_receiver = 0, int_id_line_receiver = 0;
                        string item_no = "", note = "";
                        if (Grid_list.ActiveRow.Cells["id"].Value != null)
                        {
                            int.TryParse(Grid_list.ActiveRow.Cells["id"].Value.ToString(), out int_id_receiver);
                        }
                        if (GridLines.ActiveRow.Cells["id"].Value != null)
                        {
                            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out int_id_line_receiver);
                        }
                        int defloc = Landaro.Parameters.inventory_settings.default_location;
                        int locnr = -1;
                        if (GridLines.ActiveRow.Cells["Lokation"].Value != null)
                        {
                            int.TryParse(GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out locnr);
                        }
                        // A null Lokation cell keeps -1 and a failed parse sets 0, so both cases,
                        // and any stored value of 0 or below, fall back to the default location.
                        if (locnr <= 0)
                        {
                            locnr = defloc;
                        }
                        note = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                        decimal dc_amount = 0.00M;
                        // A non-numeric Antal leaves the amount at 0, and it is passed on in that
                        // form because no check here rejects it.
                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out dc_amount);

                        LagerVareTyper item_type = LagerVareTyper.Vare;
                        // An empty or non-numeric LinieType gives 0 before the cast to
                        // WorkorderModuls.
                        Int32.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out Int32 linetype);
                        WorkorderModuls LineType = (WorkorderModuls)linetype;

                        int_BilagsNr = 0;
                        if (GridLines.ActiveRow.Cells["BilagsNr"].Value != null)
                        {
                            int.TryParse(GridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out int_BilagsNr);
                        }

                        if (LineType == WorkorderModuls.Vare)
                        {
                            int int_item_type = 0;
                            if (GridLines.ActiveRow.Cells["Varetype"].Value != null)
                            {
                                int.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out int_item_type);
                            }
                            item_type = (LagerVareTyper)int_item_type;
                            item_no = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                            // When this test fails, the else branch adds one message for each
                            // unmet condition; for example, an empty item number on a line whose
                            // type is not Styklit adds both messages.
                            if (item_type == LagerVareTyper.Styklit && item_no != "")
                            {
                                // Only a positive line id counts as saved, because the production
                                // is tied to that line id; the message tells the user to press F3
                                // and retry.
                                if (int_id_line_receiver > 0)
                                {
                                    // Answering No sets my_bool to true further down, so declining
                                    // is not reported as an error.
                                    if (Landaro.Utilities.LandaroMessageBox.Show("Opret produktion", "Vare nr. " + item_no + " Antal: " + dc_amount.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The connection is disposed as soon as the creation call
                                        // returns; its da and cn are passed to the call.
                                        using (db_conn conn = new db_conn(Name))
                                        {
                                            // On success, int_mpsno holds the new production
                                            // number. The error list, caption and check list are
                                            // passed by ref, so any messages the call adds appear
                                            // in the error dialog below.
                                            if (Landaro.Functions.module_functions.create_mps_table_from_module(
                                                item_no,
                                                dc_amount,
                                                locnr,
                                                int_BilagsNr,
                                                int_id_receiver,
                                                int_id_line_receiver,
                                                note,
                                                MPSCreatedFrom.WorkOrder,
                                                ref int_mpsno, ref list_err, ref caption, ref list_modcheck_errors,
                                                conn.da,
                                                conn.cn,
                                                true))
                                            {
                                                // Writing "P|" plus the number makes the test at the
                                                // top refuse a second production for this line.
                                                GridLines.ActiveRow.Cells["EkspNr"].Value = "P|" + int_mpsno.ToString();
                                                if (GridLines.ActiveRow.Cells["note"].Value.ToString() == "")
                                                {
                                                    GridLines.ActiveRow.Cells["note"].Value = "MPS:" + int_mpsno.ToString();
                                                }
                                                else
                                                {
                                                    // The prefix is added only if the result stays under
                                                    // 150 characters, otherwise the note is left as it
                                                    // was; for example, production 42 with a
                                                    // 145-character note gives 7 + 145 = 152, so nothing
                                                    // changes.
                                                    if (("MPS:" + int_mpsno.ToString() + " " + GridLines.ActiveRow.Cells["note"].Value.ToString()).Length < 150)
                                                    {
                                                        GridLines.ActiveRow.Cells["note"].Value = "MPS:" + int_mpsno.ToString() + " " + GridLines.ActiveRow.Cells["note"].Value;
                                                    }
                                                }
                                                // Commits the edited cells to the grid's bound data
                                                // before the confirmation popup is shown.
                                                GridLines.UpdateData();

                                                my_bool = true;
                                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Produktion", "MPS nr.:(" + int_mpsno.ToString() + ")  Vare nr.:" + item_no + Environment.NewLine + "Antal:" + dc_amount.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet", "MPS nr. " + int_mpsno.ToString(), "MPS" + int_mpsno.ToString(), new Size(300, 200));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        my_bool = true;
                                    }
                                }
                                else
                                {
                                    my_bool = false;
                                    list_err.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                                }
                            }
                            else
                            {
                                my_bool = false;
                                if (item_no == "")
                                {
                                    list_err.Add("Varenummer skal udfyldes!");
                                }
                                if (item_type != LagerVareTyper.Styklit)
                                {
                                    list_err.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                                }
                            }
                        }
                        else
                        {
                            my_bool = false;
                            list_err.Add("Produktion kan kun oprettes på linjetype Vare!");
                        }
                    }
                }
            }
            else
            {
                list_err.Add("Ingen aktiv linje valgt!");
            }

            // Messages are shown only when nothing was created and the prompt was not declined; an
            // empty list still gets the generic message.
            if (!my_bool)
            {
                if (list_err.Count() > 0)
                {
                    if (list_err.Count() > 1)
                    {
                        // Replaces the Yes and No captions so the buttons read as "show next" and
                        // "show no more" for this paged dialog.
                        MessageBoxButton_caption_Landaro _cc = new MessageBoxButton_caption_Landaro();
                        _cc.use_MessageBoxButtonYes_caption = true;
                        _cc.MessageBoxButtonYes_caption = "Vis næste meddelse";
                        _cc.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";


                        bool DialogOK = false;
                        int count = 0;

                        // Shows the messages one at a time: Yes moves on, No stops, and the loop
                        // ends after the last one; for example, with three messages, two Yes
                        // answers show messages 1, 2 and 3.
                        while (!DialogOK)
                        {
                            count++;
                            DialogResult Result = Landaro.Utilities.MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + count.ToString() + " af " + list_err.Count().ToString() + "\n\n" + list_err[count - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, _cc);
                            if (Result == DialogResult.No)
                            {
                                DialogOK = true;
                            }
                            if (count == list_err.Count())
                            {
                                DialogOK = true;
                            }
                        }

                        // The flag was set to true above, so this normally resets the shared
                        // button captions for later message boxes.
                        if (_cc.use_MessageBoxButtonYes_caption)
                        {
                            Landaro.Utilities.MessageBoxLandaroUtil.nulstil_caption();
                        }

                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Oprettelesfejl:\n\n" + list_err[0], "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Der opstod en fejl under oprettelse!", "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return my_bool;
        }

        /// <summary>
        /// Production creation runs only when the production license flag is set; otherwise the
        /// user gets a license message instead.
        /// </summary>
        private void Create_mps_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Production)
            {
                Create_mps_table_tmp();
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Show_batch_serie_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.BatchSerie)
            {
                // Only a saved line (Id above 0) can have batch or serial numbers chosen;
                // otherwise the handler does nothing.
                if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                {
                    string batch_nr = "";
                    string serie_nr = "";
                    string inven_balance_batch_nr = "";
                    string inven_balance_serie_nr = "";
                    // A line without an item number gets the "no batch needed" message. When the
                    // batch/serial check below returns false, the handler returns without any
                    // message.
                    if (CurrentWo_TmpLine.VareNr != "")
                    {
                        int receiver_line_id = CurrentWo_TmpLine.Id;
                        // The decision is made from the item's batch and serial code fields for
                        // the work-order line module type.
                        if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(
                            batch_seriel_line_module_type.wo_line,
                            _item_batch_no_code, _item_serie_no_code))
                        {
                            batch_nr = CurrentWo_TmpLine.batch_number;
                            serie_nr = CurrentWo_TmpLine.serial_number;
                            // The line's numbers from before the dialog are kept so
                            // AddLineBatchSerieNo receives both the old values and the dialog's
                            // new choice.
                            inven_balance_batch_nr = batch_nr;
                            inven_balance_serie_nr = serie_nr;
                            decimal dc_amount = 0.00M;
                            decimal.TryParse(CurrentWo_TmpLine.Antal.ToString(), out dc_amount);
                            // A zero amount cannot be split into batch or serial numbers, so the
                            // dialog is not opened and a message is shown.
                            if (dc_amount != 0.00M)
                            {
                                batch_serie_no_choose_form batch_serie_no_choose_form1 = new batch_serie_no_choose_form(MainModuls.Produktion, CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, dc_amount, CurrentWo_TmpHeader.Id, receiver_line_id, CurrentWo_TmpHeader.BilagsNr, batch_nr, serie_nr, _item_batch_no_code, _item_serie_no_code);
                                // Only an OK result stores the chosen numbers; cancelling leaves
                                // the line as it was.
                                if (batch_serie_no_choose_form1.ShowDialog() == DialogResult.OK)
                                {
                                    AddLineBatchSerieNo(batch_serie_no_choose_form1, receiver_line_id, inven_balance_batch_nr, inven_balance_serie_nr);
                                }
                                // This cleanup runs whether or not OK was pressed. It is skipped
                                // when the dialog reports it was closed by another user, and it
                                // deletes a closed serial posting only when exactly one is listed.
                                if (!batch_serie_no_choose_form1._closed_by_another_user)
                                {
                                    if (batch_serie_no_choose_form1.list_inven_serie_no_closed.Count() == 1)
                                    {
                                        using (db_conn conn = new db_conn(Name))
                                        {
                                            // Delete wo serie clossed posting
                                            Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_serie_no_choose_form1.list_inven_serie_no_closed[0].id, conn.cn);
                                        }
                                    }
                                }
                                // A form shown with ShowDialog is not disposed when it closes, so
                                // it is disposed here after its lists have been read.
                                batch_serie_no_choose_form1.Dispose();
                            }
                            else
                            {
                                Landaro.Utilities.LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
