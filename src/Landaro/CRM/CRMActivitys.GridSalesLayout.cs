/*
 * Sets up how the sales-activity grid looks and behaves, fills in a per-row closed-status image,
 * and switches the form into edit mode. gridSales_InitializeLayout hides and adds filters to every
 * bound column, then shows a fixed set of columns in a set order and adds an unbound image column.
 * gridSales_InitializeRow then fills that image column for each row from the hidden Afsluttet
 * value, so it depends on the layout handler having added the column first. edit_function moves
 * the form from the list tab to the detail tab, locks record navigation and unlocks the input
 * groups until save or cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using Landaro.DAL;
using ToolLib;
using MenuToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Salg;

using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Landaro.CRM {
    public partial class CRMActivitys : Form {
        /// <summary>
        /// The layout is built as "hide everything, then show the chosen columns", so a new column
        /// from the data source stays hidden unless a block is added for it here.
        /// </summary>
        void gridSales_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // Counter for Header.VisiblePosition; it is incremented before each visible column, so
            // Id gets 1, Images 2 and so on up to CreatedBy at 11.
            Int32 col_index = 0;
            gridSales.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridSales.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            //
            // Allow drawing the image
            //
            gridSales.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            //
            // Loop through columns and show/hide columns.
            //
            UltraGridBand band = e.Layout.Bands[0];
            // The loop only covers columns bound at this point, so the Images column added below
            // is neither hidden nor given a filter by it.
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;//this sets all columns to hidden.

                // Add filter options to every column
                UltraGridColumn column = band.Columns[i];
                // The column is passed by ref, so AddFilter could replace the local variable; only
                // band.Columns[i] stays in the grid.
                GridFilter.AddFilter(ref column);
            }
            // Column Id
            col_index++;
            band.Columns["Id"].Header.Caption = "Nr";
            band.Columns["Id"].Width = 40;
            band.Columns["Id"].Header.VisiblePosition = col_index;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Center;

            // Column Images
            col_index++;
            // Unbound column with no source field; its cells start empty and are filled per row in
            // gridSales_InitializeRow.
            band.Columns.Add("Images");
            band.Columns["Images"].Style = ColumnStyle.Image;
            // Declaring the data type as Bitmap together with the Image style lets the cell render
            // the assigned image instead of its text.
            band.Columns["Images"].DataType = typeof(System.Drawing.Bitmap);
            band.Columns["Images"].Hidden = false;
            band.Columns["Images"].Header.Caption = "Lukket";
            band.Columns["Images"].Header.VisiblePosition = col_index;
            band.Columns["Images"].Width = 50;
            band.Columns["Images"].CellAppearance.ImageHAlign = HAlign.Center;
            //
            // Da columnen indeholder et image skal den ikke være RO (ellers vises billedet ikke)
            //
            band.Columns["Images"].CellActivation = Activation.NoEdit;
            //
            // MedarbejderId
            //
            col_index++;
            band.Columns["MedarbejderId"].Header.Caption = "Ansvarlig";
            band.Columns["MedarbejderId"].Width = 150;
            band.Columns["MedarbejderId"].Header.VisiblePosition = col_index;
            band.Columns["MedarbejderId"].Hidden = false;
            band.Columns["MedarbejderId"].CellAppearance.TextHAlign = HAlign.Left;
            // The ValueList makes the grid show the matching list entry in place of the stored
            // employee id; ids not in the list show as the raw value.
            band.Columns["MedarbejderId"].ValueList = cbMedarbejderToDoList;
            band.Columns["MedarbejderId"].Nullable = Nullable.Nothing;
            band.Columns["MedarbejderId"].SortIndicator = SortIndicator.Descending;
            band.Columns["MedarbejderId"].CellActivation = Activation.NoEdit;
            //
            // ActivityTypeID
            //
            col_index++;
            band.Columns["ActivityTypeID"].Header.Caption = "Akt.Type";
            band.Columns["ActivityTypeID"].Width = 150;
            band.Columns["ActivityTypeID"].Header.VisiblePosition = col_index;
            band.Columns["ActivityTypeID"].Hidden = false;
            band.Columns["ActivityTypeID"].CellAppearance.TextHAlign = HAlign.Left;
            // Same id-to-text mapping as MedarbejderId, using the activity type list.
            band.Columns["ActivityTypeID"].ValueList = cbActivityTypeList;
            band.Columns["ActivityTypeID"].Nullable = Nullable.Nothing;
            band.Columns["ActivityTypeID"].SortIndicator = SortIndicator.Descending;
            band.Columns["ActivityTypeID"].CellActivation = Activation.NoEdit;
            //
            // Tekst
            //
            col_index++;
            band.Columns["Tekst"].Header.Caption = "Emne";
            band.Columns["Tekst"].Width = 150;
            band.Columns["Tekst"].Header.VisiblePosition = col_index;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            //
            // Firma
            //
            col_index++;
            band.Columns["Firma"].Header.Caption = "Kunde";
            band.Columns["Firma"].Width = 150;
            band.Columns["Firma"].Header.VisiblePosition = col_index;
            band.Columns["Firma"].Hidden = false;
            band.Columns["Firma"].CellAppearance.TextHAlign = HAlign.Left;
            //
            // Beskrivelse
            //
            col_index++;
            band.Columns["Beskrivelse"].Header.Caption = "Notat";
            band.Columns["Beskrivelse"].Width = 300;
            band.Columns["Beskrivelse"].Header.VisiblePosition = col_index;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            // Beskrivelse, MedarbejderId, ActivityTypeID and CreatedBy are NoEdit, so these cells
            // can't be typed into from the grid.
            band.Columns["Beskrivelse"].Nullable = Nullable.Nothing;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Descending;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;

            //
            // AnsIndtaegt
            //
            col_index++;
            band.Columns["AnsIndtaegt"].Header.Caption = "Forventet";
            band.Columns["AnsIndtaegt"].Width = 80;
            band.Columns["AnsIndtaegt"].Header.VisiblePosition = col_index;
            band.Columns["AnsIndtaegt"].Hidden = false;
            band.Columns["AnsIndtaegt"].CellAppearance.TextHAlign = HAlign.Center;
            //
            // Followup
            //
            col_index++;
            band.Columns["Followup"].Header.Caption = "Følg op";
            band.Columns["Followup"].Width = 100;
            band.Columns["Followup"].Header.VisiblePosition = col_index;
            band.Columns["Followup"].Hidden = false;
            band.Columns["Followup"].CellAppearance.TextHAlign = HAlign.Left;

            // Sansynlighed
            //
            col_index++;
            band.Columns["Sansynlighed"].Header.Caption = "%";
            band.Columns["Sansynlighed"].Width = 60;
            band.Columns["Sansynlighed"].Header.VisiblePosition = col_index;
            band.Columns["Sansynlighed"].Hidden = false;
            band.Columns["Sansynlighed"].CellAppearance.TextHAlign = HAlign.Center;
            //
            // CreatedBy
            //
            col_index++;
            band.Columns["CreatedBy"].Header.Caption = "Oprettet af";
            band.Columns["CreatedBy"].Width = 150;
            band.Columns["CreatedBy"].Header.VisiblePosition = col_index;
            band.Columns["CreatedBy"].Hidden = false;
            band.Columns["CreatedBy"].CellAppearance.TextHAlign = HAlign.Left;
            // CreatedBy uses the same employee list as MedarbejderId, so both columns show names
            // from one source.
            band.Columns["CreatedBy"].ValueList = cbMedarbejderToDoList;
            band.Columns["CreatedBy"].Nullable = Nullable.Nothing;
            band.Columns["CreatedBy"].SortIndicator = SortIndicator.Descending;
            band.Columns["CreatedBy"].CellActivation = Activation.NoEdit;
            //
            // Rows clickable
            //
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // A cell click selects the whole row; together with single selection, the grid always
            // acts as a record picker with at most one row selected.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Set grid override settings and ability to filter columns
            ultragrid.set_grid_override_settings(gridSales, true, true, true, false, null, null);
        }

        /// <summary>
        /// Runs for each row as it is initialised, including rows reloaded after a data refresh, so
        /// the image follows the current Afsluttet value; Afsluttet can be read here even though
        /// the layout loop hid it.
        /// </summary>
        void gridSales_InitializeRow(object sender, InitializeRowEventArgs e) {
            //
            // Show image for closed activities
            //
            if (Convert.ToBoolean(e.Row.Cells["Afsluttet"].Value))
                e.Row.Cells["Images"].Value = _imageDebBlocked;
            else
                e.Row.Cells["Images"].Value = null;
        }

        /// <summary>
        /// Puts the form into edit mode; record navigation stays locked until the toolbar state is
        /// changed back by save or cancel.
        /// </summary>
        void edit_function() {
            // Tab 0 holds the list; editing starts from the list, so the form jumps to tab 1,
            // where the input fields are.
            if (tcSales.SelectedTab.Index == 0)
            {
                //Hvis vi er i listen hoppes til nr.1 (Generelt)
                tcSales.SelectedTab = tcSales.Tabs[1];
                tcSales.ActiveTab = tcSales.Tabs[1];
            }
            // Only save and cancel stay enabled, so the user must finish or abandon the edit
            // before adding, deleting, refreshing, changing the filter view or closing.
            try {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel",
                                                                  "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", ultraToolbarsManager1);
            } catch (Exception exc) {
                // A toolbar failure is logged and swallowed, so the rest of edit mode is still
                // applied; the timestamp argument turns slashes and spaces into underscores and
                // drops colons.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#edit)", exc, "");
            }

            // Locking the grid, the list tab and the navigator stops the current record from
            // changing while its fields are being edited.
            gridSales.Enabled = false;
            tcSales.Tabs[0].Enabled = false;
            gridNavigator1.Enabled = false;

            // Makes the fields in the three sales group boxes editable.
            DbFunctionsAll.SetMemGroupEnable(gbSales1, "enable");
            DbFunctionsAll.SetMemGroupEnable(gbSales2, "enable");
            DbFunctionsAll.SetMemGroupEnable(gbSales3, "enable");
            // With no action rows there is nothing to edit or delete; when rows exist, these
            // buttons keep whatever state they already had.
            if (gridHandlinger.Rows.Count == 0) {
                buActionEdit.Enabled = false;
                buActionDelete.Enabled = false;
            }
            // Invoice creation, the debitor and the SID fields stay locked during editing, even
            // though the groups around them are enabled.
            bu_create_invoice.Enabled = false;
            tb_debitor.ReadOnly = true;
            tbSID.ReadOnly = true;
            //Sæt cursoren i feltet tekst
            tbTekst.Focus();
            // Puts the caret at the start of the text without selecting it, so typing won't
            // overwrite the existing subject.
            tbTekst.Select(0, 0);
        }
    }
}
