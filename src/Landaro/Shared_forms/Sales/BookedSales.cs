/*
 * Part of the booked-sales form: it binds the header detail controls to the current sales record
 * and builds the column layout of the grid that lists booked sales. The binding method points each
 * text box, combo and check box at a field of the bs source (two controls use _bs_head), then
 * rewrites the amount boxes as formatted decimals. The layout method runs from the grid's
 * InitializeLayout event and hides every column, offers a chosen set in the column chooser, and
 * orders and styles the visible ones. The Shown handler runs after that layout exists, records it
 * and selects the first row.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

#endregion

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : Form
    {
        #region Binding

        /// <summary>
        /// Rebinds every header control from scratch, so it can be called again when the data
        /// source changes without piling up bindings.
        /// </summary>
        private void binding_head_table()
        {
            try
            {
                // The four group boxes are passed to ClearBindingInControl first. WinForms throws
                // an ArgumentException when DataBindings.Add targets a property that is already
                // bound, so the old bindings must go before the Add calls below.
                DbFunctionsAll.ClearBindingInControl(GbInvoiceData);
                DbFunctionsAll.ClearBindingInControl(GbEditableData);
                DbFunctionsAll.ClearBindingInControl(cb_totals);
                DbFunctionsAll.ClearBindingInControl(GbDescriptions);

                gridBookedSales.DataBindings.Clear();
                gridVarelinjer.DataBindings.Clear();

                // Bindings without ReadValue() get their value when the binding manager next
                // pushes the current row. Those that call ReadValue() copy the current source
                // value into the control at once.
                eDebitorNr.DataBindings.Add("Text", bs, "FakKundeNr");
                eNavn.DataBindings.Add("Text", bs, "FakKundeNavn");
                eAdresse1.DataBindings.Add("Text", bs, "FakKundeAdr1");
                eAdresse2.DataBindings.Add("TExt", bs, "FakKundeAdr2");
                ePostNr.DataBindings.Add("Text", bs, "FakKundePostNr");
                eBy.DataBindings.Add("Text", bs, "FakKundeBy");
                // The country combo and the due-date combo bind to _bs_head, not bs, so they
                // follow the current row of that source.
                cb_land.DataBindings.Add("Value", _bs_head, "FakKundeLand").ReadValue();

                eBilagsNr.DataBindings.Add("Text", bs, "BilagsNr").ReadValue();
                TbxProForma.DataBindings.Add("Text", bs, "ProFormaNo").ReadValue();
                TbxSecondWoNo.DataBindings.Add("Text", bs, "second_wo_no").ReadValue();

                // The date picker and the due-date combo are cleared on their own just before
                // rebinding. Add would throw if a binding for "Value" were left on either control.
                eBilagsDato.DataBindings.Clear();
                eBilagsDato.DataBindings.Add("Value", bs, "BilagsDato").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_head, "ForfaldsDato").ReadValue();

                eBilagsType.DataBindings.Add("Value", bs, "BilagsType");
                eSubtotal.DataBindings.Add("Text", bs, "Subtotal");
                eBunRabatPct.DataBindings.Add("Text", bs, "BundRabatPct");
                eFragt.DataBindings.Add("Text", bs, "Fragt");
                eMomspligtigt.DataBindings.Add("Text", bs, "Momspligtigt");
                eMomsPct.DataBindings.Add("Text", bs, "MomsPct");
                eMoms.DataBindings.Add("Text", bs, "Moms");
                eIalt.DataBindings.Add("Text", bs, "Ialt");
                // formattingEnabled with a nullValue of false shows a DBNull field as unchecked.
                // OnPropertyChanged writes each click back to the source at once, not when focus
                // leaves the box.
                cbPDFDoc.DataBindings.Add("Checked", bs, "PDFviaEmail", true, DataSourceUpdateMode.OnPropertyChanged, false);
                CbxAllowPaidFromPos.DataBindings.Add("Checked", bs, "allow_paid_from_pos", true, DataSourceUpdateMode.OnPropertyChanged, false);
                tbPDFMailAdresse.DataBindings.Add("Text", bs, "PDFEmail");
                tbEAN.DataBindings.Add("Text", bs, "EANNr");
                tbEankontakt.DataBindings.Add("Text", bs, "EANKontakt");
                tbBetaling.DataBindings.Add("Text", bs, "BetalBetTxt");
                tbKundeRef.DataBindings.Add("Text", bs, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", bs, "FinansKontoNo").ReadValue();
                cbOIODoc.DataBindings.Add("Checked", bs, "OIO_invoice", true, DataSourceUpdateMode.OnPropertyChanged, false);
                tbAlfa1.DataBindings.Add("Text", bs, "Alfa1").ReadValue();

                // The department field is bound only when the Departments license flag is set.
                // Without it the combo stays unbound.
                if (LicenseUtils.Departments)
                { cbDepartments.DataBindings.Add("Value", bs, "department").ReadValue(); }


                CbTaskType.DataBindings.Add("Value", bs, "TaskType").ReadValue();


                cb_SalesPerson.DataBindings.Add("Value", bs, "sales_person").ReadValue();


                TbxWoDescription.DataBindings.Add("Text", bs, "WoDescription").ReadValue();
                TbxWoInternalText.DataBindings.Add("Text", bs, "WoInternalText").ReadValue();
                TbxWoSolution.DataBindings.Add("Text", bs, "WoSolution").ReadValue();

                // The amount boxes are reformatted only after all bindings are added, so each Text
                // already holds the bound value. If TryParse fails, for example on an empty box,
                // the out value is 0 and the box shows zero in the default decimal format rather
                // than being left blank.
                decimal zvar;
                decimal.TryParse(eSubtotal.Text, out zvar);
                eSubtotal.Text = zvar.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_bunRabatPct;
                decimal.TryParse(eBunRabatPct.Text, out zvar_bunRabatPct);
                eBunRabatPct.Text = zvar_bunRabatPct.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_fragt;
                decimal.TryParse(eFragt.Text, out zvar_fragt);
                eFragt.Text = zvar_fragt.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_moms;
                decimal.TryParse(eMomspligtigt.Text, out zvar_moms);
                eMomspligtigt.Text = zvar_moms.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_iAlt;
                // This block parses and reformats the VAT percentage box. The variable name does
                // not match the field it holds.
                decimal.TryParse(eMomsPct.Text, out zvar_iAlt);
                eMomsPct.Text = zvar_iAlt.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_MomsAmount;
                decimal.TryParse(eMoms.Text, out zvar_MomsAmount);
                eMoms.Text = zvar_MomsAmount.ToString(GlobalVar.use_decimals_format_default);

                decimal zvar_TotalAmount;
                decimal.TryParse(eIalt.Text, out zvar_TotalAmount);
                eIalt.Text = zvar_TotalAmount.ToString(GlobalVar.use_decimals_format_default);
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show(ex.Message);
            }
        }



        #endregion


        /// <summary>
        /// Runs once the form is first shown, after the grid's InitializeLayout has built the
        /// columns, so the layout stored in grid_display includes them.
        /// </summary>
        private void BookedSales_Shown(object sender, EventArgs e)
        {
            grid_display = ultragrid.get_displaylayout(gridBookedSales);
            // set_filter_focus is given the grid and the BilagsNr column key.
            ultragrid.set_filter_focus(gridBookedSales, "BilagsNr");

            // Clears any active or selected row first. An empty grid then ends with no active row
            // and no selection, and a non-empty one has only row 0 active and selected.
            gridBookedSales.ActiveRow = null;
            gridBookedSales.Selected.Rows.Clear();
            if (gridBookedSales.Rows.Count > 0)
            {
                gridBookedSales.Rows[0].Activate();
                gridBookedSales.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds the whole band-0 layout. Columns are shown in the order they appear below,
        /// because pos goes up by one before each column gets its VisiblePosition.
        /// </summary>
        private void gridBookedSales_reset_displaylayout()
        {
            var pos = 0;

            var _band = gridBookedSales.DisplayLayout.Bands[0];


            // The columns in this list become available in the column chooser after the loop
            // below. Every other bound column is hidden and cannot be shown by the user.
            string[] _hidden_grid_column =
            {
                "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "FakKundeAtt",
                "Valuta", "FakKundePostNr", "FakKundeLand",
                "SECVR", "OrdreStatus", "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt",
                "LevKundeNavn", "LevKundeAdr1", "LevKundeLand", "LevSECVR", "OrdreReference",
                "KundeReference", "PDFEmail", "Alfa1", "LeveringsDato", "Alfa2", "Alfa3", "TransAkt",
                "WoDescription", "WoInternalText", "WoSolution", "TaskType", "ProFormaNo", "AppUserName",
                "ForfaldsDato","NetWeight","GrossWeight","second_wo_no"
            };
            // Every column starts hidden and excluded from the chooser. Only the columns set to
            // Hidden = false further down are visible by default. Each column is also assigned in
            // turn to GridFilter.@default.
            for (var x = 0; x <= _band.Columns.Count - 1; x++)
            {
                _band.Columns[x].Hidden = true;
                GridFilter.@default = _band.Columns[x];
                _band.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // The match uses string.Equals, which is ordinal and case-sensitive. A key that
                // differs from its list entry only in letter case stays out of the chooser.
                if (_hidden_grid_column.Any(_band.Columns[x].Key.Equals))
                {
                    _band.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }

            // These captions are set before the ordering section. Ialt's caption is set again to
            // the same text further down.
            _band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            _band.Columns["Ialt"].Header.Caption = "I alt";
            _band.Columns["PDFEMail"].Header.Caption = "PDF Email";
            _band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            _band.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            _band.Columns["EANNr"].Header.Caption = "GLN / CVR nr.";
            // This increment assigns no column, so the first VisiblePosition used below is 2, not
            // 1.
            pos++;


            _band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Equal Width, MinWidth and MaxWidth fix the status column at 120 pixels. It is still
            // hidden by default but can be shown from the chooser.
            _band.Columns["OrdreStatus"].Width = 120;
            _band.Columns["OrdreStatus"].MinWidth = 120;
            _band.Columns["OrdreStatus"].MaxWidth = 120;
            _band.Columns["OrdreStatus"].Header.VisiblePosition = pos;
            _band.Columns["OrdreStatus"].Hidden = true;
            _band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            _band.Columns["BilagsNr"].Width = 50;
            _band.Columns["BilagsNr"].MinWidth = 50;
            // With the clear button and the operator dropdown hidden, the filter row cell for the
            // voucher number shows only its input. BookedSales_Shown puts focus on this same
            // filter.
            _band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            _band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            _band.Columns["BilagsNr"].Header.VisiblePosition = pos;
            _band.Columns["BilagsNr"].Hidden = false;
            _band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            _band.Columns["second_wo_no"].Header.Caption = "Alternative nr.";
            _band.Columns["second_wo_no"].Width = 50;
            _band.Columns["second_wo_no"].MinWidth = 50;
            _band.Columns["second_wo_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            _band.Columns["second_wo_no"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            _band.Columns["second_wo_no"].Header.VisiblePosition = pos;
            _band.Columns["second_wo_no"].Hidden = false;
            _band.Columns["second_wo_no"].CellAppearance.TextHAlign = HAlign.Center;



            pos++;
            _band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            _band.Columns["BilagsDato"].Width = 75;
            _band.Columns["BilagsDato"].Header.VisiblePosition = pos;
            _band.Columns["BilagsDato"].Hidden = false;
            _band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            _band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            _band.Columns["FakKundeNr"].Width = 75;
            _band.Columns["FakKundeNr"].Header.VisiblePosition = pos;
            _band.Columns["FakKundeNr"].Hidden = false;
            _band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            _band.Columns["FakKundeNavn"].Width = 150;
            _band.Columns["FakKundeNavn"].Header.VisiblePosition = pos;
            _band.Columns["FakKundeNavn"].Hidden = false;
            _band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;


            pos++;
            // No caption is set for this column, so the grid shows its default header text.
            _band.Columns["KundeReference"].Width = 150;
            _band.Columns["KundeReference"].Header.VisiblePosition = pos;
            _band.Columns["KundeReference"].Hidden = false;
            _band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;


            pos++;
            _band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            _band.Columns["FakKundeAdr1"].Width = 150;
            _band.Columns["FakKundeAdr1"].Header.VisiblePosition = pos;
            _band.Columns["FakKundeAdr1"].Hidden = false;
            _band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            _band.Columns["FakKundePostNr"].Width = 60;
            _band.Columns["FakKundePostNr"].Header.VisiblePosition = pos;
            _band.Columns["FakKundePostNr"].Hidden = false;
            _band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            _band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            _band.Columns["FakKundeBy"].Width = 150;
            _band.Columns["FakKundeBy"].Header.VisiblePosition = pos;
            _band.Columns["FakKundeBy"].Hidden = false;
            _band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            _band.Columns["FakKundeLand"].Width = 150;
            _band.Columns["FakKundeLand"].Header.VisiblePosition = pos;
            // Country is placed in the order but hidden. It is in the chooser list, so the user
            // can still show it.
            _band.Columns["FakKundeLand"].Hidden = true;
            _band.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            _band.Columns["Alfa1"].Width = 150;
            _band.Columns["Alfa1"].Header.VisiblePosition = pos;
            _band.Columns["Alfa1"].Hidden = false;
            _band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["Subtotal"].Header.Caption = "Subtotal";
            _band.Columns["Subtotal"].Width = 100;
            _band.Columns["Subtotal"].Header.VisiblePosition = pos;
            _band.Columns["Subtotal"].Hidden = false;
            _band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // The pattern groups the integer part in threes and always shows two decimals, so
            // 1234.5 displays as 1,234.50 and 0 as 0.00. The actual separator characters come from
            // the FormatInfo supplied by tools.NumberFormat(true).
            _band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            _band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            pos++;
            _band.Columns["Moms"].Header.Caption = "Moms";
            _band.Columns["Moms"].Width = 100;
            _band.Columns["Moms"].Header.VisiblePosition = pos;
            _band.Columns["Moms"].Hidden = true;
            _band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["Moms"].Format = "###,###,###,##0.00";
            _band.Columns["Moms"].FormatInfo = tools.NumberFormat(true);

            pos++;
            _band.Columns["Ialt"].Header.Caption = "I alt";
            _band.Columns["Ialt"].Width = 100;
            _band.Columns["Ialt"].Header.VisiblePosition = pos;
            _band.Columns["Ialt"].Hidden = false;
            _band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["Ialt"].Format = "###,###,###,##0.00";
            _band.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);

            // Both department columns exist only under the Departments license. The raw department
            // column is hidden and kept out of the chooser. Users pick the department_str text
            // column, which is read-only, instead.
            if (LicenseUtils.Departments)
            {
                pos++;
                _band.Columns["department"].Width = 100;
                _band.Columns["department"].Header.VisiblePosition = pos;
                _band.Columns["department"].Hidden = true;
                _band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                pos++;
                // Unbound display columns are added only if absent. InitializeLayout can run again
                // on the same grid, and Add would fail on a duplicate key otherwise.
                if (!_band.Columns.Exists("department_str")) _band.Columns.Add("department_str");
                _band.Columns["department_str"].Header.Caption = "Afdeling";
                _band.Columns["department_str"].Width = 100;
                _band.Columns["department_str"].Header.VisiblePosition = pos;
                _band.Columns["department_str"].Hidden = true;
                _band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["department_str"].CellActivation = Activation.NoEdit;
                _band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }


            pos++;
            _band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            _band.Columns["LeveringsDato"].Width = 75;
            _band.Columns["LeveringsDato"].Header.VisiblePosition = pos;
            _band.Columns["LeveringsDato"].Hidden = true;
            _band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            pos++;
            _band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            _band.Columns["Alfa2"].Width = 150;
            _band.Columns["Alfa2"].Header.VisiblePosition = pos;
            _band.Columns["Alfa2"].Hidden = true;
            _band.Columns["Alfa2"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            _band.Columns["Alfa3"].Width = 150;
            _band.Columns["Alfa3"].Header.VisiblePosition = pos;
            _band.Columns["Alfa3"].Hidden = true;
            _band.Columns["Alfa3"].CellAppearance.TextHAlign = HAlign.Left;

                // The raw sales_person value is placed in the order but hidden and excluded from
                // the chooser. The readable sales_person_str column further down is the one users
                // can choose.
                pos++;
                _band.Columns["sales_person"].Header.VisiblePosition = pos;
                _band.Columns["sales_person"].Hidden = true;
                _band.Columns["sales_person"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            pos++;
                // AppUserName is in the chooser list above, but if the band lacks it the column is
                // added here unbound. It appears after the loop has run, so it keeps the chooser
                // default rather than the loop's setting.
                if (!_band.Columns.Exists("AppUserName")) _band.Columns.Add("AppUserName");
                _band.Columns["AppUserName"].Header.Caption = "Bogført af";
                _band.Columns["AppUserName"].Width = 100;
                _band.Columns["AppUserName"].Header.VisiblePosition = pos;
                _band.Columns["AppUserName"].Hidden = true;
                _band.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Left;







            pos++;
                // sales_person_str is added unbound and set to NoEdit, so users cannot type into
                // it. It is added after the chooser loop, and its chooser setting is set
                // explicitly near the end of this method.
                if (!_band.Columns.Exists("sales_person_str")) _band.Columns.Add("sales_person_str");
                _band.Columns["sales_person_str"].Header.Caption = "Sælger";
                _band.Columns["sales_person_str"].Width = 100;
                _band.Columns["sales_person_str"].Header.VisiblePosition = pos;
                _band.Columns["sales_person_str"].Hidden = true;
                _band.Columns["sales_person_str"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["sales_person_str"].CellActivation = Activation.NoEdit;

            pos++;
            _band.Columns["WoDescription"].Header.Caption = "Beskrivelse";
            _band.Columns["WoDescription"].Width = 150;
            _band.Columns["WoDescription"].Header.VisiblePosition = pos;
            _band.Columns["WoDescription"].Hidden = true;
            _band.Columns["WoDescription"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["WoInternalText"].Header.Caption = "Intern tekst";
            _band.Columns["WoInternalText"].Width = 150;
            _band.Columns["WoInternalText"].Header.VisiblePosition = pos;
            _band.Columns["WoInternalText"].Hidden = true;
            _band.Columns["WoInternalText"].CellAppearance.TextHAlign = HAlign.Left;

            pos++;
            _band.Columns["WoSolution"].Header.Caption = "Løsning";
            _band.Columns["WoSolution"].Width = 150;
            _band.Columns["WoSolution"].Header.VisiblePosition = pos;
            _band.Columns["WoSolution"].Hidden = true;
            _band.Columns["WoSolution"].CellAppearance.TextHAlign = HAlign.Left;


            pos++;
            // Like department and sales_person, the raw task type is kept out of the chooser and
            // TaskType_str offers its text instead.
            _band.Columns["TaskType"].Width = 100;
            _band.Columns["TaskType"].Header.VisiblePosition = pos;
            _band.Columns["TaskType"].Hidden = true;
            _band.Columns["TaskType"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["TaskType"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            pos++;
                if (!_band.Columns.Exists("TaskType_str")) _band.Columns.Add("TaskType_str");
                _band.Columns["TaskType_str"].Header.Caption = "JobType";
                _band.Columns["TaskType_str"].Width = 100;
                _band.Columns["TaskType_str"].Header.VisiblePosition = pos;
                _band.Columns["TaskType_str"].Hidden = true;
                _band.Columns["TaskType_str"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["TaskType_str"].CellActivation = Activation.NoEdit;
                _band.Columns["TaskType_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            pos++;
            // The proforma column keeps a minimum width of 50 while starting at 80, so users can
            // narrow it down to 50 but no further.
            _band.Columns["ProFormaNo"].Header.Caption = "Proforma";
            _band.Columns["ProFormaNo"].Width = 80;
            _band.Columns["ProFormaNo"].MinWidth = 50;
            _band.Columns["ProFormaNo"].FilterClearButtonVisible = DefaultableBoolean.False;
            _band.Columns["ProFormaNo"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            _band.Columns["ProFormaNo"].Header.VisiblePosition = pos;
            _band.Columns["ProFormaNo"].Hidden = true;
            _band.Columns["ProFormaNo"].CellAppearance.TextHAlign = HAlign.Center;
            _band.Columns["ProFormaNo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            pos++;
            // Both weight columns use the same two-decimal pattern as the amounts. For example,
            // 12.3 shows as 12.30.
            _band.Columns["NetWeight"].Header.Caption = "Nettovægt";
            _band.Columns["NetWeight"].Width = 130;
            _band.Columns["NetWeight"].Header.VisiblePosition = pos;
            _band.Columns["NetWeight"].Hidden = true;
            _band.Columns["NetWeight"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["NetWeight"].Format = "###,###,###,##0.00";
            _band.Columns["NetWeight"].FormatInfo = tools.NumberFormat(true);

            pos++;
            _band.Columns["GrossWeight"].Header.Caption = "Bruttovægt";
            _band.Columns["GrossWeight"].Width = 130;
            _band.Columns["GrossWeight"].Header.VisiblePosition = pos;
            _band.Columns["GrossWeight"].Hidden = true;
            _band.Columns["GrossWeight"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["GrossWeight"].Format = "###,###,###,##0.00";
            _band.Columns["GrossWeight"].FormatInfo = tools.NumberFormat(true);


            // The chooser settings for the text columns are applied again after all columns are
            // configured. department_str is touched only when it was created under the license
            // check above.
            if (LicenseUtils.Departments)
            { _band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; }

            _band.Columns["sales_person_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


            // Grid-wide override settings are applied after all columns are configured.
            // ExtendLastColumn widens the last visible column to fill the grid, and RowSelect
            // makes a cell click select the whole row.
            ultragrid.set_grid_override_settings(gridBookedSales, true, true, true, true, AutoFitStyle.ExtendLastColumn,
                CellClickAction.RowSelect);

            // The snapshot in df_grid_display is taken before sel_displaylayout is called with the
            // form's Name. It therefore holds the layout exactly as this method built it.
            df_grid_display = ultragrid.get_displaylayout(gridBookedSales);
            ultragrid.sel_displaylayout(gridBookedSales, Name);
        }

        /// <summary>
        /// The grid raises InitializeLayout whenever its layout is initialized for a data source,
        /// so the full reset runs each time. This is why the unbound columns check Exists before
        /// adding.
        /// </summary>
        private void gridBookedSales_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            gridBookedSales_reset_displaylayout();
        }
    }
}
