/*
 * Keeps the form's four planned start/end date and time pickers consistent, and creates a
 * production (MPS) from the work order line the user has selected. Each of the four date/time
 * handlers takes the date from one picker and the time of day from its partner, makes sure the end
 * falls after the start, and writes the results back. While writing, the two time-picker
 * ValueChanged handlers are detached, so the writes do not start the same handlers again. The MPS
 * path runs from create_mps_Click, through a license check, into create_mps_table_tmp. That method
 * checks the active rows of grid_lines and grid_list, asks the user to confirm, and calls
 * module_functions.create_mps_table_from_module. It then marks the line "P|" plus the new id and
 * collects any failures into a list that is shown at the end.
 */
namespace Landaro.Opgaver {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinGrid;
    using System.Linq;
    using System.Data.SqlClient;
    using Infragistics.Shared;
    using Landaro.Parameters;
    using Landaro.Functions;
    using Landaro.Utilities.Enities;
    using Infragistics.Win.UltraWinToolbars;
    using Landaro.BusinessLogic;
    using Z.BulkOperations;
    using Landaro.DAL;
    using ToolLib;
    using Infragistics.Win;
    using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

    public partial class work_order_2019 : Form {

        /// <summary>
        /// Runs after the start-date dropdown closes and rebuilds both full start and end values
        /// from the four pickers. When the end comes out earlier than the start, the end is moved
        /// to one hour after the start. For example, start 10 May 14:00 with end 10 May 09:00
        /// becomes end 10 May 15:00.
        /// </summary>
        private void Cb_planned_start_date_AfterCloseUp(object sender, EventArgs e) {

            string tmp_start = Cb_planned_start_date.Value.ToString();
            string tmp_end = Cb_planned_end_date.Value.ToString();
            // Today's date at midnight is the fallback when IsDate rejects the picker value. If
            // IsDate accepts it but TryParse fails, TryParse sets the out value to
            // DateTime.MinValue instead.
            DateTime start_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_start_date.Value)) {
                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out start_date_val);
            }
            TimeSpan start_time_val;
            // An empty or non-date time picker counts as midnight, because a new TimeSpan is zero.
            start_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_start_time.Value)) {
                // Only the time of day is taken from the time picker; any date part it holds is
                // thrown away.
                start_time_val = ((DateTime)Cb_planned_start_time.Value).TimeOfDay;
            }
            DateTime end_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_end_date.Value)) {
                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out end_date_val);
            }
            TimeSpan end_time_val;
            end_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_end_time.Value)) {
                end_time_val = ((DateTime)Cb_planned_end_time.Value).TimeOfDay;
            }

            // .Date strips any time that the date picker carries before the time picker's time of
            // day is added, so the time is never counted twice.
            start_date_val = start_date_val.Date.Add(start_time_val);
            end_date_val = end_date_val.Date.Add(end_time_val);
            // Keeps the rule that end is never before start. Equal values are allowed and left
            // unchanged.
            if (end_date_val < start_date_val) { end_date_val = start_date_val.AddHours(1); }

            // The time pickers' ValueChanged handlers run this same normalization, so they are
            // detached before the four assignments below to stop each write from running it again.
            // The date pickers react to AfterCloseUp here, not ValueChanged, so they are not
            // detached.
            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            // Each date picker and its paired time picker receive the same full DateTime, so each
            // shows its own part of one value.
            Cb_planned_start_date.Value = start_date_val;
            Cb_planned_start_time.Value = start_date_val;
            Cb_planned_end_date.Value = end_date_val;
            Cb_planned_end_time.Value = end_date_val;
            // Reattached only after all four writes, so later edits by the user are normalized
            // again.
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }

        /// <summary>
        /// Same rebuild as the start-date handler, except for which value gives way. Here the newly
        /// picked end date is kept, and the start is pulled back to it.
        /// </summary>
        private void Cb_planned_end_date_AfterCloseUp(object sender, EventArgs e) {

            string tmp_start = Cb_planned_start_date.Value.ToString();
            string tmp_end = Cb_planned_end_date.Value.ToString();
            DateTime start_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_start_date.Value)) {
                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out start_date_val);
            }
            TimeSpan start_time_val;
            start_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_start_time.Value)) {
                start_time_val = ((DateTime)Cb_planned_start_time.Value).TimeOfDay;
            }
            DateTime end_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_end_date.Value)) {
                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out end_date_val);
            }
            TimeSpan end_time_val;
            end_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_end_time.Value)) {
                end_time_val = ((DateTime)Cb_planned_end_time.Value).TimeOfDay;
            }

            start_date_val = start_date_val.Date.Add(start_time_val);
            end_date_val = end_date_val.Date.Add(end_time_val);
            // For example, start 12 May 08:00 with end picked as 10 May 08:00 gives start 10 May
            // 08:00 and end 10 May 09:00. The end lands one hour after the value the user chose.
            if (end_date_val < start_date_val) {
                start_date_val = end_date_val;
                end_date_val = start_date_val.AddHours(1);
            }

            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            Cb_planned_start_date.Value = start_date_val;
            Cb_planned_start_time.Value = start_date_val;
            Cb_planned_end_date.Value = end_date_val;
            Cb_planned_end_time.Value = end_date_val;
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }

        /// <summary>
        /// samme som Cb_planned_end_time_ValueChanged
        /// </summary>
        private void Cb_planned_start_time_ValueChanged(object sender, EventArgs e) {

            // Same normalization as the start-date close-up: when the edited start time passes the
            // end, the end moves to start plus one hour. For example, start changed to 16:30 with
            // end 16:00 on the same day gives end 17:30.
            string tmp_start = Cb_planned_start_date.Value.ToString();
            string tmp_end = Cb_planned_end_date.Value.ToString();
            DateTime start_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_start_date.Value)) {
                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out start_date_val);
            }
            TimeSpan start_time_val;
            start_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_start_time.Value)) {
                start_time_val = ((DateTime)Cb_planned_start_time.Value).TimeOfDay;
            }
            DateTime end_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_end_date.Value)) {
                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out end_date_val);
            }
            TimeSpan end_time_val;
            end_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_end_time.Value)) {
                end_time_val = ((DateTime)Cb_planned_end_time.Value).TimeOfDay;
            }

            start_date_val = start_date_val.Date.Add(start_time_val);
            end_date_val = end_date_val.Date.Add(end_time_val);
            // Equal start and end pass unchanged, so a zero-length span is allowed.
            if (end_date_val < start_date_val) { end_date_val = start_date_val.AddHours(1); }

            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            Cb_planned_start_date.Value = start_date_val;
            Cb_planned_start_time.Value = start_date_val;
            Cb_planned_end_date.Value = end_date_val;
            Cb_planned_end_time.Value = end_date_val;
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }

        /// <summary>
        /// samme som Cb_planned_start_time_ValueChanged
        /// </summary>
        private void Cb_planned_end_time_ValueChanged(object sender, EventArgs e) {

            // Even when the user moves the end time to before the start, the start stays and the
            // end is moved. For example, start 10:00 with end set to 09:00 on the same day gives
            // end 11:00. This differs from the end-date close-up handler, which moves the start.
            string tmp_start = Cb_planned_start_date.Value.ToString();
            string tmp_end = Cb_planned_end_date.Value.ToString();
            DateTime start_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_start_date.Value)) {
                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out start_date_val);
            }
            TimeSpan start_time_val;
            start_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_start_time.Value)) {
                start_time_val = ((DateTime)Cb_planned_start_time.Value).TimeOfDay;
            }
            DateTime end_date_val = DateTime.Now.Date;
            if (tools.IsDate(Cb_planned_end_date.Value)) {
                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out end_date_val);
            }
            TimeSpan end_time_val;
            end_time_val = new TimeSpan();
            if (tools.IsDate(Cb_planned_end_time.Value)) {
                end_time_val = ((DateTime)Cb_planned_end_time.Value).TimeOfDay;
            }

            start_date_val = start_date_val.Date.Add(start_time_val);
            end_date_val = end_date_val.Date.Add(end_time_val);
            if (end_date_val < start_date_val) { end_date_val = start_date_val.AddHours(1); }

            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
            Cb_planned_start_date.Value = start_date_val;
            Cb_planned_start_time.Value = start_date_val;
            Cb_planned_end_date.Value = end_date_val;
            Cb_planned_end_time.Value = end_date_val;
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);
        }

        /// <summary>
        /// Gives the employee list keyboard focus whenever the pointer enters any of its UI
        /// elements, unless it already has focus.
        /// </summary>
        private void Lv_employees_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e) {
            if (!Lv_employees.Focused) Lv_employees.Focus();
        }

        #region MPS table
        /// <summary>
        /// Returns true when a production was created, and also when the user answers No to the
        /// confirmation prompt. Returns false after showing the collected errors in every other
        /// case, including when create_mps_table_from_module reports failure.
        /// </summary>
        private bool create_mps_table_tmp() {
            bool create_ok = false;
            List<string> err_list = new List<string>();
            string used_batch_number = "";
            List<string> used_serial_list = new List<string>();

            // Called before the active rows are checked, so it runs even when no line is selected.
            Remove_tmp_line();
            // Needs an active grid_lines row with a real index (not -1) and an active grid_list
            // row. Otherwise the only error collected is "Ingen aktiv linje valgt!".
            if (grid_lines.ActiveRow != null && grid_lines.ActiveRow.Index != -1 && grid_list.ActiveRow != null) {
                string ekspnr = "";
                string txt = "";
                ekspnr = grid_lines.ActiveRow.Cells["EkspNr"].Value.ToString();
                // An EkspNr starting with "P|" means a production is already linked to the line.
                // For example, "P|42" splits into "P" and "42", and 42 appears in the message.
                // With any other number of parts, the message has an empty number.
                if (ekspnr.StartsWith("P|")) {
                    char[] charSeparator = new char[] { '|' };
                    string[] result = ekspnr.Split(charSeparator);
                    txt = "";
                    if (result.Length == 2) txt = result[1];
                    err_list.Add("Produktion " + txt + " er oprette til denne linje! ");
                } else
                    if (!ekspnr.StartsWith("P|")) {
                        decimal mps_projected_qty = 0;
                        decimal pick_qty = 0;
                        decimal Pop_minimum = 0;
                        int new_id = 0;
                        int mps_src_inventory_line_id = 0;
                        int mps_object_used_id = 0;
                        int mps_prod_line_id = 0;
                        string mps_prod_line_description = "";
                        // A null or unparsable id leaves the value at 0. mps_prod_line_id at 0
                        // later stops creation with the save-first message.
                        if (grid_list.ActiveRow.Cells["id"].Value != null)
                            int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out mps_object_used_id);
                        if (grid_lines.ActiveRow.Cells["id"].Value != null)
                            int.TryParse(grid_lines.ActiveRow.Cells["id"].Value.ToString(), out mps_prod_line_id);
                        // The inventory default location is used unless the line's Lokation parses
                        // to a positive number. For example, Lokation 3 gives loc 3, while 0 or -1
                        // keeps the default.
                        int loc = inventory_settings.default_location;
                        int linelocation = -1;
                        if (grid_lines.ActiveRow.Cells["Lokation"].Value != null)
                            int.TryParse(grid_lines.ActiveRow.Cells["Lokation"].Value.ToString(), out linelocation);
                        if (linelocation > 0) { loc = linelocation; }
                        mps_prod_line_description = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                        decimal antal = 0;
                        // An unparsable Antal gives a quantity of 0, which is still passed on to
                        // the module.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                        string mps_object_used_name = "";
                        FakturaLineTypes linetype;
                        LagerVareTyper Varetype;
                        int linetypenr = 0;
                        // LinieType is cast straight to FakturaLineTypes. An unparsable value
                        // becomes 0 before the cast.
                        int.TryParse(grid_lines.ActiveRow.Cells["LinieType"].Value.ToString(), out linetypenr);
                        linetype = (FakturaLineTypes)linetypenr;

                        mps_src_inventory_line_id = 0;
                        // BilagsNr is passed to the module as the source inventory line id. It
                        // stays 0 when the cell is null or not an integer.
                        if (grid_lines.ActiveRow.Cells["BilagsNr"].Value != null)
                            int.TryParse(grid_lines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out mps_src_inventory_line_id);

                        // Only Vare lines can continue; every other line type records one error
                        // and stops.
                        if (linetype == FakturaLineTypes.Vare) {
                            int varetypenr = 0;
                            if (grid_lines.ActiveRow.Cells["Varetype"].Value != null)
                                int.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out varetypenr);
                            Varetype = (LagerVareTyper)varetypenr;
                            mps_object_used_name = "";
                            mps_object_used_name = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                            // Both conditions must hold: the item is of type Stykliste and VareNr
                            // is filled in. When either fails, the else branch records an error
                            // for each condition that is not met.
                            if (Varetype == LagerVareTyper.Stykliste && mps_object_used_name != "") {
                                // A positive line id is treated as proof that the line is saved.
                                // Without one, the user is told to save with F3 and try again.
                                if (mps_prod_line_id > 0) {
                                    // Answering No sets create_ok to true, so no error dialog
                                    // appears for a cancellation the user chose.
                                    if (MessageBoxLandaroUtil.Show("Opret produktion",
                                        "Vare nr. " + mps_object_used_name + " Antal: " + antal.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes) {
                                        // The connection exists only for the module call and the
                                        // grid updates, and is disposed when the using block ends.
                                        using (db_conn conn = new db_conn(this.Name)) {
                                            // Through its ref parameters the module fills new_id,
                                            // adds to err_list, and returns the batch number and
                                            // serial list it used. If it returns false, nothing on
                                            // the line changes.
                                            if (module_functions.create_mps_table_from_module(mps_object_used_name, antal, loc, mps_src_inventory_line_id, mps_object_used_id, mps_prod_line_id, mps_prod_line_description, MPSCreatedFrom.work_order_line, ref new_id, ref err_list, ref used_batch_number, ref used_serial_list, conn.da, conn.cn, true)) {
                                                string used_serial_string = "";
                                                // Joins the serials with "|". For example, A, B and
                                                // C become "A|B|C", and a single serial stays as it
                                                // is.
                                                if (used_serial_list.Count() > 0) {
                                                    //Define long string
                                                    int j = 0;
                                                    foreach (string k in used_serial_list) {
                                                        j++;
                                                        if (j == 1) used_serial_string = k;
                                                        else used_serial_string = used_serial_string + "|" + k;
                                                    }
                                                }
                                                // This "P|" marker is what the check at the top
                                                // looks for, so a second production cannot be
                                                // created from this line.
                                                grid_lines.ActiveRow.Cells["EkspNr"].Value = "P|" + new_id;
                                                // Puts "MPS:" plus the new id in front of the note.
                                                // If the combined text would reach 150 characters,
                                                // the note is left as it was. For example, id 42
                                                // with a 145-character note gives 152 characters, so
                                                // nothing is written.
                                                if (grid_lines.ActiveRow.Cells["note"].Value.ToString() == "") grid_lines.ActiveRow.Cells["note"].Value = "MPS:" + new_id;
                                                else {
                                                    string note_tmp = "MPS:" + new_id + " " + grid_lines.ActiveRow.Cells["note"].Value.ToString();
                                                    if (note_tmp.Length < 150) grid_lines.ActiveRow.Cells["note"].Value = "MPS:" + new_id + " " + grid_lines.ActiveRow.Cells["note"].Value;
                                                }
                                                int SnBnKode = 0;
                                                int BatchNr = 0;
                                                if (grid_lines.ActiveRow.Cells["BatchNr"].Value != null)
                                                    int.TryParse(grid_lines.ActiveRow.Cells["BatchNr"].Value.ToString(), out BatchNr);
                                                if (grid_lines.ActiveRow.Cells["SnBnKode"].Value != null)
                                                    int.TryParse(grid_lines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out SnBnKode);

                                                // The batch number returned by the module is copied
                                                // only when the line's BatchNr code is 6 or 7. The
                                                // SnBnKode check below does the same for the joined
                                                // serial string.
                                                if (BatchNr == 6 || BatchNr == 7) {
                                                    grid_lines.ActiveRow.Cells["batch_number"].Value = used_batch_number;
                                                }
                                                if (SnBnKode == 6 || SnBnKode == 7) {
                                                    grid_lines.ActiveRow.Cells["serial_number"].Value = used_serial_string;
                                                }
                                                // Commits the edited cells of the active row to the
                                                // grid's data source.
                                                grid_lines.UpdateData();

                                                create_ok = true;
                                                // Success is shown as a desktop alert with the new
                                                // MPS number, item number and quantity.
                                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Produktion",
                                                    "MPS nr.:(" + new_id + ")  Vare nr.:" + mps_object_used_name + Environment.NewLine + "Antal:" + antal.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet", "MPS nr. " + new_id, "MPS" + new_id, new Size(300, 200));
                                            }
                                        }
                                    } else create_ok = true;
                                } else {
                                    create_ok = false;
                                    err_list.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                                }
                            } else {
                                create_ok = false;
                                if (mps_object_used_name == "") err_list.Add("Varenummer skal udfyldes!");
                                if (Varetype != LagerVareTyper.Stykliste) err_list.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                            }
                        } else {
                            create_ok = false;
                            err_list.Add("Produktion kan kun oprettes på linjetype Vare!");
                        }
                    }
            } else err_list.Add("Ingen aktiv linje valgt!");
            // Errors are reported only on failure. A confirmed creation and a cancelled prompt
            // both skip this block.
            if (!create_ok) {
                if (err_list.Count() > 0) {
                    // Several errors are shown one dialog at a time. Yes moves to the next, No
                    // stops, and the loop also ends after the last one. For example, with 3 errors
                    // and Yes twice, the user sees errors 1, 2 and 3.
                    if (err_list.Count() > 1) {
                        // Gives the Yes and No buttons custom captions for next-message and
                        // stop-showing-messages.
                        MessageBoxButton_caption_Landaro MBOC = new MessageBoxButton_caption_Landaro();
                        MBOC.use_MessageBoxButtonYes_caption = true;
                        MBOC.MessageBoxButtonYes_caption = "Vis næste meddelse";
                        MBOC.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";
                        bool MMB_end = false;
                        int MBN = 0;
                        while (!MMB_end) {
                            MBN++;
                            DialogResult dlgResult = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + MBN + " af " + err_list.Count() + "\n\n" + err_list[MBN - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, MBOC);
                            if (dlgResult == DialogResult.No) {
                                MMB_end = true;
                            }
                            if (MBN == err_list.Count()) MMB_end = true;
                        }
                        // nulstil_caption is called once the loop ends, because the custom Yes
                        // caption was switched on before it.
                        if (MBOC.use_MessageBoxButtonYes_caption) MessageBoxLandaroUtil.nulstil_caption();
                    } else MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Oprettelesfejl:\n\n" + err_list[0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    // This covers a failure that added no message, such as the module returning
                    // false without adding to err_list.
                    MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Der opstod en fejl under oprettelse!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return create_ok;
        }
        /// <summary>
        /// Production creation is offered only when the ModProduktion_2 license flag is set. The
        /// result of create_mps_table_tmp is not used here.
        /// </summary>
        private void create_mps_Click(object sender, EventArgs e) {
            if (LicenseUtils.ModProduktion_2) {
                create_mps_table_tmp();
            } else MessageBoxLandaroUtil.Show("Licenstjek", "Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion MPS table
        #region Dispose
        /// <summary>
        /// Disposes the form's components container only when called with disposing true, then
        /// passes the call on to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}
