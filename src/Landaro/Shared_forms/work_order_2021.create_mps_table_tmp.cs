/*
 * Manages planned dates and production creation for a work order form: it keeps the planned start
 * and end date and time pickers in step with each other and with the temporary header, focuses the
 * employee list when the pointer enters it, and creates a production (MPS) order from the active
 * work order line. create_mps_Click checks the production license and then calls
 * create_mps_table_tmp. That method reads the active rows of grid_lines and grid_list, checks the
 * line, asks for confirmation and calls the module function. On success it marks the line's EkspNr
 * and note with the new MPS number. Otherwise it shows the collected error messages one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using Landaro.Utilities.Enities;

using Landaro.DAL;
using Landaro.Utilities;

using Landaro.Parameters;

using LicensLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;



namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        private void SetStartEndDates(string TimeChanged)
        {
            // Detaching the four handlers stops the writes below from raising ValueChanged and
            // re-entering this method through those handlers; the same four are reattached at the
            // end.
            Cb_planned_start_date.ValueChanged -= new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            Cb_planned_start_time.ValueChanged -= new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_date.ValueChanged -= new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            Cb_planned_end_time.ValueChanged -= new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

            var t1 = Cb_planned_start_date.Value.ToString();
            var d1 = CurrentWo_TmpHeader.OpgPlanStartDate;
            var t0 = Cb_planned_end_date.Value.ToString();
            var d0 = CurrentWo_TmpHeader.OpgPlanSlutDate;



            // Falls back to today's date at midnight when the picker does not hold a date.
            DateTime start_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(Cb_planned_start_date.Value)) DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out start_date);

            // Only a changed start date has its time reset to the configured hour, e.g.
            // wo_start_time 7 on a chosen date gives 07:00 that day.
            if (TimeChanged.ToLower() == "startdate") start_date = start_date.Date.AddHours(workorder_settings.wo_start_time);

            DateTime end_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(Cb_planned_end_date.Value)) DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out end_date);

            if (TimeChanged.ToLower() == "enddate") end_date = end_date.Date.AddHours(workorder_settings.wo_end_time);

            // An end before the start is pushed to one hour after the start, e.g. start 10:00 and
            // end 08:00 give end 11:00.
            if (end_date < start_date) end_date = start_date.AddHours(1);

            // The date picker, time picker and header all receive the same DateTime, so the date
            // and time of day stay consistent.
            if (TimeChanged.ToLower() == "startdate") { Cb_planned_start_date.Value = start_date; Cb_planned_start_time.Value = start_date;  CurrentWo_TmpHeader.OpgPlanStartDate = start_date; }
            // End fields are written when the end was the changed value, or when the end is
            // exactly start plus one hour. That second case covers the correction above, and also
            // an end the user set to exactly one hour after start.
            if (TimeChanged.ToLower() == "enddate" || end_date == start_date.AddHours(1)) { Cb_planned_end_date.Value = end_date; Cb_planned_end_time.Value = end_date; CurrentWo_TmpHeader.OpgPlanSlutDate = end_date;}

            Cb_planned_start_date.ValueChanged += new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            Cb_planned_start_time.ValueChanged += new System.EventHandler(this.Cb_planned_start_time_ValueChanged);
            Cb_planned_end_date.ValueChanged += new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            Cb_planned_end_time.ValueChanged += new System.EventHandler(this.Cb_planned_end_time_ValueChanged);

        }




        private void Lv_employees_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Focus is only requested when the list is not already focused, so repeated enter
            // events do nothing extra.
            if (!Lv_employees.Focused) Lv_employees.Focus();

        }

        /// <summary>
        /// Returns true when a production was created or the user declined the confirmation, and
        /// false otherwise. On false it shows every message gathered in errors, or a generic
        /// message if there are none.
        /// </summary>
        bool create_mps_table_tmp()
        {
            bool create_mps_status = false;
            List<string> errors = new List<string>();
            string ref1 = "";

            List<string> refs = new List<string>();

            RemoveTmpLine(false);

            // Needs an active line row with a real index and an active work order row; without
            // them the only error is "no active line".
            if (grid_lines.ActiveRow != null && grid_lines.ActiveRow.Index != -1 && grid_list.ActiveRow != null)
            {
                string ekspnr = "";
                string p_string = "";


                ekspnr = grid_lines.ActiveRow.Cells["EkspNr"].Value.ToString();
                // A "P|" prefix marks a line that already has a production, so no second one is
                // created and the existing number is reported.
                if (ekspnr.StartsWith("P|"))
                {
                    char[] splitchar = { '|' };
                    string[] ekspnr_p = ekspnr.Split(splitchar);


                    p_string = "";
                    // The number is only taken when the split gives exactly two parts, e.g. "P|42"
                    // gives "42"; any other shape reports an empty number.
                    if (ekspnr_p.Length == 2) p_string = ekspnr_p[1];

                    errors.Add("Produktion " + p_string + " er oprette til denne linje! ");




                }
                else if (!ekspnr.StartsWith("P|"))
                {
                    int mpsnr = 0;

                    int opgave_linie_nr = 0;
                    int opgave_header_id = 0;

                    int opgave_id = 0;
                    string beskrivelse = "";

                    // A cell text that is not a number leaves the id at 0. A line id of 0 is later
                    // treated as an unsaved line.
                    if (grid_list.ActiveRow.Cells["id"].Value != null) Int32.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out opgave_id);
                    if (grid_lines.ActiveRow.Cells["id"].Value != null) Int32.TryParse(grid_lines.ActiveRow.Cells["id"].Value.ToString(), out opgave_linie_nr);

                    int default_location = Landaro.Parameters.inventory_settings.default_location;
                    int lokation = -1;

                    if (grid_lines.ActiveRow.Cells["Lokation"].Value != null) Int32.TryParse(grid_lines.ActiveRow.Cells["Lokation"].Value.ToString(), out lokation);
                    // A missing, unparseable, zero or negative location (still -1 or 0) falls back
                    // to the inventory default location.
                    if (lokation <= 0) lokation = default_location;

                    beskrivelse = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();

                    decimal antal = 0;
                    // An unparseable quantity stays 0 and is passed on as is.
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);

                    string vareNr = "";


                    FakturaLineTypes LinieType = FakturaLineTypes.nul;
                    LagerVareTyper varetype = LagerVareTyper.nul;


                    int linie_type_value = 0;
                    Int32.TryParse(grid_lines.ActiveRow.Cells["LinieType"].Value.ToString(), out linie_type_value);
                    // The integer is cast straight to the enum, so any value other than vare ends
                    // up in the line-type error branch.
                    LinieType = (FakturaLineTypes)linie_type_value;


                    opgave_header_id = 0;
                    if (grid_lines.ActiveRow.Cells["BilagsNr"].Value != null) Int32.TryParse(grid_lines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out opgave_header_id);



                    if (LinieType == FakturaLineTypes.vare)
                    {

                        int vt = 0;
                        if (grid_lines.ActiveRow.Cells["Varetype"].Value != null) Int32.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out vt);
                        varetype = (LagerVareTyper)vt;
                        vareNr = "";

                        vareNr = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();


                        // Both conditions are required. The else branch checks each one
                        // separately, so an empty item number and a wrong item type can both be
                        // reported.
                        if (varetype == LagerVareTyper.stykseddel && vareNr != "")
                        {
                            // Only lines with a stored id can receive a production; the message
                            // tells the user to save with F3 first.
                            if (opgave_linie_nr > 0)
                            {

                                // Answering No still sets the status to true, so declining is not
                                // treated as a failure and no error dialog appears.
                                if (MessageBoxLandaroUtil.Show("Opret produktion", "Vare nr. " + vareNr + " Antal: " + antal.ToString(Landaro.Utilities.GlobalVar.use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // The connection object is disposed when this block ends,
                                    // after the module function has used the members handed to it.
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // errors and the other references are passed by ref. When
                                        // this returns false, the status stays false and anything
                                        // the function added to errors is shown below.
                                        if (Functions.module_functions.create_mps_table_from_module(vareNr, antal, lokation, opgave_header_id, opgave_id, opgave_linie_nr, beskrivelse, Landaro.Utilities.MPSCreatedFrom.workorder, ref mpsnr, ref errors, ref ref1, ref refs, conn.da, conn.cn, true))
                                        {
                                            // Stamping "P|" plus the number, e.g. "P|42", makes
                                            // any later attempt on this line stop at the
                                            // already-created branch.
                                            grid_lines.ActiveRow.Cells["EkspNr"].Value = "P|" + mpsnr;
                                            if (grid_lines.ActiveRow.Cells["note"].Value.ToString() == "") grid_lines.ActiveRow.Cells["note"].Value = "MPS:" + mpsnr;
                                            else
                                            {
                                                string str = "MPS:" + mpsnr + " " + grid_lines.ActiveRow.Cells["note"].Value.ToString();
                                                // The "MPS:42 " prefix is only added when the
                                                // combined text is under 150 characters; otherwise
                                                // the existing note is left unchanged.
                                                if (str.Length < 150)
                                                    grid_lines.ActiveRow.Cells["note"].Value = "MPS:" + mpsnr + " " + grid_lines.ActiveRow.Cells["note"].Value;

                                            }
                                            // Commits the edited cell values from the grid to its
                                            // data source.
                                            grid_lines.UpdateData();
                                            create_mps_status = true;
                                            Functions.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Produktion",
                                                         "MPS nr.:(" + mpsnr + ")  Vare nr.:" + vareNr + Environment.NewLine + "Antal:" + antal.ToString(Landaro.Utilities.GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet",
                                                        "MPS nr. " + mpsnr, "MPS" + mpsnr, new Size(300, 200));

                                        }
                                    }



                                }
                                else
                                {
                                    create_mps_status = true;
                                }

                            }
                            else
                            {
                                create_mps_status = false;
                                errors.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                            }

                        }
                        else
                        {
                            create_mps_status = false;

                            if (vareNr == "") errors.Add("Varenummer skal udfyldes!");
                            if (varetype != LagerVareTyper.stykseddel) errors.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                        }








                    }
                    else
                    {
                        create_mps_status = false;
                        errors.Add("Produktion kan kun oprettes på linjetype Vare!");


                    }

                }
            }
            else
            {


                errors.Add("Ingen aktiv linje valgt!");
            }




            // Error reporting only happens on failure; success has already shown its own alert.
            if (!create_mps_status)
            {

                if (errors.Count() > 0)
                {
                    // With several errors, the messages are stepped through one by one. The Yes
                    // button is relabelled to show the next message and No stops the sequence.
                    if (errors.Count() > 1)
                    {
                        Landaro.Utilities.Enities.MessageBoxButton_caption_Landaro msgboxText = new Landaro.Utilities.Enities.MessageBoxButton_caption_Landaro();
                        msgboxText.use_MessageBoxButtonYes_caption = true;
                        msgboxText.MessageBoxButtonYes_caption = "Vis næste meddelse";
                        msgboxText.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";


                        bool chk_dan = false;
                        int fejl_row = 0;
                        while (!chk_dan)
                        {
                            fejl_row = fejl_row + 1;
                            DialogResult dialogresult = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + fejl_row + " af " + errors.Count() + "\n\n" + errors[fejl_row - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, msgboxText);
                            if (dialogresult == DialogResult.No)
                            {
                                chk_dan = true;
                            }
                            // The loop ends after the last message, so fejl_row never passes the
                            // list; three errors show "1 af 3", "2 af 3" and "3 af 3".
                            if (fejl_row == errors.Count()) chk_dan = true;


                        }

                        // The flag was set to true above, so this reset of the custom captions
                        // runs after every multi-message sequence.
                        if (msgboxText.use_MessageBoxButtonYes_caption) MessageBoxLandaroUtil.nulstil_caption();


                    }
                    else
                        MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Oprettelesfejl:\n\n" + errors[0],
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {

                    // Reached when creation failed but nothing was added to errors, for example
                    // when the module function returned false without adding a message.
                    MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Der opstod en fejl under oprettelse!",
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                }



            }





            return create_mps_status;


        }

        private void create_mps_Click(object sender, EventArgs e)
        {
            // Production creation is only offered with the production license; without it, a
            // license message is shown instead.
            if (LicenseUtils.ModProduktion_2)
            {

                // The result is not used here, because create_mps_table_tmp shows its own success
                // alert or error messages.
                create_mps_table_tmp();



            }
            else Landaro.Utilities.MessageBoxLandaroUtil.Show("Licenstjek", "Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
}
