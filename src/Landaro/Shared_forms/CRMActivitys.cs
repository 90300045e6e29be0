/*
 * Sets up a grid's columns and row images and switches the form into edit mode.
 * gridSales_InitializeLayout hides every column of the first band, then shows a fixed set of
 * columns in a set order with captions, widths, alignment and value lists. It also adds an unbound
 * "Images" column. gridSales_InitializeRow fills that column for each row from the row's
 * "Afsluttet" value. edit_function moves to the second tab, swaps the toolbar buttons, locks the
 * grid and the first tab, and opens the group boxes for input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Landaro.Parameters;
using System.Data;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json;

using static System.Windows.Forms.AxHost;

using Landaro.DAL;
using System.Data.Entity;
using Landaro.Functions;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using System.Data.Entity.Core.Objects;
using Landaro.ThirdParty.EDIversion45;
using Infragistics.Win;
using System.Data.Entity.Migrations;

namespace Landaro.Shared_forms
{
    public partial class CRMActivitys : System.Windows.Forms.Form
    {
        private void gridSales_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running visible position, raised before each column block, so the shown columns take
            // positions 1 to 11: Id is 1, Images is 2, and so on down to CreatedBy at 11.
            int i = 0;
            
            gridSales.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridSales.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel; ;
            gridSales.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Only the first band is set up here; any child bands keep their default layout.
            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so a data-source column not re-shown below stays
            // hidden; each block below must set Hidden = false for its own column.
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                //Make all columns invisible
                band.Columns[j].Hidden = true;
                //Cancel sorting of column
                Landaro.Utilities.GridFilter.set_ultragrid_column_sorting(band.Columns[j]);
            }


            //Nr
            i = i + 1;
            // Each block looks its column up by key, so these field names must exist in the bound
            // data.
            band.Columns["Id"].Header.Caption = "Nr";
            band.Columns["Id"].Width = 40;
            band.Columns["Id"].Header.VisiblePosition = i;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;


            //Billede
            i = i + 1;
            // "Images" is an unbound column added here rather than taken from the data source; its
            // cell values are filled per row in gridSales_InitializeRow.
            band.Columns.Add("Images");
            band.Columns["Images"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            // The Bitmap data type and Image style make the cell draw the assigned picture instead
            // of text, and Disabled activation keeps the user from editing it.
            band.Columns["Images"].DataType = typeof(Bitmap);
            band.Columns["Images"].Hidden = false;
            band.Columns["Images"].Header.Caption = "Lukket";
            band.Columns["Images"].Header.VisiblePosition = i;
            band.Columns["Images"].Width = 50;
            band.Columns["Images"].CellAppearance.ImageHAlign = HAlign.Center;
            band.Columns["Images"].CellActivation = Activation.Disabled;


            //Medarbejder
            i = i + 1;
            band.Columns["MedarbejderId"].Header.Caption = "Ansvarlig";
            band.Columns["MedarbejderId"].Width = 150;
            band.Columns["MedarbejderId"].Header.VisiblePosition = i;
            band.Columns["MedarbejderId"].Hidden = false;
            band.Columns["MedarbejderId"].CellAppearance.TextHAlign = HAlign.Left;
            // The value list turns the stored MedarbejderId into display text from
            // cbMedarbejderToDoList; CreatedBy below uses the same list, so an equal id shows the
            // same text in both columns.
            band.Columns["MedarbejderId"].ValueList = cbMedarbejderToDoList;
            band.Columns["MedarbejderId"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["MedarbejderId"].SortIndicator = SortIndicator.Disabled;
            // Disabled activation makes the cell read-only; Tekst, Firma, AnsIndtaegt, Followup
            // and Sansynlighed do not set it and keep whatever activation the grid otherwise gives
            // them.
            band.Columns["MedarbejderId"].CellActivation = Activation.Disabled;

            //Aktivitets typer
            i = i + 1;
            band.Columns["ActivityTypeID"].Header.Caption = "Akt.Type";
            band.Columns["ActivityTypeID"].Width = 150;
            band.Columns["ActivityTypeID"].Header.VisiblePosition = i;
            band.Columns["ActivityTypeID"].Hidden = false;
            band.Columns["ActivityTypeID"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ActivityTypeID"].ValueList = cbActivityTypeList;
            band.Columns["ActivityTypeID"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["ActivityTypeID"].SortIndicator = SortIndicator.Disabled;
            band.Columns["ActivityTypeID"].CellActivation = Activation.Disabled;

            //Tekst
            i = i + 1;
            band.Columns["Tekst"].Header.Caption = "Emne";
            band.Columns["Tekst"].Width = 150;
            band.Columns["Tekst"].Header.VisiblePosition = i;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            //Firma
            i = i + 1;
            band.Columns["Firma"].Header.Caption = "Kunde";
            band.Columns["Firma"].Width = 150;
            band.Columns["Firma"].Header.VisiblePosition = i;
            band.Columns["Firma"].Hidden = false;
            band.Columns["Firma"].CellAppearance.TextHAlign = HAlign.Left;

            //Notat
            i = i + 1;
            band.Columns["Beskrivelse"].Header.Caption = "Notat";
            band.Columns["Beskrivelse"].Width = 300;
            band.Columns["Beskrivelse"].Header.VisiblePosition = i;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Beskrivelse"].CellActivation = Activation.Disabled;


            //Forventet
            i = i + 1;
            band.Columns["AnsIndtaegt"].Header.Caption = "Forventet";
            band.Columns["AnsIndtaegt"].Width = 80;
            band.Columns["AnsIndtaegt"].Header.VisiblePosition = i;
            band.Columns["AnsIndtaegt"].Hidden = false;
            band.Columns["AnsIndtaegt"].CellAppearance.TextHAlign = HAlign.Right;


            //Følg op dato
            i = i + 1;
            band.Columns["Followup"].Header.Caption = "Følg op";
            band.Columns["Followup"].Width = 100;
            band.Columns["Followup"].Header.VisiblePosition = i;
            band.Columns["Followup"].Hidden = false;
            band.Columns["Followup"].CellAppearance.TextHAlign = HAlign.Left;


            //Sansynlighed
            i = i + 1;
            band.Columns["Sansynlighed"].Header.Caption = "%";
            band.Columns["Sansynlighed"].Width = 60;
            band.Columns["Sansynlighed"].Header.VisiblePosition = i;
            band.Columns["Sansynlighed"].Hidden = false;
            band.Columns["Sansynlighed"].CellAppearance.TextHAlign = HAlign.Right;
         
            //Created by one 
            i = i + 1;
            band.Columns["CreatedBy"].Header.Caption = "Oprettet af";
            band.Columns["CreatedBy"].Width = 150;
            band.Columns["CreatedBy"].Header.VisiblePosition = i;
            band.Columns["CreatedBy"].Hidden = false;
            band.Columns["CreatedBy"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["CreatedBy"].ValueList = cbMedarbejderToDoList;
            band.Columns["CreatedBy"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["CreatedBy"].SortIndicator = SortIndicator.Disabled;
            band.Columns["CreatedBy"].CellActivation = Activation.Disabled;

            // Single row selection combined with RowSelect means a click on any cell selects the
            // whole row; the shared override helper is applied after all the column set-up.
            gridSales.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            gridSales.DisplayLayout.Override.CellClickAction=CellClickAction.RowSelect;
            Landaro.Functions.ultragrid.set_grid_override_settings(gridSales, true, true, true, false, null,null);

        }

      

        //This happens before sorting !!!
        private void gridSales_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // "Afsluttet" is hidden by the loop in InitializeLayout but is still read here; a null
            // value converts to false and so shows no image.
            if (Convert.ToBoolean(e.Row.Cells["Afsluttet"].Value))
            {

                // Rows whose flag is true get the _imageDebBlocked picture in the unbound column.
                e.Row.Cells["Images"].Value = _imageDebBlocked;
            }
            else
            {
                // The image is cleared explicitly because this handler runs again when a row is
                // re-initialized, and a picture set earlier would otherwise stay after the flag
                // turns false.
                e.Row.Cells["Images"].Value = null;
            }
        }


       
       

        private void edit_function()
        {
            // When the first tab is showing, both SelectedTab and ActiveTab are moved to the
            // second tab, so the editing controls are on screen.
            if (tcSales.SelectedTab.Index == 0)
            {
                tcSales.SelectedTab = this.tcSales.Tabs[1];
                this.tcSales.ActiveTab = this.tcSales.Tabs[1];
            }

            try
            {
                // Two pipe-separated lists of toolbar tool keys are passed: save and cancel in the
                // first list and all the other tools in the second. A failure here is logged, and
                // the rest of edit mode still goes ahead.
                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", ultraToolbarsManager1);
               
            }
            catch (Exception ex)
            {
                // The log name is the current time as text with "/" and spaces turned into "_" and
                // ":" removed; its format follows the machine's culture.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#edit)", ex, "");
                
            }

            // The grid and the first tab are locked so the selected record cannot change while it
            // is being edited.
            gridSales.Enabled = false;

            tcSales.Tabs[0].Enabled = false;

            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales1, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales2, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales3, "enable");
            // Edit and delete for actions are turned off only when gridHandlinger has no rows;
            // otherwise they keep their current state.
            if (gridHandlinger.Rows.Count == 0)
            {
                buActionEdit.Enabled = false;
                buActionDelete.Enabled = false;
            }

            bu_create_invoice.Enabled = false;


            // These two fields are set read-only after the group boxes are enabled, so they stay
            // locked even if the enable step opened them.
            tb_debitor.ReadOnly = true;
            tbSID.ReadOnly = true;

            // Focus goes to the text field with the caret at the start and no text selected.
            tbTekst.Focus();
            tbTekst.Select(0, 0);
        }
    }
}
