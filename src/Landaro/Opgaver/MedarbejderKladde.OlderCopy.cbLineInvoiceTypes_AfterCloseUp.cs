/*
 * Drives the line-entry side of an employee journal form: choosing an invoice-line type, filling
 * in each grid row's display cells, and refreshing the detail panel when a row becomes active.
 * When the type combo closes, the project combo is rebound to the table for that type and a search
 * dialog opens over a copy of that table. The chosen row's number goes into the combo, and its
 * header id and company go into two text boxes. As each grid row initializes, it computes its
 * date, week, day and type texts and then looks up its internal type, work order or invoice to
 * fill name, status and customer cells and colour the row. Activating a row sums its day and week
 * totals, rebinds the project combo the same way the type combo does, and switches the invoice and
 * log/product tabs. All three handlers share the form's cached tables, and row initialization
 * reuses the single _dtWorkOrdersOne field for every lookup.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using ToolLib;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Opgaver
{
    public partial class MedarbejderKladde : Form
    {
        /// <summary>
        /// Runs when the invoice-line-type dropdown closes. The three type tests are separate ifs
        /// rather than else-if, and each unboxes cbLineInvoiceTypes.Value again, so Value must hold
        /// a boxed int or the cast throws. The combo is always bound before the dialog opens, so
        /// assigning cbValgAfProjekt.Value afterwards is matched against the new ValueMember.
        /// </summary>
        private void cbLineInvoiceTypes_AfterCloseUp(object sender, EventArgs e)
        {
            if (((int)(cbLineInvoiceTypes.Value)) == (int)MedarbejderInvoceLineTypes.Intern)
            {                              
                // Binding comes first so that the Value set on OK is resolved against the "Id"
                // column of the internal types table.
                cbValgAfProjekt.DataSource = _dtInternTyper;
                cbValgAfProjekt.DisplayMember = "TypeText";
                cbValgAfProjekt.ValueMember = "Id";

                var frm = new SelectSearchFromGridForm_3();
                // Copy gives the dialog its own table with the same rows, so nothing the dialog
                // does to its data reaches the table bound to cbValgAfProjekt.
                frm._dtValgFra = _dtInternTyper.Copy();
                frm._field1_name = "Id";
                frm._field1_title = "Id";
                frm._field1_search = true;
                frm._field1_width = 150;
                frm._field2_name = "TypeText";
                frm._field2_title = "Type";
                frm._field2_search = true;
                frm._field2_width = 200;
                frm.tbSearchText.Focus();
                frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                frm.empty_grid = false;
                // Across all three branches the width is the sum of the field widths plus 68: here
                // 150 + 200 + 68 = 418.
                frm.form_width = 418;
                frm.use_single_search_field = generally_settings.F5_single_search_field;
                // ShowDialog blocks until the picker closes; the combo changes only for OK with an
                // active row, so Cancel leaves the previous selection in place.
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    if (frm.gridValgFrom.ActiveRow != null)
                    {
                        // sel_id stays 0 when the Id cell is null or its text is not an integer,
                        // and 0 is then still assigned to the combo.
                        int sel_id = 0;
                        if (frm.gridValgFrom.ActiveRow.Cells["Id"].Value != null)
                            int.TryParse((frm.gridValgFrom.ActiveRow.Cells["Id"].Value).ToString(),
                                out sel_id);

                        cbValgAfProjekt.Value = sel_id;
                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here. An exception before this line skips the call.
                frm.Dispose();
            }

            // Unlike the other two types, the work-order table is reloaded from the database every
            // time this type is chosen, and the new table replaces _dtArbejdsOrdre for later row
            // activations too.
            if (((int)(cbLineInvoiceTypes.Value)) == (int)MedarbejderInvoceLineTypes.Arbejdsordre)
            {
                // With the cross-company module, the load spans the companies listed in
                // workorder_settings through a connection opened with the form's Name. Without it,
                // the single-company query is used with a "BilagsNr DESC" sort argument.
                if (LicenseUtils.ModDataBetweenCompanies)
                {
                    using (db_conn dbc = new db_conn(Name))
                        _dtArbejdsOrdre = db_work_order_func.get_all_opghvd_tmp_by_companies(workorder_settings.wo_emp_book_to_companies, dbc.da);
                }
                else
                    _dtArbejdsOrdre = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, "BilagsNr DESC");

                cbValgAfProjekt.DataSource = _dtArbejdsOrdre;
                cbValgAfProjekt.DisplayMember = "OpgBeskrivelse";
                cbValgAfProjekt.ValueMember = "BilagsNr";

                var frm = new SelectSearchFromGridForm_3();
                frm._dtValgFra = _dtArbejdsOrdre.Copy();
                frm._field1_name = "BilagsNr";
                frm._field1_title = "Nummer";
                frm._field1_search = true;
                frm._field1_width = 100;
                frm._field2_name = "FakKundeNr";
                frm._field2_title = "Kunde Nr.";
                frm._field2_search = true;
                frm._field2_width = 100;
                frm._field3_name = "FakKundeNavn";
                frm._field3_title = "Kundenavn";
                frm._field3_search = true;
                frm._field3_width = 150;
                frm._field4_name = "OpgBeskrivelse";
                frm._field4_title = "Beskrivelse";
                frm._field4_search = true;
                frm._field4_width = 200;
                frm._field5_name = "OpgInternTxt";
                frm._field5_title = "Intern";
                frm._field5_search = true;
                frm._field5_width = 200;
                // A sixth searchable column, NAME, is added only in cross-company mode, the same
                // condition that picked the multi-company query above.
                if (LicenseUtils.ModDataBetweenCompanies)
                {
                    frm._field6_name = "NAME";
                    frm._field6_title = "Regnskab";
                    frm._field6_search = true;
                    frm._field6_width = 150;
                }

                frm.tbSearchText.Focus();
                frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                frm.empty_grid = false;
                // Five fields of 100 + 100 + 150 + 200 + 200 = 750 give 750 + 68 = 818. The extra
                // 150-wide sixth field gives 968.
                if (LicenseUtils.ModDataBetweenCompanies)
                    frm.form_width = 968;
                else
                    frm.form_width = 818;

                frm.use_single_search_field = generally_settings.F5_single_search_field;
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    if (frm.gridValgFrom.ActiveRow != null)
                    {
                        int sel_id = 0;
                        // These reads go through .Value.ToString() without a null test, so the
                        // BilagsNr, id and Company columns must exist in the table. TryParse turns
                        // non-numeric text into 0, and that 0 is then written to the combo and
                        // text boxes.
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value).ToString(), out sel_id);
                        cbValgAfProjekt.Value = sel_id;
                        int hvd_id = 0;
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["id"].Value).ToString(), out hvd_id);
                        // The header id and company are kept as text in Tb_hvd_id and
                        // Tb_hvd_company next to the document number shown in the combo.
                        Tb_hvd_id.Text = hvd_id.ToString();
                        int Company = 0;
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["Company"].Value).ToString(), out Company);
                        Tb_hvd_company.Text = Company.ToString();
                    }
                }
                frm.Dispose();
            }

            // Invoices use the already loaded _dtFakturaOrdre as is, with no reload, and show the
            // customer name in the combo while keying on BilagsNr.
            if (((int)(cbLineInvoiceTypes.Value)) == (int)MedarbejderInvoceLineTypes.Faktura)
            {                
                cbValgAfProjekt.DataSource = _dtFakturaOrdre;
                cbValgAfProjekt.DisplayMember = "FakKundeNavn";
                cbValgAfProjekt.ValueMember = "BilagsNr";

                var frm = new SelectSearchFromGridForm_3();
                frm._dtValgFra = _dtFakturaOrdre.Copy();
                frm._field1_name = "BilagsNr";
                frm._field1_title = "Nummer";
                frm._field1_search = true;
                frm._field1_width = 100;
                frm._field2_name = "FakKundeNr";
                frm._field2_title = "Kunde Nr.";
                frm._field2_search = true;
                frm._field2_width = 100;
                frm._field3_name = "FakKundeNavn";
                frm._field3_title = "Kundenavn";
                frm._field3_search = true;
                frm._field3_width = 150;
                frm.tbSearchText.Focus();
                frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                frm.empty_grid = false;
                // Three fields of 100 + 100 + 150 = 350 give 350 + 68 = 418.
                frm.form_width = 418;
                frm.use_single_search_field = generally_settings.F5_single_search_field;
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    if (frm.gridValgFrom.ActiveRow != null)
                    {
                        int sel_id = 0;
                        // Handled the same way as the work-order branch: document number to the
                        // combo, header id and company to the two text boxes, each falling back to
                        // 0 on unparsable text.
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value).ToString(), out sel_id);

                        cbValgAfProjekt.Value = sel_id;

                        int hvd_id = 0;
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["id"].Value).ToString(), out hvd_id);
                        Tb_hvd_id.Text = hvd_id.ToString();
                        int Company = 0;
                        int.TryParse((frm.gridValgFrom.ActiveRow.Cells["Company"].Value).ToString(), out Company);
                        Tb_hvd_company.Text = Company.ToString();
                    }
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// Called for each grid row as the grid initializes it, so every row runs its own database
        /// lookups here. The unboxing casts on line_invoiceType, line_type, employee_id,
        /// work_order_id, hvd_id and registered require those cells to hold non-null values of
        /// exactly those types.
        /// </summary>
        private void gridKladde_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Styles are reset to the default first so that a re-initialized row does not keep
            // colours from an earlier type or employee check.
            e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
            e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 01 White";
            e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 01 White";
            // DatoStart mirrors start_datetime, and the week number is computed from it through a
            // string round trip in the current culture.
            e.Row.Cells["DatoStart"].Value = e.Row.Cells["start_datetime"].Value;
            int uge = ToolLib.DatesClass.WeekNum(Convert.ToDateTime(e.Row.Cells["DatoStart"].Value.ToString()));
            e.Row.Cells["WeekNo"].Value = uge.ToString();
            // Both type codes are shown through their enum descriptions, so a code with no
            // matching member shows whatever GetDescription returns for a bare number.
            MedarbejderInvoceLineTypes t = (MedarbejderInvoceLineTypes)((int)e.Row.Cells["line_invoiceType"].Value);
            e.Row.Cells["PType"].Value = SystemEnums.GetDescription(t);
            MedarbejderLineTypes t2 = (MedarbejderLineTypes)((int)e.Row.Cells["line_type"].Value);
            e.Row.Cells["LType"].Value = SystemEnums.GetDescription(t2);
            e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["start_datetime"].Value.ToString()));

            // Each type test compares against the invoice-type code, so the later style and lookup
            // blocks run only for the matching code.
            if (((int)e.Row.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Intern)
            {
                e.Row.Appearance.StyleResourceName = "color gray light 1";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "color gray light 1";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "color gray dark 1";
                // DBNull.ToString() is an empty string, so this skips rows whose work_order_id is
                // DB null; for an internal line that id is looked up as an internal type.
                if (((e.Row.Cells["work_order_id"].Value).ToString()) != "")
                {
                    // _dtWorkOrdersOne is a shared field overwritten for every row, and only its
                    // first row is read.
                    _dtWorkOrdersOne = DBMedarbejderFunc.GetMedarbInternTypeById((int)e.Row.Cells["work_order_id"].Value);
                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = _dtWorkOrdersOne.Rows[0]["TypeText"].ToString();
                        e.Row.Cells["PStatus"].Value = "";
                    }
                }
            }

            // Work orders are searched first among current headers and then among archived ones. A
            // hit in the archive is marked with a leading "* ", and a miss in both shows the
            // not-found text with status "Slettet".
            if (((int)e.Row.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Arbejdsordre)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                if (((e.Row.Cells["work_order_id"].Value).ToString()) != "")
                {
                    // In cross-company mode a non-zero hvd_company selects the company-specific
                    // overload. A null, empty or non-numeric company parses to 0 and falls back to
                    // the overload without a company.
                    if (LicenseUtils.ModDataBetweenCompanies)
                    {
                        var c = e.Row.Cells["hvd_company"].Value;
                        int check_diff_company = 0;
                        int.TryParse(Convert.ToString(c), out check_diff_company);

                        if (check_diff_company != 0)
                            _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(check_diff_company, 0, (int)e.Row.Cells["work_order_id"].Value);
                        else
                            _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                    }
                    else
                        _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);

                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = (_dtWorkOrdersOne.Rows[0]["BilagsNr"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["OpgBeskrivelse"]).ToString();
                        OpgaveStatusTypes t3 = (OpgaveStatusTypes)0;
                        // int.Parse, not TryParse, so OpgStatus must hold integer text; PName and
                        // the status description come from the same first row.
                        t3 = (OpgaveStatusTypes)int.Parse(_dtWorkOrdersOne.Rows[0]["OpgStatus"].ToString());
                        e.Row.Cells["PStatus"].Value = SystemEnums.GetDescription(t3);
                        e.Row.Cells["KName"].Value = (_dtWorkOrdersOne.Rows[0]["FakKundeNavn"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["FakKundeNr"]).ToString();
                    }
                    else
                    {
                        // The archive lookup repeats the same company choice as the first lookup
                        // so both searches use the same company.
                        if (LicenseUtils.ModDataBetweenCompanies)
                        {
                            using (db_conn dbc = new db_conn(Name))
                            {
                                var c = e.Row.Cells["hvd_company"].Value;
                                int check_diff_company = 0;
                                int.TryParse(Convert.ToString(c), out check_diff_company);

                                if (check_diff_company != 0)
                                    _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(check_diff_company, 0, (int)e.Row.Cells["work_order_id"].Value);
                                else
                                    _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                            }
                        }
                        else
                            _dtWorkOrdersOne = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);

                        if (_dtWorkOrdersOne.Rows.Count > 0)
                        {
                            // The "* " prefix is the only visible difference between an archived
                            // work order and a current one in the PName column.
                            e.Row.Cells["PName"].Value = "* " + (_dtWorkOrdersOne.Rows[0]["BilagsNr"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["OpgBeskrivelse"]).ToString();
                            OpgaveStatusTypes t3 = (OpgaveStatusTypes)0;
                            t3 = (OpgaveStatusTypes)int.Parse(_dtWorkOrdersOne.Rows[0]["OpgStatus"].ToString());
                            e.Row.Cells["PStatus"].Value = SystemEnums.GetDescription(t3);
                            e.Row.Cells["KName"].Value = (_dtWorkOrdersOne.Rows[0]["FakKundeNavn"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["FakKundeNr"]).ToString();
                        }
                        else
                        {
                            e.Row.Cells["PName"].Value = "Arbejdsordre findes ikke!";
                            e.Row.Cells["PStatus"].Value = "Slettet";
                            e.Row.Cells["KName"].Value = "";
                        }

                    }
                }
            }
            // The work_order_id test only decides whether a lookup runs; the invoice itself is
            // found by hvd_id, so hvd_id must hold an int whenever work_order_id is not empty.
            if (((int)e.Row.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Faktura)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 12 Green";
                if (((e.Row.Cells["work_order_id"].Value).ToString()) != "")
                {
                    // The first lookup uses the tmp invoice query on a default connection, and the
                    // fallback uses get_all_fakhvd_by_id on a connection opened with the form's
                    // Name; a fallback hit is prefixed with "* ".
                    using (db_conn dbc = new db_conn())
                    {
                        _dtWorkOrdersOne = db_salgsbilag_func.get_all_fakhvd_tmp_by_id((int)e.Row.Cells["hvd_id"].Value, dbc.da);
                    }
                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = (_dtWorkOrdersOne.Rows[0]["BilagsNr"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["Alfa1"]).ToString();
                        // An empty OrdreStatus is shown as "Ingen status", the same text used when
                        // no invoice is found at all.
                        e.Row.Cells["PStatus"].Value = _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() != "" ? _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() : "Ingen status";
                        e.Row.Cells["KName"].Value = (_dtWorkOrdersOne.Rows[0]["FakKundeNavn"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["FakKundeNr"]).ToString();
                    }
                    else
                    {
                        using (db_conn dbc1 = new db_conn(Name))
                        {
                            _dtWorkOrdersOne = db_salgsbilag_func.get_all_fakhvd_by_id((int)e.Row.Cells["hvd_id"].Value, dbc1.da);
                        }
                        if (_dtWorkOrdersOne.Rows.Count > 0)
                        {
                            e.Row.Cells["PName"].Value = "* " + (_dtWorkOrdersOne.Rows[0]["BilagsNr"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["Alfa1"]).ToString();
                            e.Row.Cells["PStatus"].Value = _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() != "" ? _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() : "Ingen status";
                            e.Row.Cells["KName"].Value = (_dtWorkOrdersOne.Rows[0]["FakKundeNavn"]).ToString() + " - " + (_dtWorkOrdersOne.Rows[0]["FakKundeNr"]).ToString();
                        }
                        else
                        {
                            e.Row.Cells["PName"].Value = "Faktura findes ikke!";
                            e.Row.Cells["PStatus"].Value = "Ingen status";
                            e.Row.Cells["KName"].Value = "";
                        }
                    }
                }
            }

            //check if the work is of a different employee
            if (((int)e.Row.Cells["employee_id"].Value) != _currentMedarbId)
            {
                // These run after the type colours and so override the row and PType styles for
                // lines belonging to another employee, while DayText keeps its type colour.
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }

            //mark if on the weekend
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))            
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            

            //mark if product row
            if(((int)e.Row.Cells["line_type"].Value) == 1)            
                e.Row.Cells["LType"].Appearance.StyleResourceName = "Rainbow 08 Blue";
            

            //mark row if it is registered
            if ((bool)e.Row.Cells["registered"].Value)            
                e.Row.Cells["registered"].Appearance.BackColor = Color.Black;    

        }

        /// <summary>
        /// Refreshes the side panel for the selected line: the delete button, the day and week
        /// totals, the target list, the invoice tab and the log or product tab. Any error is
        /// shown to the user, and a bad row can leave the panel partly updated.
        /// </summary>
        void gridKladde_AfterRowActivate(object sender, EventArgs e)
        {
            // Every step is inside one try, so the first failure stops the refresh and leaves any
            // later part of the panel showing the previous row's values.
            try
            {
                if (gridKladde.ActiveRow != null)
                {
                    // An active row whose Index is -1 is ignored, so the panel keeps its previous
                    // contents.
                    if (gridKladde.ActiveRow.Index != -1)
                    {
                        // registered stays false when the cell is null or not parsable as a bool,
                        // which leaves delete enabled for such lines.
                        bool registered = false;
                        bool.TryParse(Convert.ToString(gridKladde.ActiveRow.Cells["registered"].Value), out registered);
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = !registered;                        

                        // This cast assumes start_datetime always holds a DateTime; a null or any
                        // other type throws, the outer catch reports it and the rest of the panel
                        // is left unchanged.
                        DateTime wday = (DateTime)gridKladde.ActiveRow.Cells["start_datetime"].Value;
                        lTimerSelectedDay.Text = wday.ToShortDateString();

                        // The day range is half-open: a line at 14:30 falls between that day's
                        // midnight (inclusive) and the next midnight (exclusive).
                        DateTime day_start = wday.Date;
                        DateTime day_end = wday.Date.AddDays(1);

                        // The DataTable filter takes date literals between # signs, formatted with
                        // the invariant culture so the expression parser reads them regardless of
                        // the UI culture. Only rows with line_type=3 are summed.
                        tbPeriodeTotalDag.Value = datatable_tools.SumCollunmInDataTableWhere("quantity", 
                                                  _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND start_datetime>=#" + day_start.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "# AND start_datetime<#" + day_end.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");

                        int uge = ToolLib.DatesClass.WeekNum(wday);
                        DateTime week_start, week_end;
                        // Week start and end come from the week number of wday and its calendar
                        // year.
                        ToolLib.DatesClass.GetStartAndEndOfWeek(wday, wday.Year, uge, out week_start, out week_end);
                        // One day is added so the exclusive upper bound covers lines on week_end
                        // itself when week_end is at midnight, matching the day range above.
                        week_end = week_end.AddDays(1);
                        tbPeriodeTotalUge.Value = datatable_tools.SumCollunmInDataTableWhere("quantity",
                                                  _dsMedarbejderKladde.Tables["Work_task_lines_Temp"],  "line_type=3 AND start_datetime>=#" + week_start.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "# AND start_datetime<#" + week_end.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");
                        
                        lTimerSelectedWeek.Text = "Uge " + uge.ToString();

                        // Rebinds the project combo with the same tables and members as the
                        // type-closeup handler and clears the invoice address boxes in every
                        // branch. Only internal lines disable the invoice tab at index 2. For any
                        // other code the binding and tab stay as they were.
                        if (((int)gridKladde.ActiveRow.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Intern)
                        {
                            cbValgAfProjekt.DataSource = _dtInternTyper;
                            cbValgAfProjekt.DisplayMember = "TypeText";
                            cbValgAfProjekt.ValueMember = "Id";

                            cbFakKundeNr.Text = "";
                            tbFakNavn.Text = "";
                            tbFakAtt.Text = "";
                            tbFakAdr1.Text = "";
                            tbFakAdr2.Text = "";
                            tbFakPostNr.Text = "";
                            tbFakBy.Text = "";

                            //deactivate invoice tab
                            tcLinjeInfo.Tabs[2].Enabled = false;
                        }
                        else if (((int)gridKladde.ActiveRow.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Arbejdsordre)
                        {
                            cbValgAfProjekt.DataSource = _dtArbejdsOrdre;
                            cbValgAfProjekt.DisplayMember = "OpgBeskrivelse";
                            cbValgAfProjekt.ValueMember = "BilagsNr";

                            cbFakKundeNr.Text = "";
                            tbFakNavn.Text = "";
                            tbFakAtt.Text = "";
                            tbFakAdr1.Text = "";
                            tbFakAdr2.Text = "";
                            tbFakPostNr.Text = "";
                            tbFakBy.Text = "";

                            //activate invoice tab
                            tcLinjeInfo.Tabs[2].Enabled = true;
                        }
                        else if (((int)gridKladde.ActiveRow.Cells["line_invoiceType"].Value) == (int)MedarbejderInvoceLineTypes.Faktura)
                        {
                            cbValgAfProjekt.DataSource = _dtFakturaOrdre;
                            cbValgAfProjekt.DisplayMember = "FakKundeNavn";
                            cbValgAfProjekt.ValueMember = "BilagsNr";

                            cbFakKundeNr.Text = "";
                            tbFakNavn.Text = "";
                            tbFakAtt.Text = "";
                            tbFakAdr1.Text = "";
                            tbFakAdr2.Text = "";
                            tbFakPostNr.Text = "";
                            tbFakBy.Text = "";

                            //activate invoice tab
                            tcLinjeInfo.Tabs[2].Enabled = true;
                        }

                        //if type log_line
                        if (((int)gridKladde.ActiveRow.Cells["line_type"].Value) == (int)MedarbejderLineTypes.Log)
                        {
                            //activate log tab
                            tcLinjeInfoType.Tabs[0].Enabled = true;
                            // SelectedTab and ActiveTab are both set so the log tab is shown and
                            // also has focus before the product tab is disabled.
                            tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[0];
                            tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[0];

                            //deactivate product tab
                            tcLinjeInfoType.Tabs[1].Enabled = false;
                        }
                        //if type product_line
                        else if (((int)gridKladde.ActiveRow.Cells["line_type"].Value) == (int)MedarbejderLineTypes.Produkt)
                        {
                            // The product list is loaded once, on the first product line, and
                            // reused for later ones. If the query returns no rows, it is queried
                            // again on every product-line activation.
                            if (_dtVare.Rows.Count == 0)
                            {
                                _dtVare = DBVareFunc.GetVareNewList(active_status.Active);
                            }
                            cbVareNr.DataSource = _dtVare;
                            cbVareNr.DisplayMember = "VareNr";
                            cbVareNr.ValueMember = "VareNr";

                            //activate product tab
                            tcLinjeInfoType.Tabs[1].Enabled = true;
                            tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[1];
                            tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[1];
                            
                            //deactivate log tab
                            tcLinjeInfoType.Tabs[0].Enabled = false;

                            try
                            {
                                // Price and quantity are reformatted with thousands separators and
                                // two decimals in the current culture, then multiplied: a price of
                                // 12.5 and a quantity of 3 give an amount of 37.50. Any parse
                                // failure is swallowed by the empty catch, leaving the boxes as
                                // they were up to the failing step.
                                tbVarePris.Text = string.Format("{0:#,##0.00}", double.Parse(tbVarePris.Text));
                                tbAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbAntal.Text));
                                decimal enhedskoeb = Convert.ToDecimal(tbVarePris.Text);
                                decimal antal = Convert.ToDecimal(tbAntal.Text);
                                tbVareBeløb.Text = string.Format("{0:#,##0.00}", double.Parse((antal * enhedskoeb).ToString()));
                            }
                            catch
                            {
 
                            }
 
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown as a warning with the form's title, and the handler
                // then returns normally.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
