/*
 * Sets up the drop-down grids for activity type, employee and currency when each raises its
 * InitializeLayout event. Each handler follows the same steps: it hides every column in band 0 and
 * assigns each one to GridFilter.@default, then shows a few named columns with captions, widths
 * and positions, and allows single-row selection. The activity-type and employee handlers do
 * nothing unless kk_settings.project is true, so those grids keep their default layout outside
 * project mode. Dispose releases the designer's components container before the base form cleans
 * up.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.ImportDef;
using Landaro.Parameters;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


using NorraRix;
using Landaro.DAL.Client_ClassLibrary;
using Landaro.DAL.Pim_ClassLibrary;
using Landaro.DAL.EDI_ClassLibrary;


namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {

        #region Initializere


        /// <summary>
        /// Runs only in project mode and expects band 0 of the bound data to contain a column keyed
        /// "text".
        /// </summary>
        void cb_art_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            if (this.kk_settings.project)
            {



                // Counts visible positions: it is incremented before each column is placed, so
                // "text" lands at position 1.
                int col = 0;
                e.Layout.Override.RowSelectors = DefaultableBoolean.True; // Important

                e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent; // Important


                UltraGridBand Columns = e.Layout.Bands[0];



                // Every column starts hidden, disabled and unsortable, so only the columns set up
                // below are visible or usable.
                for (int i = 0; i <= Columns.Columns.Count - 1; i++)
                {
                    Columns.Columns[i].CellActivation = Activation.Disabled;
                    Columns.Columns[i].Hidden = true;

                    GridFilter.@default = Columns.Columns[i];
                    Columns.Columns[i].SortIndicator = SortIndicator.Disabled;

                }

                col += 1;
                // The text column is the only one shown. A null value is stored as an empty string
                // and displayed as a single space, and the column shows an ascending sort
                // indicator.
                Columns.Columns["text"].Header.Caption = "Art";
                Columns.Columns["text"].Width = 150;
                Columns.Columns["text"].Header.VisiblePosition = col;
                Columns.Columns["text"].Hidden = false;
                Columns.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                Columns.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                Columns.Columns["text"].NullText = " ";
                Columns.Columns["text"].SortIndicator = SortIndicator.Ascending;
                e.Layout.Override.SelectTypeRow = SelectType.Single;


                // Clicking any cell selects the whole row, which together with single selection
                // allows one activity type at a time.
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            }




        }


        /// <summary>
        /// Like the activity-type handler, but it leaves the columns enabled and sortable.
        /// </summary>
        void cb_employee_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            if (this.kk_settings.project)
            {


                int col = 0;
                // These two settings go through the control's DisplayLayout, while the column
                // setup below uses e.Layout from the event.
                cb_employee.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True; // Important
                cb_employee.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent; // Important

                UltraGridBand Columns = e.Layout.Bands[0];


                for (int i = 0; i <= Columns.Columns.Count - 1; i++)
                {
                    Columns.Columns[i].Hidden = true;

                    GridFilter.@default = Columns.Columns[i];

                }




                // Initials gets position 1 and Name position 2, so the short initials column comes
                // first.
                col += 1;
                Columns.Columns["Initials"].Header.Caption = "M.Ini";
                Columns.Columns["Initials"].Width = 60;
                Columns.Columns["Initials"].Header.VisiblePosition = col;
                Columns.Columns["Initials"].Hidden = false;
                Columns.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;


                col += 1;
                Columns.Columns["Name"].Header.Caption = "Navn";
                Columns.Columns["Name"].Width = 150;
                Columns.Columns["Name"].Header.VisiblePosition = col;
                Columns.Columns["Name"].Hidden = false;
                Columns.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            }


        }
     

        void ultraButton1_Click(object sender, EventArgs e)
        {
        }

       
        void ultraButton2_Click(object sender, EventArgs e)
        {
        }

   
        /// <summary>
        /// Unlike the other two handlers, this one always runs, whatever the project setting.
        /// </summary>
        void cbValutaGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbValutaGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True; // Important
            cbValutaGrid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent; // Important

            UltraGridBand Columns = e.Layout.Bands[0];


            for (int i = 0; i <= Columns.Columns.Count - 1; i++)
            {
                Columns.Columns[i].Hidden = true;

                GridFilter.@default = Columns.Columns[i];
            }




            // Both visible columns are disabled, so rows can be picked but Valuta and Kurs can't
            // be edited; Valuta is at position 1 and Kurs at 2.
            col += 1;
            Columns.Columns["Valuta"].Header.Caption = "Valuta";
            Columns.Columns["Valuta"].Width = 50;
            Columns.Columns["Valuta"].Header.VisiblePosition = col;
            Columns.Columns["Valuta"].Hidden = false;
            Columns.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            Columns.Columns["Valuta"].CellActivation = Activation.Disabled;


            col += 1;
            Columns.Columns["Kurs"].Header.Caption = "Kurs";
            Columns.Columns["Kurs"].Width = 90;
            Columns.Columns["Kurs"].Header.VisiblePosition = col;
            Columns.Columns["Kurs"].Hidden = false;
            // Kurs is right-aligned, which lines up the numeric rates.
            Columns.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Right;
            Columns.Columns["Kurs"].CellActivation = Activation.Disabled;



            // Only single selection is set here, with no CellClickAction as in the other grids, so
            // clicks keep the grid's default behaviour.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        #endregion

   

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit dispose and when the designer created it;
            // base.Dispose then runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
