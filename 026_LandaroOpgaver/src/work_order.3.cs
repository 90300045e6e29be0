using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;

namespace Landaro.Opgaver
{
    public partial class work_order : Form
    {
        #region Grid ----------------------------
        private void gridBilag_reset_displaylayout()
        {
            int fld_idx = 0;
            // Column positions are assigned in the order of the blocks below. Each block takes the
            // next number, so moving a block moves that column. StatusTxt gets 1, BilagsNr 2 and
            // BilagsDato 3. The next is proj_no at 4 when the project module is licensed,
            // otherwise AnsvarligInit at 4.
            var ugb = grid_list.DisplayLayout.Bands[0];

            // Despite the name, this list only decides which bound columns stay offered in the
            // column chooser. Every other column is hidden and left out of the chooser by the loop
            // below.
            string[] read_only_cols = { "BilagsNr", "proj_no", "OpgPlanStartDate", "OpgPlanSlutDate", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy",
                                      "LeveringsDato", "OpgBeskrivelse", "OpgTitle", "OpgInternTxt", "Subtotal", "Locked", "LockedBy", "PDFEmail", "sync_to_mobil",
                                      "LevKundeNr", "LevKundeNavn", "LevKundeAtt", "LevKundeAdr1", "LevKundePostNr", "LevKundeBy", "KundeReference"};

            // Start from a blank state: every column is hidden, gets the default filter and is
            // removed from the chooser. The blocks below then switch back on only the columns
            // meant to be shown.
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.@default = ugb.Columns[i];
                ugb.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Columns in the list above stay selectable in the column chooser even though they
                // start hidden.
                if (read_only_cols.Any(ugb.Columns[i].Key.Equals)) { ugb.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; }
            }
            fld_idx += 1;

            // StatusTxt is an unbound column filled per row in InitializeRow. It is added only if
            // missing, because this method also runs again when the layout is reset.
            if (!ugb.Columns.Exists("StatusTxt")) ugb.Columns.Add("StatusTxt");

            ugb.Columns["StatusTxt"].Style = ColumnStyle.Default;
            ugb.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ugb.Columns["StatusTxt"].DataType = typeof(string);
            ugb.Columns["StatusTxt"].Hidden = false;
            ugb.Columns["StatusTxt"].Header.VisiblePosition = fld_idx;
            ugb.Columns["StatusTxt"].Width = 80;
            ugb.Columns["StatusTxt"].MinWidth = 80;
            ugb.Columns["StatusTxt"].MaxWidth = 80;
            ugb.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled so the computed status text cannot be edited or entered.
            ugb.Columns["StatusTxt"].CellActivation = Activation.Disabled;

            // StatusSort is a hidden numeric key, set per row from OpgStatus, that holds the
            // intended status order. It is kept out of the chooser so users never see it.
            if (!ugb.Columns.Exists("StatusSort")) ugb.Columns.Add("StatusSort");
            ugb.Columns["StatusSort"].DataType = typeof(Int16);
            ugb.Columns["StatusSort"].Hidden = true;
            ugb.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            fld_idx += 1;

            ugb.Columns["BilagsNr"].Width = 80;
            ugb.Columns["BilagsNr"].MinWidth = 80;
            ugb.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            ugb.Columns["BilagsNr"].Header.VisiblePosition = fld_idx;
            ugb.Columns["BilagsNr"].Hidden = false;
            ugb.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            
            fld_idx += 1;

            ugb.Columns["BilagsDato"].Width = 75;
            ugb.Columns["BilagsDato"].Header.VisiblePosition = fld_idx;
            ugb.Columns["BilagsDato"].Hidden = true;
            ugb.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ugb.Columns["BilagsDato"].CellActivation = Activation.Disabled;

            // The project number column is configured only with the project module. Without it,
            // the column keeps the hidden state from the loop and takes no position.
            if (LicenseUtils.ModProjekt)
            {
                fld_idx += 1;

                ugb.Columns["proj_no"].Width = 80;
                ugb.Columns["proj_no"].MinWidth = 80;
                ugb.Columns["proj_no"].FilterClearButtonVisible = DefaultableBoolean.False;
                ugb.Columns["proj_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                ugb.Columns["proj_no"].Header.VisiblePosition = fld_idx;
                ugb.Columns["proj_no"].Hidden = true;
                ugb.Columns["proj_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            }

            fld_idx += 1;

            // AnsvarligInit is unbound and shows the responsible employee's user name, looked up
            // per row from OpgAnsvarlig.
            if (!ugb.Columns.Exists("AnsvarligInit")) ugb.Columns.Add("AnsvarligInit");

            ugb.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            ugb.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ugb.Columns["AnsvarligInit"].DataType = typeof(string);
            ugb.Columns["AnsvarligInit"].Hidden = false;
            ugb.Columns["AnsvarligInit"].Header.VisiblePosition = fld_idx;
            ugb.Columns["AnsvarligInit"].Width = 100;
            ugb.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["AnsvarligInit"].CellActivation = Activation.Disabled;

            fld_idx += 1;

            ugb.Columns["OpgPlanStartDate"].Width = 75;
            ugb.Columns["OpgPlanStartDate"].Header.VisiblePosition = fld_idx;
            ugb.Columns["OpgPlanStartDate"].Hidden = false;
            ugb.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ugb.Columns["OpgPlanStartDate"].CellActivation = Activation.Disabled;
            fld_idx += 1;

            // DayText is unbound and shows the Danish weekday of the planned start date, filled
            // per row.
            if (!ugb.Columns.Exists("DayText")) ugb.Columns.Add("DayText");

            ugb.Columns["DayText"].Style = ColumnStyle.Default;
            ugb.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ugb.Columns["DayText"].DataType = typeof(string);
            ugb.Columns["DayText"].Hidden = true;
            ugb.Columns["DayText"].Header.VisiblePosition = fld_idx;
            ugb.Columns["DayText"].Width = 100;
            ugb.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ugb.Columns["DayText"].CellActivation = Activation.Disabled;
            fld_idx += 1;

            ugb.Columns["OpgPlanSlutDate"].Width = 75;
            ugb.Columns["OpgPlanSlutDate"].Header.VisiblePosition = fld_idx;
            ugb.Columns["OpgPlanSlutDate"].Hidden = true;
            ugb.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ugb.Columns["OpgPlanSlutDate"].CellActivation = Activation.Disabled;
            fld_idx += 1;

            ugb.Columns["FakKundeNr"].Width = 75;
            ugb.Columns["FakKundeNr"].Header.VisiblePosition = fld_idx;
            ugb.Columns["FakKundeNr"].Hidden = false;
            ugb.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["FakKundeNavn"].Width = 150;
            ugb.Columns["FakKundeNavn"].Header.VisiblePosition = fld_idx;
            ugb.Columns["FakKundeNavn"].Hidden = false;
            ugb.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["KundeReference"].Width = 150;
            ugb.Columns["KundeReference"].Header.VisiblePosition = fld_idx;
            ugb.Columns["KundeReference"].Hidden = false;
            ugb.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["FakKundeAdr1"].Width = 150;
            ugb.Columns["FakKundeAdr1"].Header.VisiblePosition = fld_idx;
            ugb.Columns["FakKundeAdr1"].Hidden = true;
            ugb.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["FakKundePostNr"].Width = 60;
            ugb.Columns["FakKundePostNr"].Header.VisiblePosition = fld_idx;
            ugb.Columns["FakKundePostNr"].Hidden = true;
            ugb.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            fld_idx += 1;

            ugb.Columns["FakKundeBy"].Width = 150;
            ugb.Columns["FakKundeBy"].Header.VisiblePosition = fld_idx;
            ugb.Columns["FakKundeBy"].Hidden = true;
            ugb.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["OpgBeskrivelse"].Width = 150;
            ugb.Columns["OpgBeskrivelse"].Header.VisiblePosition = fld_idx;
            ugb.Columns["OpgBeskrivelse"].Hidden = false;
            ugb.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["OpgInternTxt"].Width = 150;
            ugb.Columns["OpgInternTxt"].Header.VisiblePosition = fld_idx;
            ugb.Columns["OpgInternTxt"].Hidden = false;
            ugb.Columns["OpgInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["Subtotal"].Width = 100;
            ugb.Columns["Subtotal"].Header.VisiblePosition = fld_idx;
            ugb.Columns["Subtotal"].Hidden = false;
            ugb.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The grouping pattern gives thousands separators and always two decimals. The
            // separator characters come from the format info on the next line.
            ugb.Columns["Subtotal"].Format = "###,###,###,##0.00";
            ugb.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);
            fld_idx += 1;

            ugb.Columns["LockedBy"].Width = 75;
            ugb.Columns["LockedBy"].Header.VisiblePosition = fld_idx;
            ugb.Columns["LockedBy"].Hidden = false;
            ugb.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            // TypeTxt is unbound and holds the description of ProjType, filled per row.
            if (!ugb.Columns.Exists("TypeTxt")) ugb.Columns.Add("TypeTxt");

            ugb.Columns["TypeTxt"].Style = ColumnStyle.Default;
            ugb.Columns["TypeTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ugb.Columns["TypeTxt"].DataType = typeof(string);
            ugb.Columns["TypeTxt"].Hidden = false;
            ugb.Columns["TypeTxt"].Header.VisiblePosition = fld_idx;
            ugb.Columns["TypeTxt"].Width = 100;
            ugb.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["TypeTxt"].CellActivation = Activation.Disabled;

            // PDFEmail reuses the same position number as TypeTxt, because no increment comes
            // between the two blocks.
            ugb.Columns["PDFEmail"].Width = 150;
            ugb.Columns["PDFEmail"].Header.VisiblePosition = fld_idx;
            ugb.Columns["PDFEmail"].Hidden = true;
            ugb.Columns["PDFEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            ugb.Columns["LeveringsDato"].Width = 75;
            ugb.Columns["LeveringsDato"].Header.VisiblePosition = fld_idx;
            ugb.Columns["LeveringsDato"].Hidden = true;
            ugb.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            fld_idx += 1;

            ugb.Columns["OpgTitle"].Width = 150;
            ugb.Columns["OpgTitle"].Header.VisiblePosition = fld_idx;
            ugb.Columns["OpgTitle"].Hidden = true;
            ugb.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            fld_idx += 1;

            // The raw department id stays hidden and out of the chooser. Users see the name in
            // department_str instead.
            ugb.Columns["department"].Width = 100;
            ugb.Columns["department"].Header.VisiblePosition = fld_idx;
            ugb.Columns["department"].Hidden = true;
            ugb.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            fld_idx += 1;

            // department_str is always added, so InitializeRow can write to it. It is offered in
            // the chooser only when the departments module is licensed, and it starts hidden in
            // both cases.
            if (!ugb.Columns.Exists("department_str")) ugb.Columns.Add("department_str");
            ugb.Columns["department_str"].Header.Caption = "Afdeling";
            ugb.Columns["department_str"].Width = 100;
            ugb.Columns["department_str"].Header.VisiblePosition = fld_idx;
            ugb.Columns["department_str"].Hidden = true;
            ugb.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["department_str"].CellActivation = Activation.Disabled;
            ugb.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            if (LicenseUtils.ModDepartments)
            {
                ugb.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                ugb.Columns["department_str"].Hidden = true;
            }
            fld_idx += 1;

            ugb.Columns["sync_to_mobil"].Width = 80;
            ugb.Columns["sync_to_mobil"].Header.VisiblePosition = fld_idx;
            ugb.Columns["sync_to_mobil"].Hidden = true;
            ugb.Columns["sync_to_mobil"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            fld_idx += 1;

            ugb.Columns["Locked"].Width = 50;
            ugb.Columns["Locked"].Header.VisiblePosition = fld_idx;
            ugb.Columns["Locked"].Hidden = true;
            ugb.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            ugb.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
            ugb.Columns["proj_no"].Header.Caption = "ProjektNr.";
            ugb.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            ugb.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            ugb.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            ugb.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            ugb.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            ugb.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            ugb.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            ugb.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            ugb.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";

            ugb.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            ugb.Columns["OpgTitle"].Header.Caption = "Title";
            ugb.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            ugb.Columns["Subtotal"].Header.Caption = "Subtotal";

            ugb.Columns["Locked"].Header.Caption = "Låst";
            ugb.Columns["LockedBy"].Header.Caption = "Låst af";
            ugb.Columns["PDFEmail"].Header.Caption = "Afsender Email";
            ugb.Columns["sync_to_mobil"].Header.Caption = "Mobil app";

            ugb.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            ugb.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            ugb.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            ugb.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            ugb.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            ugb.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
            ugb.Columns["DayText"].Header.Caption = "Ugedag";
            ugb.Columns["StatusTxt"].Header.Caption = "Status";
            ugb.Columns["TypeTxt"].Header.Caption = "Type";
            ugb.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";

            // The order of these steps matters. The override settings are applied first. The
            // built-in layout is then captured into df_grid_display, before the layout saved for
            // this form is applied on top, so a later reset returns to the layout built here.
            ultragrid.set_grid_override_settings(grid_list, true, true, true, true);
            df_grid_display = ultragrid.get_displaylayout(grid_list);
            ultragrid.sel_displaylayout(grid_list, this.Name);
            ugb.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            // The comparer is attached after the saved layout is applied, so loading the layout
            // cannot replace it.
            ugb.Columns["StatusTxt"].SortComparer = new StatusSortComparer();
        }

        private void gridBilag_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }

        private void gridBilag_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Status Text
            try
            {
                // An empty status leaves StatusTxt unset. A value that is not an integer throws
                // from int.Parse and is logged below.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes _betaltypeStr = OpgaveStatusTypes.Tilbud;
                    _betaltypeStr = (OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = _betaltypeStr.GetDescription();
                }
            }
            catch (Exception ex)
            {
                // The timestamp string has slashes and colons removed and spaces turned into
                // underscores before it is passed on.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#_betaltypeStr)", ex, "is_archive: " + is_archive.ToString());
            }


            // Format cells
            try
            {
                // Dato dag navn
                e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["OpgPlanStartDate"].Value.ToString()));

                // Set colours
                if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Tilbud)
                {
                    // Each status writes its sort key, a style for the status cell and a row
                    // selector colour. The keys put Planlagt (2) before Igangsat (3), unlike the
                    // order of these branches. The casts require OpgStatus to hold a boxed int.
                    // Any other type, or a failed date parse for DayText just above, drops into
                    // the empty catch and leaves the row uncoloured.
                    e.Row.Cells["StatusSort"].Value = (int)0;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White";
                    e.Row.RowSelectorAppearance.BackColor = Color.White;
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Åben)
                {
                    e.Row.Cells["StatusSort"].Value = (int)1;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Red";
                    e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(229, 115, 115);
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Igangsat)
                {
                    e.Row.Cells["StatusSort"].Value = (int)3;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 12 Green";
                    e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Planlagt)
                {
                    e.Row.Cells["StatusSort"].Value = (int)2;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                    e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Leveret)
                {
                    e.Row.Cells["StatusSort"].Value = (int)4;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                    e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Faktureret)
                {
                    e.Row.Cells["StatusSort"].Value = (int)5;
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                    e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Alle)
                {
                    // Alle only gets a sort key and keeps the default colours.
                    e.Row.Cells["StatusSort"].Value = (int)6;
                }
            }
            catch { }


            try
            {
                // An empty OpgAnsvarlig leaves AnsvarligInit blank. A non-numeric id is logged.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "is_archive: " + is_archive.ToString());
            }

            // Load projtype and department_str
            try
            {
                // With no type rows loaded, or a null ProjType, TypeTxt is set to an empty string
                // rather than left unset.
                if (_dtType.Rows.Count > 0)
                {
                    // type text
                    if (e.Row.Cells["ProjType"].Value != null) { e.Row.Cells["TypeTxt"].Value = GetTypeBeskrivelse(e.Row.Cells["ProjType"].Value.ToString()); }
                    else { e.Row.Cells["TypeTxt"].Value = ""; }
                }
                else
                {
                    e.Row.Cells["TypeTxt"].Value = "";
                }
            }
            catch
            {
                // Fallback so a failed lookup still clears TypeTxt. A further failure here is
                // ignored.
                try
                {
                    e.Row.Cells["TypeTxt"].Value = "";
                }
                catch { }
            }

            // Department names are resolved only when the departments module is licensed.
            // Otherwise department_str stays empty.
            if (LicenseUtils.ModDepartments)
            {
                try
                {
                    // The id stays 0 when the column is missing or the value does not parse, and 0
                    // shows as an empty string.
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department")) int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            // When the id is not found in _dtDepartments, the bare id is shown
                            // instead of a name. For example, id 7 with no matching row displays
                            // 7.
                            DataRow department_row = _dtDepartments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            if (department_row != null) e.Row.Cells["department_str"].Value = department_row["name"].ToString();
                            else e.Row.Cells["department_str"].Value = department_id;
                        }
                        else e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#department_str)", ex, "is_archive: " + is_archive.ToString());
                }
            }
        }

        private void gridBilag_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A double-click only acts on a real data row. Index -1 is excluded.
            if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                // Vælg tab
                if (mcTab.SelectedTab.Index != 1)
                {
                    // The detail tabs are reset to their first page before loading, so the order
                    // always opens on the same view. Nothing happens when mcTab is already on tab
                    // index 1.
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    if (tcOpgaveTekster.SelectedTab.Index != 0)
                    {
                        tcOpgaveTekster.SelectedTab = tcOpgaveTekster.Tabs[0];
                        tcOpgaveTekster.ActiveTab = tcOpgaveTekster.Tabs[0];
                    }

                    // Læs bilagets grundlæggende information ind
                    using (var conn = new db_conn(this.Name))
                    {
                        // The connection lives only for this load and is disposed afterwards.
                        IndlaesBilag(conn.da);
                    }
                }
            }
        }

        private void gridBilag_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
        }
        #endregion
    }
}
