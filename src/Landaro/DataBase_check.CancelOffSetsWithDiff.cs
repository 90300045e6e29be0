/*
 * Holds maintenance actions of the DataBase_check form for the active company.
 * CancelOffSetsWithDiff finds accounts whose offset groups for one post type do not net to zero.
 * It strips and rebuilds their offsets through FinancialOffsetClasses and can then re-run
 * automatic offsetting. ultraButton38_Click writes one tag string to every creditor of the
 * company. The grid_user_grid_layouts handlers set up a grid of saved layouts that shows user
 * names from _appusers and has a delete button column, whose clicks go to
 * DeleteKey_grid_layout_Pressed.
 */
using Landaro.Utilities;
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using System.Data;
using Landaro.Functions.SqlDbAccesLayer;
using System.Data.Entity.Validation;
using Infragistics.Win;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Works account by account. PostType filters the offset rows and is passed unchanged to
        /// every FinancialOffsetClasses and DBUdlignFunc call, and the shared _runWaitForm field
        /// holds a wait form that this method creates, shows, closes and disposes.
        /// </summary>
        private void CancelOffSetsWithDiff(UdligningsPostType PostType)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {
                // An empty text box means every account found by the query below is processed; any
                // other value limits the run to that one account.
                var Account = TbxOnlyThis.Text;
                var AccountOverdue = "";
                var AccountRounding = "";
                // The error and rounding account numbers are read once through the db_conn layer
                // and then passed unchanged to every offset call below.
                using (var conn = new db_conn())
                {
                    AccountOverdue = Landaro.DAL.db_finance_accounts_func.get_error_account(conn.da);
                    AccountRounding = Landaro.DAL.db_finance_accounts_func.get_rounding_account(conn.da);
                }

                using (var db = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // Groups offset rows by account, post type and TransAkt and keeps only groups
                    // whose BelobRV total and BelobVAL total are both nonzero. Example: BelobRV
                    // rows of 100 and -100 sum to 0, so the group is dropped; 100 and -90 sum to
                    // 10, so it is kept if BelobVAL also sums to nonzero. Groups with more rows
                    // come first.
                    var OffsetType = (from Offsets in db.Udligninger where ((Offsets.Company == GlobalVar.ActiveId) && (Offsets.PostType == (int)PostType)) 
                                       select Offsets).GroupBy(OffsetsGroup => new { OffsetsGroup.KontoNr, OffsetsGroup.PostType, OffsetsGroup.TransAkt }).Where(OffsetsGroup => (OffsetsGroup.Sum(s => (decimal?)s.BelobRV) != 0 && (OffsetsGroup.Sum(s => (decimal?)s.BelobVAL) != 0))).OrderByDescending(OffsetsGroup => OffsetsGroup.Count()).Select(OffsetsGroup=> 
                                       new {Customer = OffsetsGroup.Key.KontoNr ,OffsetsGroup.Key.PostType,OffsetsGroup.Key.TransAkt,SumRV = OffsetsGroup.Sum(s => (decimal?)s.BelobRV),SumVAL = OffsetsGroup.Sum(s => (decimal?)s.BelobVAL),Count = OffsetsGroup.Count()}).ToList();

                    // Distinct accounts in first-seen order, which follows the row-count ordering
                    // of the query; the Contains check stops an account with several TransAkt
                    // groups from being processed more than once.
                    var OffSetAccounts = new List<string>();
                    foreach (var osa in OffsetType)
                    {
                        if (!string.IsNullOrEmpty(Account))
                        {
                            if (osa.Customer == Account && !OffSetAccounts.Contains(osa.Customer)) OffSetAccounts.Add(osa.Customer);
                        }
                        else
                        {
                            if (!OffSetAccounts.Contains(osa.Customer)) OffSetAccounts.Add(osa.Customer);
                        }
                    }
                    // One-based counter for the loader text, so the third of ten accounts shows "3
                    // /10".
                    var ix = 0;
                    foreach (var OffsetAccount in OffSetAccounts)
                    {
                        _runWaitForm.SetLoaderText("Tjekker " + PostType.ToString().ToLower() + " " + (++ix) + " /" + OffSetAccounts.Count() + " (" + OffsetAccount + ")");
                        // Called here before the open posts are captured, and again with the same
                        // arguments after all removals for the account are done.
                        FinancialOffsetClasses.OpenClosedPostWithoutAnOffsetPost(OffsetAccount, PostType);

                        //Open post of type
                        int DebitTransId = -1;
                        // Snapshot of the open posts before any removal. The loop below uses it to
                        // tell posts that were already open from posts opened by the removals.
                        // DebitTransId stays -1 for every call in this method.
                        var TopOpenPostOfType = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, DebitTransId, AccountOverdue, AccountRounding, PostType);
                        //All post with diff

                        var currentpostwithdiff = OffsetType.Where(w => w.Customer == OffsetAccount).ToList();

                        // Removes offsets on each TransAkt of this account that the
                        // unbalanced-group query returned.
                        foreach (var post in currentpostwithdiff)
                        {
                            FinancialOffsetClasses.RemoveOffsetOnTransAkt(post.TransAkt, post.Customer, DebitTransId, AccountOverdue, AccountRounding, PostType, false);
                        }
                        //Get New Open Post of type

                        var OpenPost = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, DebitTransId, AccountOverdue, AccountRounding, PostType);
                        // Repeats because removing an offset can open further posts. Example:
                        // snapshot {1,2}, open list {1,2,5}: post 5 is removed and the list is
                        // re-read; if it then reads {1,2}, the flag stays true and the loop ends.
                        // An empty open list also ends it.
                        while (OpenPost.Count > 0)
                        {
                            // Stays true only when every listed open post was already in the
                            // snapshot, meaning this pass removed nothing.
                            bool HaveAllreadyBeenRemoved = true;
                            foreach (var OpenPostsInList in OpenPost)
                            {
                                if (!TopOpenPostOfType.Contains(OpenPostsInList))
                                {
                                    HaveAllreadyBeenRemoved = false;
                                    FinancialOffsetClasses.RemoveOffsetOnTransAkt(OpenPostsInList, OffsetAccount, DebitTransId, AccountOverdue, AccountRounding, PostType,false);
                                }
                            }
                            // The open posts are re-read only after something was removed;
                            // otherwise the empty list stops the while loop.
                            if (!HaveAllreadyBeenRemoved)
                                OpenPost = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, DebitTransId, AccountOverdue, AccountRounding, PostType);
                            else
                                OpenPost = new List<long>();
                        }

                        FinancialOffsetClasses.OpenClosedPostWithoutAnOffsetPost(OffsetAccount, PostType);
                        // Automatic offsetting runs only when the check box is ticked, and only
                        // after the account has been cleaned and reopened above.
                        if (ultraCheckEditor1.Checked)
                        {
                            // Stays empty for any post type other than Debet and Kredit, and is
                            // passed to AutoOffSetLoop as the date column name.
                            string DateColumnName = "";
                            if (PostType == UdligningsPostType.Debet)
                                DateColumnName = "Debpost.Dato";
                            else if (PostType == UdligningsPostType.Kredit)
                                DateColumnName = "Krepost.Dato";

                            #region Automatisk udligning
                            // Reloads the account's offset rows into the form field _dtOffsets,
                            // which is then handed to AutoOffSetLoop with the wait form for
                            // progress text.
                            _dtOffsets = DBUdlignFunc.GetUdligningerByKontoType(OffsetAccount, (int)PostType);
                            FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, OffsetAccount, DateColumnName, _runWaitForm,
                                PostType, false);
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining accounts and is shown as a message. Because the
                // exception is caught here, the wait form is still closed below.
                MessageBox.Show(ex.Message);
            }
            _runWaitForm.CloseWaitForm(0);
            _runWaitForm.Dispose();
        }


        /// <summary>
        /// Sets PoDescriptionTags on every creditor of the active company to the text box value,
        /// even an empty one, and saves all rows with a single SaveChanges call. Exceptions are not
        /// caught; the finally block only closes the wait form before they propagate.
        /// </summary>
        private void ultraButton38_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            try
            {
                _runWaitForm.SetLoaderText("Ændre kreditorer");
                using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    var krediotrs = db.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    foreach (var kreditor in krediotrs.ToList())
                    {
                        kreditor.PoDescriptionTags = TbxPoDescriptionTags.Text;
                    }
                    _runWaitForm.SetLoaderText("Gemmer kreditorer");
                    db.SaveChanges();
                }
            }
            finally
            {
                _runWaitForm.CloseWaitForm(0);
                _runWaitForm.Dispose();
            }
        }

        private void ultraButton39_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies grid-wide settings and hides every bound column. It then shows only the delete
        /// button and five named columns in a fixed order, so the bound data must contain
        /// AppUser_id, Form_name, Grid_name, cdate and mdate.
        /// </summary>
        private void grid_user_grid_layouts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {


            // Incremented before each shown column, so the five named columns get visible
            // positions 1 to 5.
            var vispostion = 0;
            grid_user_grid_layouts.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_user_grid_layouts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_user_grid_layouts.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_user_grid_layouts.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
            e.Layout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;

            // The value list is built only the first time. On later layout initializations the
            // existing list and its items are kept, and v_app_users is not reassigned.
            if (!layout.ValueLists.Exists("ValueList_user_id"))
            {
                v_app_users = layout.ValueLists.Add("ValueList_user_id");
                // Item 0 maps to a blank text, so an id of 0 displays no user name.
                v_app_users.ValueListItems.Add(0, "");

                foreach (DataRow _dr in _appusers.Rows)
                {
                    // Each app user id maps to its login name, so AppUser_id cells display names
                    // instead of numbers.
                    v_app_users.ValueListItems.Add((int)_dr["id"], _dr["Loginname"].ToString());
                }
            }


            Infragistics.Win.UltraWinGrid.UltraGridBand band = grid_user_grid_layouts.DisplayLayout.Bands[0];

            // Hides every column, including DeleteButton on later calls, so any bound column not
            // named below stays out of view.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // The unbound delete column is added only once. The Hidden assignment after this block
            // is needed because the loop above hides the column again on every later call.
            if (!band.Columns.Exists("DeleteButton"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = band.Columns.Add("DeleteButton");
                column.Width = 20;
                column.Header.Caption = "";
                column.CellAppearance.Image = (Landaro.Properties.Resources.DeleteRed);
                column.CellButtonAppearance.ImageBackground = (Landaro.Properties.Resources.DeleteRed);
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                column.TabStop = false;
                column.SortIndicator = SortIndicator.Disabled;
                column.CellActivation = Activation.ActivateOnly;
                column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                column.CellActivation = Activation.ActivateOnly;
                column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                column.Hidden = false;
            }
            band.Columns["DeleteButton"].Hidden = false;

            vispostion += 1;
            band.Columns["AppUser_id"].Header.Caption = "Type";
            band.Columns["AppUser_id"].Width = 100;
            band.Columns["AppUser_id"].Header.VisiblePosition = vispostion;
            band.Columns["AppUser_id"].Hidden = false;
            band.Columns["AppUser_id"].CellAppearance.TextHAlign = HAlign.Left;
            // Links the column to the user list built above, so the stored id is shown as the
            // login name.
            band.Columns["AppUser_id"].ValueList = layout.ValueLists["ValueList_user_id"];
            band.Columns["AppUser_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["AppUser_id"].NullText = " ";
            band.Columns["AppUser_id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["AppUser_id"].TabStop = true;
            band.Columns["AppUser_id"].MinWidth = 100;
            // Cells can be activated for selection but not edited.
            band.Columns["AppUser_id"].CellActivation = Activation.ActivateOnly;
            band.Columns["AppUser_id"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vispostion += 1;
            band.Columns["Form_name"].Header.Caption = "Formnavn";
            band.Columns["Form_name"].Width = 150;
            band.Columns["Form_name"].MinWidth = 150;
            band.Columns["Form_name"].Header.VisiblePosition = vispostion;
            band.Columns["Form_name"].Hidden = false;
            band.Columns["Form_name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Form_name"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vispostion += 1;
            band.Columns["Grid_name"].Header.Caption = "Gridnavn";
            band.Columns["Grid_name"].Width = 150;
            band.Columns["Grid_name"].MinWidth = 150;
            band.Columns["Grid_name"].Header.VisiblePosition = vispostion;
            band.Columns["Grid_name"].Hidden = false;
            band.Columns["Grid_name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Grid_name"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


            vispostion += 1;
            band.Columns["cdate"].Header.Caption = "Oprette";
            band.Columns["cdate"].Width = 50;
            band.Columns["cdate"].MinWidth = 50;
            band.Columns["cdate"].Header.VisiblePosition = vispostion;
            band.Columns["cdate"].Hidden = false;
            band.Columns["cdate"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["cdate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


            vispostion += 1;
            band.Columns["mdate"].Header.Caption = "Rettet";
            band.Columns["mdate"].Width = 50;
            band.Columns["mdate"].MinWidth = 50;
            band.Columns["mdate"].Header.VisiblePosition = vispostion;
            band.Columns["mdate"].Hidden = false;
            band.Columns["mdate"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["mdate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

        }



        /// <summary>
        /// Only rows with a nonnegative index are handled. The clicked row is activated and
        /// selected first, so ActiveRow is the clicked row when it is passed to the delete handler.
        /// </summary>
        private void grid_user_grid_layouts_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                grid_user_grid_layouts.Rows[e.Cell.Row.Index].Activate();
                grid_user_grid_layouts.ActiveRow.Selected = true;
                // Only the DeleteButton column triggers deletion; a click on any other button cell
                // just selects the row.
                if (e.Cell.Column.Key == "DeleteButton") DeleteKey_grid_layout_Pressed(true, grid_user_grid_layouts.ActiveRow);
            }
        }
    }
}
