/*
 * Fills unbound display cells and sets per-status images and style colours for two project grids,
 * lays out the columns of grid_proj_other, offers to unlock rows locked by the current user, and
 * switches the project and task edit panels between editable and read-only. Both InitializeRow
 * handlers write into the Images, DayText, StatusTxt and AnsvarligInit columns, which
 * gridAndreProj_InitializeLayout adds to the band. They map the integer ProjStatus to one of the
 * seven status images held in this class. The bilagstype_task and is_project fields are read here
 * to pick a caption and whether the ProjNr column is shown.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using System.Data.SqlClient;
using System.Data.Linq;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// One image per ProjStatus value, 0 through 6 in declaration order. Both InitializeRow
        /// handlers copy the matching one into the row's Images cell, so whatever these fields hold
        /// at that moment is what the cell shows.
        /// </summary>
        Image _imageCreated;
        Image _imagePlanned;
        Image _imageIntime;
        Image _imageWating;
        Image _imageDeferred;
        Image _imageFinished;
        Image _imageCompleted;
        private int BilagsNr = 0;
        private UltraGrid grid_proj_list;
        private UltraGroupBox gb_proj_invoice;
        private UltraGroupBox gb_proj_other;
        private UltraGroupBox gb_proj_Info;
        private UltraTextEditor tab_proj_description;
        private UltraTextEditor tab_proj_solution;
        private UltraTextEditor tb_proj_oprettet_af;
        private UltraCalendarCombo cb_proj_oprettet_dato;
        private UltraTextEditor tab_proj_Intern_txt;
        private UltraGrid grid_proj_other;
        private UltraGroupBox gb_proj_DebinfoLev;
        private UltraGroupBox gb_task_invoice;
        private UltraGroupBox gb_task_Info;
        private UltraGroupBox gb_task_employees;
        private System.Windows.Forms.CheckedListBox clb_task_employees;
        private UltraGroupBox gb_task_DebinfoLev;
        private UltraTextEditor tb_proj_BilagsNr;
        private UltraTextEditor cb_task_BilagsType;
        private UltraTextEditor tb_task_BilagsNr;
        private UltraComboEditor cb_proj_BilagsType;
        /// <summary>
        /// Cast to doc_type in grid_task_list_AfterRowActivate to produce the text of
        /// cb_task_BilagsType. The caption therefore follows this field, not anything read from the
        /// row that was activated.
        /// </summary>
        private int bilagstype_task = 0;
        /// <summary>
        /// When false, gridAndreProj_InitializeLayout also shows the ProjNr column, and LockedBy
        /// moves one place to the right. When true, ProjNr stays hidden like every other source
        /// column that is not listed.
        /// </summary>
        private bool is_project = false;

        /// <summary>
        /// Runs per row in three independent try blocks, so a failure in one still lets the others
        /// fill their cells. The blocks handle the status text, then the weekday and status
        /// colouring, then the responsible person's user name.
        /// </summary>
        private void grid_task_list_InitializeRow(Object sender, InitializeRowEventArgs e)
        {
            try
            {
                // A DBNull cell turns into an empty string here and is skipped. A null Value
                // throws on ToString and ends up in the logged catch below.
                if (e.Row.Cells["ProjStatus"].Value.ToString() != "")
                {
                    Landaro.Utilities.ProjStatusTypes val = Landaro.Utilities.ProjStatusTypes.Created;
                    // The status is parsed from text rather than unboxed, so any numeric cell type
                    // works here. An integer with no enum member still casts without error.
                    val = (Landaro.Utilities.ProjStatusTypes)int.Parse(e.Row.Cells["ProjStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription((Enum)val);
                }
            }
            catch (Exception ex)
            {
                // The timestamp argument is the current time in the local culture's format, with
                // slashes and spaces turned into underscores and colons removed.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_task_list_InitializeRow (#_betaltypeStr)", ex, "");
            }
            // The failures in this block are swallowed with no log. An unparsable
            // ProjPlanStartDate therefore leaves DayText, Images and the row colours unset for
            // that row.
            try
            {
                // DayText is derived here rather than stored. It is the Danish weekday name of the
                // planned start date, so an empty start date leaves it blank and colouring still
                // happens.
                if (e.Row.Cells["ProjPlanStartDate"].Value.ToString() != "")
                {
                    e.Row.Cells["DayText"].Value = Functions.GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["ProjPlanStartDate"].Value.ToString()));
                }

                // The (int) cast unboxes, so it succeeds only when the cell holds a boxed int.
                // DBNull or another numeric type throws here, and the empty catch then skips all
                // colouring for the row. A status above 6 or below 0 matches no branch and leaves
                // the image and styles untouched.
                if ((int)e.Row.Cells["ProjStatus"].Value == 0) // status = 0
                {
                    e.Row.Cells["Images"].Value = _imageCreated;
                    // Each status sets a pair of style resource names: a lighter one for the whole
                    // row and a stronger one for the StatusTxt cell. For example, status 3 gives
                    // the row "Rainbow 15 Light Yellow", the status cell "Rainbow 16 Amber" and
                    // the _imageWating picture.
                    e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 1) // status = 1
                {
                    e.Row.Cells["Images"].Value = _imagePlanned;
                    e.Row.Appearance.StyleResourceName = "color gray light 1";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "color gray dark 1";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 2) // status = 2
                {
                    e.Row.Cells["Images"].Value = _imageIntime;
                    e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 12 Green";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 3) //  status = 3
                {
                    e.Row.Cells["Images"].Value = _imageWating;
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 16 Amber";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 4) // status = 4
                {
                    e.Row.Cells["Images"].Value = _imageDeferred;
                    e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 5) // status = 5
                {
                    e.Row.Cells["Images"].Value = _imageFinished;
                    e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Light Blue";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 6) // status = 6
                {
                    e.Row.Cells["Images"].Value = _imageCompleted;
                    e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                }
            }
            catch
            {
            }
            // The responsible person is stored as a numeric id in ProjAnsvarlig. It is parsed and
            // resolved to a user name for the AnsvarligInit column. Non-numeric text makes
            // int.Parse throw, and the exception is logged with its own tag.
            try
            {
                if (e.Row.Cells["ProjAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["ProjAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_task_list_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }
        }

        /// <summary>
        /// Runs on each row activation. It refreshes the voucher type caption from bilagstype_task
        /// and hands the employee checked list box to SetMedarbejder. Nothing from the activated
        /// row itself is read here.
        /// </summary>
        private void grid_task_list_AfterRowActivate(Object sender, EventArgs e)
        {
            Landaro.Utilities.doc_type val = Landaro.Utilities.doc_type.Faktura;
            val = (Landaro.Utilities.doc_type)bilagstype_task;
            cb_task_BilagsType.Text = Landaro.Utilities.SystemEnums.GetDescription((Enum)val);
            SetMedarbejder(clb_task_employees);
        }

        /// <summary>
        /// Lays out band 0 of the grid. It adds the four unbound columns that the InitializeRow
        /// handlers fill and shows a chosen subset of the bound columns in a fixed left-to-right
        /// order. Those handlers write into Images, DayText, StatusTxt and AnsvarligInit, so the
        /// columns must exist before rows are initialized.
        /// </summary>
        private void gridAndreProj_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;
            // This styling targets grid_proj_other directly instead of going through e.Layout, so
            // it only affects that grid even if another grid shares this handler.
            grid_proj_other.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_proj_other.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // Every bound column starts hidden, and each is handed to
            // Utilities.GridFilter.@default. Only the columns explicitly unhidden below become
            // visible.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
            }
            // pos is incremented before each column, so visible positions start at 1. Images is 1,
            // BilagsNr 2, DayText 3, ProjPlanStartDate 4, BilagsDato 5, StatusTxt 6, AnsvarligInit
            // 7, FakKundeNr 8, FakKundeNavn 9, the address and delivery columns 10 to 13,
            // ProjBeskrivelse 14 and Subtotal 15.
            pos++;// images
            // Unbound image column with no data behind it. Its cell values are set per row from
            // the status images, and NoEdit keeps users from changing them.
            band.Columns.Add("Images");
            band.Columns["Images"].Style = ColumnStyle.Image;
            band.Columns["Images"].DataType = typeof(Bitmap);
            band.Columns["Images"].Hidden = false;
            band.Columns["Images"].Header.Caption = "#";
            band.Columns["Images"].Header.VisiblePosition = pos;
            band.Columns["Images"].Width = 50;
            band.Columns["Images"].CellAppearance.ImageHAlign = HAlign.Center;
            band.Columns["Images"].CellActivation = Activation.NoEdit;
            pos++;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;


            pos++;
            // Unbound text column that receives the weekday name computed from ProjPlanStartDate
            // in InitializeRow.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = System.Type.GetType("System.String");
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = pos;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;

            pos++;
            band.Columns["ProjPlanStartDate"].Header.Caption = "Plan.S.dato";
            band.Columns["ProjPlanStartDate"].Width = 75;
            band.Columns["ProjPlanStartDate"].Header.VisiblePosition = pos;
            band.Columns["ProjPlanStartDate"].Hidden = false;
            band.Columns["ProjPlanStartDate"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["ProjPlanStartDate"].CellActivation = Activation.NoEdit;

            pos++;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = pos;
            // Hidden, yet it still takes position 5. If a user unhides it, it appears between the
            // plan start date and the status.
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;


            pos++;
            // Unbound column that receives the enum description of ProjStatus. It is also the cell
            // that gets the stronger status style.
            band.Columns.Add("StatusTxt");
            band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["StatusTxt"].DataType = System.Type.GetType("System.String");
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = pos;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["StatusTxt"].CellActivation = Activation.NoEdit;

            pos++;
            // Unbound column that receives the user name resolved from the ProjAnsvarlig id in
            // InitializeRow.
            band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["AnsvarligInit"].DataType = System.Type.GetType("System.String");
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = pos;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

            pos++;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = pos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = pos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = pos;
            // The address, postal code, city and delivery date columns are captioned and
            // positioned (10 to 13) but stay hidden. Unhiding them later does not change the order
            // of the visible columns.
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = pos;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = pos;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = pos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["ProjBeskrivelse"].Width = 150;
            band.Columns["ProjBeskrivelse"].Header.VisiblePosition = pos;
            band.Columns["ProjBeskrivelse"].Hidden = false;
            band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = pos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // With this mask, 1234567.5 displays as 1,234,567.50, and 0 shows as 0.00 because of
            // the trailing zeros. The actual group and decimal symbols come from the FormatInfo
            // returned by NumberFormat(true).
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat(true);
            // ProjNr gets position 16 only for a non-project listing. Otherwise it keeps the
            // hidden state it was given at the top of this method.
            if (!is_project)
            {
                pos++;
                band.Columns["ProjNr"].Header.Caption = "Projekt nr.";
                band.Columns["ProjNr"].Width = 75;
                band.Columns["ProjNr"].Header.VisiblePosition = pos;
                band.Columns["ProjNr"].Hidden = false;
                band.Columns["ProjNr"].CellAppearance.TextHAlign = HAlign.Left;

            }
            // LockedBy lands at position 16 when ProjNr is skipped and at 17 when ProjNr is shown.
            pos++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = pos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            // Only one row can be selected, and clicking any cell selects its whole row instead of
            // entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Works like grid_task_list_InitializeRow with the same three independently guarded
        /// blocks, but with less styling. Status 0 sets only the row style, and status 1 sets only
        /// the image, leaving both row and status cell styles as they were.
        /// </summary>
        private void gridAndreProj_InitializeRow(Object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Cells["ProjStatus"].Value.ToString() != "")
                {
                    Landaro.Utilities.ProjStatusTypes val = Landaro.Utilities.ProjStatusTypes.Created;
                    val = (Landaro.Utilities.ProjStatusTypes)int.Parse(e.Row.Cells["ProjStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription((Enum)val);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs gridAndreProj_InitializeRow (#_betaltypeStr)", ex, "");
            }
            try
            {
                if (e.Row.Cells["ProjPlanStartDate"].Value.ToString() != "")
                {
                    e.Row.Cells["DayText"].Value = Functions.GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["ProjPlanStartDate"].Value.ToString()));
                }
                // The same unboxing rule applies as in the task list: a ProjStatus cell that is
                // not a boxed int throws, and the empty catch skips the rest of this block for the
                // row.
                if ((int)e.Row.Cells["ProjStatus"].Value == 0) // status = 0
                {
                    e.Row.Cells["Images"].Value = _imageCreated;
                    e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 1) // status = 1
                {
                    e.Row.Cells["Images"].Value = _imagePlanned;
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 2) // status = 2
                {
                    e.Row.Cells["Images"].Value = _imageIntime;
                    e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 12 Green";

                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 3) //  status = 3
                {
                    e.Row.Cells["Images"].Value = _imageWating;
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 16 Amber";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 4) // status = 4
                {
                    e.Row.Cells["Images"].Value = _imageDeferred;
                    e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 5) // status = 5
                {
                    e.Row.Cells["Images"].Value = _imageFinished;
                    e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Light Blue";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 6) // status = 6
                {
                    e.Row.Cells["Images"].Value = _imageCompleted;
                    e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                }
            }
            catch
            {
            }
            // The id lookup and its logging match the task list version; only the log tag differs.
            try
            {
                if (e.Row.Cells["ProjAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["ProjAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs gridAndreProj_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }
        }

        /// <summary>
        /// Scans every data row of grid_proj_list after proj_content_load(-1). For each row whose
        /// Locked flag is true and whose LockedBy equals the current user, it asks whether to
        /// unlock. A yes activates that row and calls UdLaesBilag(false). Any exception ends the
        /// whole scan and is shown to the user.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                // This call comes first, so the rows checked below are whatever grid_proj_list
                // holds after it returns.
                proj_content_load(-1);

                if (grid_proj_list.Rows.Count != 0)
                {

                    UltraGridBand b = grid_proj_list.DisplayLayout.Bands[0];
                    // The enumerator yields data rows of band 0 only, so group-by rows and rows of
                    // other bands are never examined.
                    foreach (UltraGridRow r in b.GetRowEnumerator(GridRowType.DataRow))
                    {
                        bool tr = false;
                        // TryParse leaves tr false when the text is not "True" or "False"
                        // (case-insensitive). Empty or DBNull cells therefore count as unlocked.
                        bool.TryParse(r.Cells["Locked"].Value.ToString(), out tr);
                        if (tr)
                        {
                            // Plain ordinal string equality: LockedBy is not trimmed and letter
                            // case must match _CurrentUser exactly.
                            if (r.Cells["LockedBy"].Value.ToString() == Landaro.Utilities.GlobalVar._CurrentUser)
                            {
                                DialogResult _resRow = DialogResult.No;
                                // The prompt names the voucher number and customer name of the
                                // locked row. Only a Yes answer changes anything; No moves on to
                                // the next row.
                                _resRow = MessageBox.Show("Bilaget " + r.Cells["BilagsNr"].Value + " - " + r.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!"
                                    + "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst"
                                    + "\n\nSkal det låses op?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (_resRow == DialogResult.Yes)
                                {
                                    // The number of the active row is kept before the active row
                                    // and the selection are cleared.
                                    string _bilagsnr_wd = grid_proj_list.ActiveRow == null ? "" : grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();
                                    grid_proj_list.ActiveRow = null;
                                    grid_proj_list.Selected.Rows.Clear();
                                    // The form is looked up by this form's Text before the row is
                                    // activated and UdLaesBilag runs, so the reference is taken
                                    // while the form's state is unchanged.
                                    Form ThisExist = Utilities.form_tools.DoFormExist(this.Text);
                                    // r.Index is used as an index into the grid's top-level Rows.
                                    // The clearing above ensures r is the only active and selected
                                    // row when UdLaesBilag(false) runs.
                                    grid_proj_list.Rows[r.Index].Activate();
                                    UdLaesBilag(false);
                                    // When the unlocked row differs from the row that was active,
                                    // this condition holds. In that case the form whose title
                                    // equals this form's Text is tagged "CloseFormNow" and then
                                    // closed.
                                    if ((r.Cells["BilagsNr"].Value.ToString().Trim() != _bilagsnr_wd) && ThisExist != null)
                                    {
                                        ThisExist.Tag = "CloseFormNow";
                                        ThisExist.Close();
                                    }
                                }


                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The caught message is shown in a dialog and not logged, unlike the grid
                // handlers.
                MessageBox.Show("Lukke fejl: " + ex.Message);
            }
        }

        /// <summary>
        /// Turns on formatting for the first data binding of the editor only. The editor must
        /// already have at least one binding, or indexing DataBindings[0] throws. With the current
        /// culture's separators, 1234.5 displays as 1,234.50.
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Switches the project panel. The four project group boxes are passed "enable" or an empty
        /// string, and the three project text editors follow the editable flag. Whichever mode is
        /// chosen, the voucher number and type stay read-only, because the last two assignments run
        /// after both branches.
        /// </summary>
        public void setcontrols_proj(bool editable)
        {
            if (editable == true)
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_invoice, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_other, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_DebinfoLev, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_Info, "enable");
                tab_proj_description.ReadOnly = false;
                tab_proj_solution.ReadOnly = false;
                tab_proj_Intern_txt.ReadOnly = false;
                // Even in edit mode, the creation date and creator fields stay read-only. In the
                // non-editable branch they are not touched and keep their current state.
                cb_proj_oprettet_dato.ReadOnly = true;
                tb_proj_oprettet_af.ReadOnly = true;
                cb_proj_BilagsType.ReadOnly = true;
            }
            else
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_invoice, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_other, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_DebinfoLev, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_proj_Info, "");
                tab_proj_description.ReadOnly = true;
                tab_proj_solution.ReadOnly = true;
                tab_proj_Intern_txt.ReadOnly = true;
            }
            tb_proj_BilagsNr.ReadOnly = true;
            cb_proj_BilagsType.ReadOnly = true;
        }



        /// <summary>
        /// Switches the task panel's four group boxes, including the employee list. The
        /// description, solution and internal text editors it sets are the same tab_proj_ controls
        /// that setcontrols_proj sets. So whichever of the two methods runs last decides their
        /// read-only state.
        /// </summary>
        public void setcontrols_task(bool editable)
        {
            if (editable == true)
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_invoice, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_DebinfoLev, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_Info, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_employees, "enable");


                // These are the shared project editors, not task-specific ones. Editable task mode
                // makes them writable too, while the creation fields and cb_proj_BilagsType stay
                // read-only.
                tab_proj_description.ReadOnly = false;
                tab_proj_solution.ReadOnly = false;
                tab_proj_Intern_txt.ReadOnly = false;
                cb_proj_oprettet_dato.ReadOnly = true;
                tb_proj_oprettet_af.ReadOnly = true;
                cb_proj_BilagsType.ReadOnly = true;
            }
            else
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_invoice, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_DebinfoLev, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_Info, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_task_employees, "");
                tab_proj_description.ReadOnly = true;
                tab_proj_solution.ReadOnly = true;
                tab_proj_Intern_txt.ReadOnly = true;
            }
            // The task voucher number and the type caption filled by
            // grid_task_list_AfterRowActivate are always read-only, whatever the editable flag.
            tb_task_BilagsNr.ReadOnly = true;
            cb_task_BilagsType.ReadOnly = true;
        }
    }
}
