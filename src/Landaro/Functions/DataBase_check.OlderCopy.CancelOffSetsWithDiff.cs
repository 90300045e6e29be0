// C#
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Update;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using BCrypt.Net;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Re-examines customer or supplier offsets (chosen by PostType) for the active company and
        /// rebuilds the ones whose groups still leave a balance. A grouped query finds every
        /// account, post type and TransAkt group whose RV and VAL sums are both nonzero, and the
        /// distinct accounts are collected, optionally limited to the one typed in TbxOnlyThis. For
        /// each account, posts that are closed without an offset are reopened, and the offsets on
        /// each listed TransAkt are removed. Any partial offsets that appeared during the removal
        /// are then stripped until only the starting set remains, and closed posts are reopened
        /// again. When ultraCheckEditor1 is checked, automatic offsetting then runs over the
        /// account's reloaded offsets. Any exception is shown in a message box, and the wait form
        /// is closed and disposed either way.
        /// </summary>
        private void CancelOffSetsWithDiff(UdligningsPostType PostType)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {


                // Read once before the work starts; an empty value means every account found by
                // the query is processed.
                string OnlyThis = TbxOnlyThis.Text;

                var ErrorAccount = "";
                var RoundAccount = "";

                using (var db = new db_conn())
                {
                    // Both account numbers are fetched in one short connection and passed to every
                    // offset call below.
                    ErrorAccount = db_finance_accounts_func.get_error_account(db.da);
                    RoundAccount = db_finance_accounts_func.get_rounding_account(db.da);

                }



                using (var db = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // A group is kept only when both currency sums are nonzero, so groups balanced
                    // in either column are skipped. Ordering by group size puts the accounts with
                    // the most offset rows first in Konti.
                    var OffsetsList = (from Offsets in db.Udligninger
                                  where Offsets.Company == GlobalVar.ActiveId
                                      && Offsets.PostType == (int)PostType
                                  group Offsets by new { Offsets.KontoNr, Offsets.PostType, Offsets.TransAkt } into OffsetsGroup
                                  where OffsetsGroup.Sum(s => s.BelobRV) != 0
                                      && OffsetsGroup.Sum(s => s.BelobVAL) != 0
                                  orderby OffsetsGroup.Count() descending
                                  select new { Customer = OffsetsGroup.Key.KontoNr, OffsetsGroup.Key.PostType, OffsetsGroup.Key.TransAkt, SumRV = OffsetsGroup.Sum(s => s.BelobRV), SumVAL = OffsetsGroup.Sum(s => s.BelobVAL), Count = OffsetsGroup.Count() }).ToList();


                    // Konti holds each account at most once, in the order it first appears in
                    // OffsetsList. For example, groups A(5 rows), B(3), A(2) with OnlyThis empty
                    // give [A, B]. With OnlyThis = "B" they give only [B].
                    List<string> Konti= new List<string>();
                    foreach (var Offset in OffsetsList)
                    {
                        if ((!string.IsNullOrEmpty(OnlyThis) && Offset.Customer == OnlyThis && !Konti.Contains(Offset.Customer))
                            || (string.IsNullOrEmpty(OnlyThis) && !Konti.Contains(Offset.Customer)))
                        { 
                        Konti.Add(Offset.Customer);
                        }
                    }


                    var ii = 0;
                    foreach (var OffsetAccount in Konti)
                    {
                        // The counter is pre-incremented, so the text reads 1/N through N/N.
                        _runWaitForm.SetLoaderText($"Tjekker {PostType.ToString().ToLower()} {++ii} /{Konti.Count()} ({OffsetAccount})");
                        // Reopening closed posts that lack an offset post before the snapshot
                        // below means RestOffsets already reflects that repair.
                        FinancialOffsetClasses.OpenClosedPostWithoutAnOffsetPost( OffsetAccount, PostType);
                        // The same -1 value is passed to every offset call for this account.
                        var _k = -1;
                        // Snapshot of the partial offsets that existed before any removal. The
                        // cleanup loop below keeps these and strips only those added later.
                        var RestOffsets = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, _k, ErrorAccount, RoundAccount, PostType);
                        // Every group for the account is used here, including ones with a
                        // different TransAkt, so all of its unbalanced TransAkt values are undone.
                        var RestOffsetsByCustomer = OffsetsList.Where(w => w.Customer == OffsetAccount).ToList();
                        foreach (var Offset in RestOffsetsByCustomer)
                        {
                            // These calls pass false as the last argument. The cleanup calls below
                            // leave it at its default.
                            FinancialOffsetClasses.RemoveOffsetOnTransAkt(Offset.TransAkt, Offset.Customer, _k, ErrorAccount, RoundAccount, PostType, false);
                        }
                        // Partial offsets are read again because the removals above can leave new
                        // ones behind.
                        var offsetnoremove = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, _k, ErrorAccount, RoundAccount, PostType);
                        // Each pass removes partial offsets missing from the snapshot and reads
                        // the list again. The loop ends when a pass finds nothing to remove or
                        // when the list is empty.
                        while (offsetnoremove.Count > 0 )
                        {
                            var noerror = true;

                            foreach (var removeoffsetpost in offsetnoremove)
                            {
                                // Offsets present before the removals are left alone; only newly
                                // appeared ones count as errors for this pass.
                                if (!RestOffsets.Contains(removeoffsetpost))
                                {
                                    noerror = false;
                                    FinancialOffsetClasses.RemoveOffsetOnTransAkt(removeoffsetpost, OffsetAccount, _k, ErrorAccount, RoundAccount, PostType);
                                }


                            }

                            if (!noerror)
                                offsetnoremove = FinancialOffsetClasses.OpenPartOffsetPost(OffsetAccount, _k, ErrorAccount, RoundAccount, PostType);
                            else
                                offsetnoremove = new List<long>();


                        }
                        // Run a second time because the removals can leave closed posts without an
                        // offset post.
                        FinancialOffsetClasses.OpenClosedPostWithoutAnOffsetPost(OffsetAccount, PostType);


                        if (ultraCheckEditor1.Checked)
                        {
                            // DateTag stays empty for any post type other than Debitor or
                            // Kreditor.
                            var DateTag = "";

                            if (PostType == UdligningsPostType.Debitor)
                                DateTag = "Debpost.Dato";
                            else if (PostType == UdligningsPostType.Kreditor)
                                DateTag = "Krepost.Dato";




                            // The offsets are loaded again after the rebuild, so the automatic
                            // pass sees the account's current state. The result is kept in the
                            // _dtOffsets field rather than in a local.
                            _dtOffsets = DBUdlignFunc.GetUdligningerByKontoType(OffsetAccount, (int)PostType);
                            // The wait form is passed in so the loop can update the progress text
                            // itself.
                            FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, OffsetAccount, DateTag, _runWaitForm, PostType);
                        }
                    }


                }
        }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();

        }

        /// <summary>
        /// Copies the TbxPoDescriptionTags text onto the PoDescriptionTags field of every supplier
        /// of the active company and saves them all with one SaveChanges call. There is no catch,
        /// so errors reach the caller, but the finally block still closes the wait form.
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
                // All suppliers of the company are loaded into memory; nothing limits how many are
                // changed.
                var ListSup = db.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                foreach (var sup in ListSup.ToList())
                {
                    sup.PoDescriptionTags = TbxPoDescriptionTags.Text;

                }

                _runWaitForm.SetLoaderText("Gemmer kreditorer");
                // Every edited entity is written in this single call, after the loop has finished.
                db.SaveChanges();
            }
            }
            finally
            {
            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
            }


        }

        private void ultraButton39_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets up the saved-grid-layouts grid each time its layout is initialised. All columns
        /// except DeleteButton are hidden, then five named columns are shown again at visible
        /// positions 1 to 5, in the order they are configured below.
        /// </summary>
        private void grid_user_grid_layouts_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Incremented before each column block, so the positions run 1 to 5 in the order of
            // the blocks.
            int i = 0;

            this.grid_user_grid_layouts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_user_grid_layouts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_user_grid_layouts.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.grid_user_grid_layouts.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            UltraGridLayout ll = e.Layout;

            // The value list is built only when the layout does not yet have it. A layout that
            // already has it keeps the entries it was first built with, even if _appusers has
            // changed since.
            if (!ll.ValueLists.Exists("ValueList_user_id"))
            {
                v_app_users = ll.ValueLists.Add("ValueList_user_id");

                // Key 0 maps to an empty text, so a row with user id 0 shows a blank cell.
                v_app_users.ValueListItems.Add(0, "");

                // Each row's id must be an int, because it is cast directly with (int).
                foreach (DataRow dr in _appusers.Rows)
                    v_app_users.ValueListItems.Add((int)dr["id"], dr["Loginname"].ToString());



            }

            var ugb = grid_user_grid_layouts.DisplayLayout.Bands[0];

            for (int j = 0; j <= ugb.Columns.Count - 1; j++)
            {
                // Everything except DeleteButton is hidden first, so only the columns configured
                // below become visible.
                ugb.Columns[j].Hidden = ugb.Columns[j].Key != "DeleteButton";
                ugb.Columns[j].SortIndicator = SortIndicator.Disabled;
                ugb.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            }

            // Added only once. A column created here was not covered by the hiding loop above, and
            // it is made visible explicitly.
            if (!ugb.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn gridColDeleteButton = ugb.Columns.Add("DeleteButton");

                gridColDeleteButton.Width = 20;
                gridColDeleteButton.Header.Caption = "";
                gridColDeleteButton.CellAppearance.Image = Properties.Resources.DeleteRed;
                gridColDeleteButton.CellButtonAppearance.ImageBackground = Properties.Resources.DeleteRed;
                gridColDeleteButton.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                gridColDeleteButton.TabStop = false;
                gridColDeleteButton.SortIndicator = SortIndicator.Disabled;
                gridColDeleteButton.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                gridColDeleteButton.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                gridColDeleteButton.CellActivation = Activation.ActivateOnly;
                gridColDeleteButton.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                gridColDeleteButton.Hidden = false;


            }
            i++;
            // The user id column shows the login names through the value list built above.
            ugb.Columns["AppUser_id"].Header.Caption = "Type";
            ugb.Columns["AppUser_id"].Width = 100;
            ugb.Columns["AppUser_id"].Header.VisiblePosition = i;
            ugb.Columns["AppUser_id"].Hidden = false;
            ugb.Columns["AppUser_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["AppUser_id"].ValueList = ll.ValueLists["ValueList_user_id"];
            ugb.Columns["AppUser_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ugb.Columns["AppUser_id"].NullText = " ";
            ugb.Columns["AppUser_id"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["AppUser_id"].TabStop = true;
            ugb.Columns["AppUser_id"].MinWidth = 100;
            // ActivateOnly lets the cell receive focus without allowing its value to be edited.
            ugb.Columns["AppUser_id"].CellActivation = Activation.ActivateOnly;
            ugb.Columns["AppUser_id"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;




            i++;
            ugb.Columns["Form_name"].Header.Caption = "Formnavn";
            ugb.Columns["Form_name"].Width = 150;
            ugb.Columns["Form_name"].MinWidth = 150;
            ugb.Columns["Form_name"].Header.VisiblePosition = i;
            ugb.Columns["Form_name"].Hidden = false;
            ugb.Columns["Form_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["Form_name"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


            i++;
            ugb.Columns["Grid_name"].Header.Caption = "Gridnavn";
            ugb.Columns["Grid_name"].Width = 150;
            ugb.Columns["Grid_name"].MinWidth = 150;
            ugb.Columns["Grid_name"].Header.VisiblePosition = i;
            ugb.Columns["Grid_name"].Hidden = false;
            ugb.Columns["Grid_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["Grid_name"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


            i++;
            ugb.Columns["cdate"].Header.Caption = "Oprette";
            ugb.Columns["cdate"].Width = 50;
            ugb.Columns["cdate"].MinWidth = 50;
            ugb.Columns["cdate"].Header.VisiblePosition = i;
            ugb.Columns["cdate"].Hidden = false;
            ugb.Columns["cdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["cdate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


            i++;
            ugb.Columns["mdate"].Header.Caption = "Rettet";
            ugb.Columns["mdate"].Width = 50;
            ugb.Columns["mdate"].MinWidth = 50;
            ugb.Columns["mdate"].Header.VisiblePosition = i;
            ugb.Columns["mdate"].Hidden = false;
            ugb.Columns["mdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugb.Columns["mdate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


        }

        /// <summary>
        /// Handles clicks on cell buttons. The clicked row becomes the active, selected row, and
        /// when the DeleteButton column was clicked, that row is passed to
        /// DeleteKey_grid_layout_Pressed.
        /// </summary>
        private void grid_user_grid_layouts_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Rows with a negative index are ignored.
            if (e.Cell.Row.Index >= 0)
            {
                // The row is activated first, so ActiveRow on the next line refers to the clicked
                // row.
                grid_user_grid_layouts.Rows[e.Cell.Row.Index].Activate();
                grid_user_grid_layouts.ActiveRow.Selected = true;
                if (e.Cell.Column.Key == "DeleteButton") DeleteKey_grid_layout_Pressed(true, grid_user_grid_layouts.ActiveRow);
            }
        }
    }

}
