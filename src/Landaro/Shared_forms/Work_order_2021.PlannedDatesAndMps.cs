/*
 * Handles three jobs on the work-order form: keeping the planned start and end pickers in step
 * with CurrentWo_TmpHeader, creating a production (MPS) from the active stock-list line, and
 * opening batch/serial selection for the current line. A date handler compares the picker's
 * calendar day with the header's, then calls SetStartEndDates, which works with its own handlers
 * detached and writes the adjusted dates back to the pickers and the header. Production creation
 * runs only behind a licence check: it validates the active GridLines row, asks for confirmation
 * and calls create_mps_table_from_module. On success it marks the line's EkspNr with a "P|"
 * prefix; any collected errors are shown one at a time. Batch/serial selection also needs a
 * licence and a saved line with a non-zero quantity, and passes the dialog's result to
 * AddLineBatchSerieNo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Parameters;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region CLASS PRIVATE VOIDS/FUNCTIONS

        /// <summary>
        /// Builds a diagnostic text block with the header's Id, BilagsNr and whether the header is
        /// null, followed by exstra_msg. Values that are null or not numeric stay 0, and any
        /// exception is swallowed, so a string is always returned. With no header the block reads
        /// "wo_id: 0", "wo_no: 0", "DC_is_null: True".
        /// </summary>
        private string Get_error_detail(string exstra_msg)
        {
            int wo_id = 0;
            int wo_no = 0;
            bool dc_is_null = false;

            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    dc_is_null = false;
                    // Going through Convert.ToString and TryParse means a null or non-numeric Id
                    // gives 0 instead of throwing.
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_id);
                    Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out wo_no);
                }
                else
                {
                    dc_is_null = true;
                }
            }
            catch { }

            return Environment.NewLine + "wo_id: " + wo_id.ToString() + Environment.NewLine +
                "wo_no: " + wo_no.ToString() + Environment.NewLine +
                "DC_is_null: " + dc_is_null.ToString() + Environment.NewLine +
                exstra_msg + Environment.NewLine;
        }


        //------------------------------------------------------------
        private void Cb_planned_start_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime now_start_date;
            // If the value does not parse, TryParse yields DateTime.MinValue, so an empty picker
            // compared with a null header date counts as unchanged.
            DateTime.TryParse(Convert.ToString(this.Cb_planned_start_date.Value), out now_start_date);

            DateTime wo_start_date;
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out wo_start_date);

            // Only the calendar day is compared, so a change of time of day on the same date does
            // not trigger a recalculation.
            if (now_start_date.Date != wo_start_date.Date)
            {
                SetStartEndDates("startdate");
            }
        }
        /// <summary>
        /// Mirrors the start-date handler for the end picker and OpgPlanSlutDate, passing "enddate"
        /// when the day differs.
        /// </summary>
        private void Cb_planned_end_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime now_end_date;
            DateTime.TryParse(Convert.ToString(this.Cb_planned_end_date.Value), out now_end_date);

            DateTime wo_end_time;
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out wo_end_time);

            if (now_end_date.Date != wo_end_time.Date)
            {
                SetStartEndDates("enddate");
            }
        }
        /// <summary>
        /// Does nothing on change, but is detached and reattached together with the date handlers
        /// in SetStartEndDates.
        /// </summary>
        private void Cb_planned_start_time_ValueChanged(object sender, EventArgs e)
        {

        }
        private void Cb_planned_end_time_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// TimeChanged is matched case-insensitively against "startdate" and "enddate", and only
        /// that side gets the configured hour. Example with start time setting 7: start picker set
        /// to 10 Mar gives 10 Mar 07:00. If the end is still 9 Mar, it becomes 10 Mar 08:00, and
        /// since that equals start plus one hour, the end pickers and header are updated too.
        /// </summary>
        private void SetStartEndDates(string TimeChanged)
        {
            // The handlers are detached so that setting picker values below does not fire them
            // again and re-enter this method.
            this.Cb_planned_start_date.ValueChanged -= new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            this.Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            this.Cb_planned_end_date.ValueChanged -= new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            this.Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

            string start_date = this.Cb_planned_start_date.Value.ToString();
            DateTime? start_date_timeobj = CurrentWo_TmpHeader.OpgPlanStartDate;

            string end_date = this.Cb_planned_end_date.Value.ToString();
            DateTime? end_date_timeobj = CurrentWo_TmpHeader.OpgPlanSlutDate;



            // Falls back to today at midnight when the picker value is not recognised as a date.
            DateTime start = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(this.Cb_planned_start_date.Value))
            {
                DateTime.TryParse(this.Cb_planned_start_date.Value.ToString(), out start);
            }

            if (TimeChanged.ToLower() == "startdate")
            {
                // The configured start hour is cast to double and added to midnight of the chosen
                // day. A setting of 7 gives 07:00.
                start = start.Date.AddHours((double)Landaro.Parameters.workorder_settings.wo_start_time);
            }

            DateTime end = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(this.Cb_planned_end_date.Value))
            {
                DateTime.TryParse(this.Cb_planned_end_date.Value.ToString(), out end);
            }

            if (TimeChanged.ToLower() == "enddate")
            {
                // The configured end hour is added to midnight of the chosen end day, discarding
                // any time the picker held.
                end = end.Date.AddHours((double)Landaro.Parameters.workorder_settings.wo_end_time);
            }

            // Keeps the rule that the end is never before the start. An end earlier than the start
            // becomes exactly one hour after it.
            if (end < start)
            {
                end = start.AddHours(1);
            }

            if (TimeChanged.ToLower() == "startdate")
            {
                this.Cb_planned_start_date.Value = start;
                this.Cb_planned_start_time.Value = start;
                CurrentWo_TmpHeader.OpgPlanStartDate = start;

            }

            // End values are written when the end side changed, or when the end sits exactly one
            // hour after the start. This covers the correction above, and also a user-chosen end
            // that happens to match.
            if (TimeChanged.ToLower() == "enddate" || end == start.AddHours(1))
            {
                this.Cb_planned_end_date.Value = end;
                this.Cb_planned_end_time.Value = end;
                CurrentWo_TmpHeader.OpgPlanSlutDate = end;

            }

            // Each handler detached above is reattached once, so every picker again fires its
            // handler exactly once per change.
            this.Cb_planned_start_date.ValueChanged += new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            this.Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            this.Cb_planned_end_date.ValueChanged += new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            this.Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }
        /// <summary>
        /// Gives the employee list view focus as soon as the pointer enters one of its elements,
        /// unless it already has focus.
        /// </summary>
        private void Lv_employees_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (!this.Lv_employees.Focused)
            {
                this.Lv_employees.Focus();
            }
        }

        /// <summary>
        /// Returns true when a production was created or the user declined the confirmation. It
        /// returns false in every other case, after showing the collected errors.
        /// RemoveTmpLine(false) runs first, before the active rows are read.
        /// </summary>
        private bool Create_mps_table_tmp()
        {
            bool create_done = false;

            List<string> create_err_msg = new List<string>();
            string mps_type_desc = "";
            List<string> Lotnr_list = new List<string>();

            this.RemoveTmpLine(false);
            // Both grids need an active row, and a GridLines row with index -1 is rejected.
            if (this.GridLines.ActiveRow != null && this.GridLines.ActiveRow.Index != -1 && this.Grid_list.ActiveRow != null)
            {
                string _exp_nr = "";
                string mps_or_pro = "";
                _exp_nr = this.GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();
                // An EkspNr starting with "P|" marks a line that already has a production, and the
                // part after the bar is its number. "P|123" reports 123; an EkspNr with more than
                // one bar leaves the number empty in the message.
                if (_exp_nr.StartsWith("P|"))
                {
                    char[] splitchar = { '|' };
                    string[] arr_mps_or_pro = _exp_nr.Split(splitchar);
                    mps_or_pro = "";
                    if (arr_mps_or_pro.Length == 2)
                    {
                        mps_or_pro = arr_mps_or_pro[1];
                    }
                    create_err_msg.Add("Produktion " + mps_or_pro + " er oprette til denne linje! ");
                }
                else if (!_exp_nr.StartsWith("P|"))
                {
                    int new_mps_id = 0;
                    int wo_bilagnr = 0;
                    int wo_linje_id = 0;
                    int wo_sekvens = 0;
                    string parameter_is_not_started = "";

                    // The Grid_list row id is passed on as the sequence value and the GridLines
                    // row id as the line id. Both stay 0 when the cell is null or not numeric.
                    if (this.Grid_list.ActiveRow.Cells["id"].Value != null) Int32.TryParse(this.Grid_list.ActiveRow.Cells["id"].Value.ToString(), out wo_sekvens);
                    if (this.GridLines.ActiveRow.Cells["id"].Value != null) Int32.TryParse(this.GridLines.ActiveRow.Cells["id"].Value.ToString(), out wo_linje_id);
                    int default_loc = Landaro.Parameters.inventory_settings.default_location;

                    int lokation_id = -1;
                    if (this.GridLines.ActiveRow.Cells["Lokation"].Value != null)
                        Int32.TryParse(this.GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out lokation_id);

                    // A missing, zero or negative location falls back to
                    // inventory_settings.default_location.
                    if (lokation_id <= 0) lokation_id = default_loc;

                    // The line's Betegnelse text is passed on as parameter_is_not_started.
                    parameter_is_not_started = this.GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();

                    decimal Quantity = 0.00M;
                    Decimal.TryParse(this.GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out Quantity);
                    string item_number = "";

                    LagerVareTyper item_type = LagerVareTyper.empty;
                    int xk_TK_lin = 0;
                    Int32.TryParse(this.GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out xk_TK_lin);
                    int check_start_type = (int)xk_TK_lin;

                    wo_bilagnr = 0;
                    if (this.GridLines.ActiveRow.Cells["BilagsNr"].Value != null) Int32.TryParse(this.GridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out wo_bilagnr);

                    // Only LinieType 1 may go on. Any other value, including one that fails to
                    // parse as 0, ends with the line-type error.
                    if (check_start_type == 1)
                    {
                        int _ItemTypes = 0;
                        if (this.GridLines.ActiveRow.Cells["Varetype"].Value != null)
                            Int32.TryParse(this.GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _ItemTypes);
                        item_type = (LagerVareTyper)_ItemTypes;

                        item_number = "";
                        item_number = this.GridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                        // The item must be of type styklister and have a non-empty number.
                        // Otherwise each failing condition adds its own message below.
                        if (item_type == LagerVareTyper.styklister && item_number != "")
                        {
                            // A line id of 0 means the line has no saved id yet, so the user is
                            // told to save first.
                            if (wo_linje_id > 0)
                            {
                                if (LandaroMessageBox.Show("Opret produktion", "Vare nr. " + item_number + " Antal: " + Quantity.ToString(Landaro.Utilities.GlobalVar.use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The module function fills new_mps_id, create_err_msg,
                                        // mps_type_desc and Lotnr_list by ref. When it returns
                                        // false, create_done stays false and whatever messages it
                                        // added are shown below.
                                        if (Landaro.Functions.module_functions.create_mps_table_from_module(item_number, Quantity, lokation_id, wo_bilagnr, wo_sekvens, wo_linje_id, parameter_is_not_started, MPSCreatedFrom.Work_order, ref new_mps_id, ref create_err_msg, ref mps_type_desc, ref Lotnr_list, conn.da, conn.cn, true))
                                        {
                                            // Writing "P|" plus the new id is what makes a later
                                            // attempt on this line stop at the "already created"
                                            // check above.
                                            this.GridLines.ActiveRow.Cells["EkspNr"].Value = "P|" + new_mps_id.ToString();

                                            // An empty note becomes "MPS:<id>". Otherwise the
                                            // prefix is added only while the result stays under
                                            // 150 characters: id 42 with note "abc" gives "MPS:42
                                            // abc", and a longer result leaves the note unchanged.
                                            if (this.GridLines.ActiveRow.Cells["note"].Value.ToString() == "")
                                            {
                                                this.GridLines.ActiveRow.Cells["note"].Value = "MPS:" + new_mps_id.ToString();
                                            }
                                            else
                                            {
                                                if (("MPS:" + new_mps_id.ToString() + " " + this.GridLines.ActiveRow.Cells["note"].Value.ToString()).Length < 150)
                                                {
                                                    this.GridLines.ActiveRow.Cells["note"].Value = "MPS:" + new_mps_id.ToString() + " " + this.GridLines.ActiveRow.Cells["note"].Value;
                                                }
                                            }
                                            // Commits the edited EkspNr and note cells to the
                                            // grid's data source.
                                            GridLines.UpdateData();

                                            create_done = true;
                                            MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Produktion", "MPS nr.:(" + new_mps_id.ToString() + ")  Vare nr.:" + item_number + Environment.NewLine + "Antal:" + Quantity.ToString(Landaro.Utilities.GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet", "MPS nr. " + new_mps_id.ToString(), "MPS" + new_mps_id.ToString(), new Size(300, 200));
                                        }
                                    }
                                }
                                else
                                {
                                    // Declining the confirmation counts as done, so no error box
                                    // follows.
                                    create_done = true;
                                }
                            }
                            else
                            {
                                create_done = false;
                                create_err_msg.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                            }
                        }
                        else
                        {
                            create_done = false;
                            if (item_number == "")
                            {
                                create_err_msg.Add("Varenummer skal udfyldes!");
                            }
                            if (item_type != LagerVareTyper.styklister)
                            {
                                create_err_msg.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                            }
                        }
                    }
                    else
                    {
                        create_done = false;
                        create_err_msg.Add("Produktion kan kun oprettes på linjetype Vare!");
                    }


                }
            }
            else
            {
                create_err_msg.Add("Ingen aktiv linje valgt!");
            }

            // Several messages are paged one at a time, a single one gets a plain box, and an
            // empty list gets a generic error.
            if (create_done == false)
            {
                if (create_err_msg.Count() > 0)
                {
                    if (create_err_msg.Count() > 1)
                    {
                        MessageBoxButton_caption_Landaro tt_cc = new MessageBoxButton_caption_Landaro()
                        {
                            use_MessageBoxButtonYes_caption = true,
                            MessageBoxButtonYes_caption = "Vis næste meddelse",
                            MessageBoxButtonNo_caption = "Vis ikke flere meddelser"
                        };

                        bool _break_msg_loop = false;
                        int msg_index = 0;
                        // Yes shows the next message and No stops. The loop also ends after the
                        // last one, so with 3 messages and two Yes answers, messages 1, 2 and 3
                        // are shown.
                        while (!_break_msg_loop)
                        {
                            msg_index += 1;

                            DialogResult dia = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + msg_index.ToString() + " af " + create_err_msg.Count().ToString() + "\n\n" + create_err_msg[msg_index - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, tt_cc);
                            if (dia == System.Windows.Forms.DialogResult.No)
                            {
                                _break_msg_loop = true;
                            }

                            if (msg_index == create_err_msg.Count())
                            {
                                _break_msg_loop = true;
                            }
                        }

                        // Calls nulstil_caption when the custom Yes caption flag is set.
                        if (tt_cc.use_MessageBoxButtonYes_caption == true)
                        {
                            MessageBoxLandaroUtil.nulstil_caption();
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Oprettelesfejl:\n\n" + create_err_msg[0], "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Der opstod en fejl under oprettelse!", "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return create_done;
        }

        #endregion

        #region CLASS PRIVATEEVENTS

        /// <summary>
        /// Without the Production licence only the licence message is shown and nothing else runs.
        /// </summary>
        private void Create_mps_Click(object sender, EventArgs e)
        {
            if (!Landaro.Utilities.LicenseUtils.Production)
            {
                Landaro.Utilities.LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                return;
            }

            Create_mps_table_tmp();
        }



        #endregion

        #region CLASS PUBLIC EVENTS

        /// <summary>
        /// Opens batch/serial number selection for the current line. This happens only when the
        /// BatchSerie licence is present, the line is saved with an Id above 0, it has an item
        /// number and its quantity is not zero.
        /// </summary>
        private void Show_batch_serie_Click(object sender, EventArgs e)
        {
            if (
                Landaro.Utilities.LicenseUtils.BatchSerie 
                )
            {
                // With no current line, or one without a saved Id, nothing happens and no message
                // is shown.
                if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                {
                    string _Lotnr_in_line = "";
                    string _Snr_in_line = "";

                    string batch_number_temp = "";
                    string serial_number_temp = "";

                    if (CurrentWo_TmpLine.VareNr != "")
                    {
                        int _ordre_linie_id = CurrentWo_TmpLine.Id;
                        // LagerKode falls back to 0 when the line has no location.
                        int _current_line_location_id = CurrentWo_TmpLine.LagerKode.GetValueOrDefault();

                        // Whether batch/serial numbers apply is decided from the form's
                        // _item_batch_no_code and _item_serie_no_code for the work_order module
                        // type.
                        bool _check_if_we_should_use_batch_serie_stock_number = Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.work_order, this._item_batch_no_code, this._item_serie_no_code);
                        if (_check_if_we_should_use_batch_serie_stock_number == true)
                        {
                            _Lotnr_in_line = CurrentWo_TmpLine.batch_number;
                            _Snr_in_line = CurrentWo_TmpLine.serial_number;

                            // The line's numbers as they were before the dialog opens are kept, so
                            // AddLineBatchSerieNo receives them alongside the dialog's new
                            // selection.
                            batch_number_temp = _Lotnr_in_line;
                            serial_number_temp = _Snr_in_line;

                            //***************
                            decimal _Quantity_in_line = 0.00M;
                            Decimal.TryParse(CurrentWo_TmpLine.Antal.ToString(), out _Quantity_in_line);

                            // A quantity of exactly 0 is rejected, while negative quantities may
                            // still open the dialog.
                            if (_Quantity_in_line != 0.00M)
                            {
                                batch_serie_no_choose_form frm_transfer = new batch_serie_no_choose_form(MainModuls.workorder, CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse,
                                _Quantity_in_line, CurrentWo_TmpHeader.Id, _ordre_linie_id, CurrentWo_TmpHeader.BilagsNr, _Lotnr_in_line, _Snr_in_line,
                                this._item_batch_no_code, this._item_serie_no_code);
                                // The selection is applied to the line only when the dialog closes
                                // with OK.
                                if (frm_transfer.ShowDialog() == DialogResult.OK)
                                {
                                    this.AddLineBatchSerieNo(frm_transfer, _ordre_linie_id, batch_number_temp, serial_number_temp);
                                }

                                // This cleanup runs whether the dialog was confirmed or cancelled.
                                // When it was not closed by another user and
                                // list_inven_serie_no_closed holds exactly one entry, that entry
                                // is deleted by id over a new connection.
                                if (frm_transfer._closed_by_another_user == false)
                                {
                                    if (frm_transfer.list_inven_serie_no_closed.Count() == 1)
                                    {
                                        using (db_conn conn = new db_conn(this.Name))
                                        {
                                            db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(frm_transfer.list_inven_serie_no_closed[0].id, conn.cn);
                                        }
                                    }

                                }
                                // A form shown with ShowDialog is not disposed when it closes, so
                                // it is disposed here after its fields have been read.
                                frm_transfer.Dispose();
                            }
                            else
                            {
                                Landaro.Utilities.LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                        }
                        else
                        {
                            Landaro.Utilities.LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Batch/Serie nummer", "Varenummer skal udfyldes!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
