/*
 * Drives the contacts form's CRM grid and its keyword list. It builds the visible column layout,
 * works out each row's type label and account number, and ticks keyword columns from related link
 * rows. It also saves or removes a keyword link when a list item is ticked. InitializeLayout hides
 * every bound column and adds the unbound CrmType, Konto and keyword columns. InitializeRow then
 * fills those cells, so it depends on that layout existing. ItemCheck writes to the
 * CRMContactsKeywords table through ToolLib.DbFunctionsAll and mirrors the result into the active
 * grid row, while selection changes call SetKeyWords.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

#pragma warning disable 108, 114
namespace Landaro.CRM
{
    public partial class CRMContacts : Form
    {
        /// <summary>
        /// Builds the grid layout. Only columns explicitly un-hidden here are shown, in the order
        /// set by the running position counter j.
        /// </summary>
        private void gridCrm_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // j rises by one before each shown column is placed: CrmType gets 1, Id 2, Konto 3,
            // Name 4, Address1 5, Address2 6, ZipCode 7, City 8, and keyword columns take 9
            // upward.
            int j = 0;
            gridCrm.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gridCrm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridCrm.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            gridCrm.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column bound at this point is hidden and given filter settings. The unbound
            // columns added below come after this loop, so they get no filter settings from it.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Set_Filter_Settings(band.Columns[i]);
            }
            // Vises forrest.
            j++;
           
            // Unbound text column whose value and colours are filled per row in
            // gridCrm_InitializeRow; NoEdit keeps it read-only.
            band.Columns.Add("CrmType");
            band.Columns["CrmType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.TextBox;
            band.Columns["CrmType"].Header.VisiblePosition = j;
            band.Columns["CrmType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["CrmType"].DataType = typeof(System.String);
            band.Columns["CrmType"].Hidden = false;
            band.Columns["CrmType"].Header.Caption = "Type";
            band.Columns["CrmType"].Width = 60;
            band.Columns["CrmType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["CrmType"].CellActivation = Activation.NoEdit;
            
            j++;
            // Id is a bound column re-shown here; ItemCheck later reads this cell as the contact's
            // key.
            band.Columns["Id"].Header.Caption = "Nummer.";
            band.Columns["Id"].Width = 80;
            band.Columns["Id"].Header.VisiblePosition = j;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            j++;
            // Unbound account column; InitializeRow copies the first non-empty DebtorNo,
            // CreditorNo or MemberNo into it.
            band.Columns.Add("Konto");
            band.Columns["Konto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.TextBox;
            band.Columns["Konto"].Header.VisiblePosition = j;
            band.Columns["Konto"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["Konto"].DataType = typeof(System.String);
            band.Columns["Konto"].Hidden = false;
            band.Columns["Konto"].Header.Caption = "Konto";
            band.Columns["Konto"].Width = 60;
            band.Columns["Konto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Konto"].CellActivation = Activation.NoEdit;

           j++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 270;
            band.Columns["Name"].Header.VisiblePosition =  j;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            j++;
            band.Columns["Address1"].Header.Caption = "Adresse1";
            band.Columns["Address1"].Width = 150;
            band.Columns["Address1"].Header.VisiblePosition = j;
            band.Columns["Address1"].Hidden = false;
            band.Columns["Address1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            j++;
            band.Columns["Address2"].Header.Caption = "Adresse2";
            band.Columns["Address2"].Width = 150;
            band.Columns["Address2"].Header.VisiblePosition = j;
            band.Columns["Address2"].Hidden = false;
            band.Columns["Address2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            j++;
            band.Columns["ZipCode"].Header.Caption = "PostNr";
            band.Columns["ZipCode"].Width = 80;
            band.Columns["ZipCode"].Header.VisiblePosition = j;
            band.Columns["ZipCode"].Hidden = false;
            band.Columns["ZipCode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            j++;
            band.Columns["City"].Header.Caption = "Bynavn";
            band.Columns["City"].Width = 120;
            band.Columns["City"].Header.VisiblePosition = j;
            band.Columns["City"].Hidden = false;
            band.Columns["City"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
           
            // Adds one checkbox column per keyword row whose CrmKeyWord text is non-empty. The
            // keyword text itself is the column key, and InitializeRow and ItemCheck address the
            // cells by that key.
            for (int i = 0; i < _dtCRMKeywords.Rows.Count; i++)
            {
                if (_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString() != "")
                {
                    j++;
                    band.Columns.Add(_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString());
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Header.VisiblePosition = j;
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].DataType = typeof(System.Boolean);
                    // The text comparison accepts a Boolean true or the string "true" in any case;
                    // any other value, including DBNull, leaves the column hidden.
                    if (_dtCRMKeywords.Rows[i]["DefaultInGrid"].ToString().ToLower() == "true")
                    {
                        band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Hidden = false;
                    }
                    else
                    {
                        band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Hidden = true;
                    }
                    
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Header.Caption = "# " + _dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString();
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].Width = 80;
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                    // Keyword cells can't be ticked in the grid; they change only through
                    // lbcMemberGroups_ItemCheck and InitializeRow.
                    band.Columns[_dtCRMKeywords.Rows[i]["CrmKeyWord"].ToString()].CellActivation = Activation.NoEdit;

                }
            }
            
            Functions.ultragrid.set_grid_override_settings(this.gridCrm,true,true,true,true,null,null);
            // df_grid_display captures the layout as built above, before sel_displaylayout is
            // called with the form's Name.
            df_grid_display = Functions.ultragrid.get_displaylayout(this.gridCrm);
            Functions.ultragrid.sel_displaylayout(this.gridCrm,this.Name);
            // Single-row selection with row-select on click keeps one ActiveRow, which the keyword
            // handlers act on.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Double-clicking a real row moves from the first tab to the second; on any other tab it
        /// does nothing.
        /// </summary>
        private void gridCrm_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridCrm.ActiveRow != null)
            {
                if (gridCrm.ActiveRow.Index != -1)
                {
                    if (tcCrmContacts.SelectedTab.Index == 0)
                    {
                        tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                        tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the keyword list for the newly selected row through SetKeyWords.
        /// </summary>
        private void gridCrm_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SetKeyWords();
        }

        /// <summary>
        /// Saves or removes the keyword link for the active contact as soon as a box is ticked. It
        /// acts only while OkSelected is 0. The list index is used as a row index into
        /// _dtCRMKeywords, so the list must hold the keywords in that table's order. On any exception
        /// the box returns to its previous state.
        /// </summary>
        private void lbcMemberGroups_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (OkSelected == 0)
                {
                    // e.Index doubles as the row index into _dtCRMKeywords, as the summary
                    // requires.
                    string KeywordID = _dtCRMKeywords.Rows[e.Index]["Id"].ToString();
                    string CRMKWord = _dtCRMKeywords.Rows[e.Index]["CrmKeyWord"].ToString();
                    // With no active row this throws, and the catch below reverts the tick.
                    string CRMContactsID = gridCrm.ActiveRow.Cells["Id"].Value.ToString();

                    if (e.NewValue == CheckState.Checked)
                    {
                        // The new link row carries the active company, the keyword Id and the
                        // contact Id; these three columns are also the key list used for deletion
                        // below.
                        DataRow NewRelCrmKeyWord = _dsCRMContacts.Tables["CRMContactsKeywords"].NewRow();
                        NewRelCrmKeyWord["Company"] = GlobalVar.ActiveId;
                        NewRelCrmKeyWord["KeywordID"] = KeywordID;
                        NewRelCrmKeyWord["CRMContactsID"] = CRMContactsID;
                       
                        _dsCRMContacts.Tables["CRMContactsKeywords"].Rows.Add(NewRelCrmKeyWord);

                       
                        // The row just added is the table's last, so Count - 1 tells DoInsert
                        // which row to write.
                        int DoOk = ToolLib.DbFunctionsAll.DoInsert(_dsCRMContacts.Tables["CRMContactsKeywords"], _dsCRMContacts.Tables["CRMContactsKeywords"].Rows.Count - 1, 1,true);
                        // The cell key is the keyword text, matching the checkbox column created
                        // in InitializeLayout.
                        gridCrm.ActiveRow.Cells[CRMKWord].Value = true;
                        gridCrm.ActiveRow.Update();
                    }
                    else if (e.NewValue == CheckState.Unchecked)
                    {
                        int RowIndex = -1;

                        // Locates the link row by KeywordID through the binding source, then
                        // converts it to its index in the underlying table for DoDelete.
                        _bsCRMContactsKeywords.Position = _bsCRMContactsKeywords.Find("KeywordID", KeywordID);
                        DataRow dr_del = ((System.Data.DataRowView)(_bsCRMContactsKeywords.Current)).Row;
                        RowIndex = _dsCRMContacts.Tables["CRMContactsKeywords"].Rows.IndexOf(dr_del);

                        // DoDelete is given the pipe-separated key columns Company, KeywordID and
                        // CRMContactsID that identify the link.
                        int DoDelOk = ToolLib.DbFunctionsAll.DoDelete(_dsCRMContacts.Tables["CRMContactsKeywords"], RowIndex, "Company|KeywordID|CRMContactsID");

                        // The local row is deleted and the grid cell cleared only when DoDelete
                        // returns 1.
                        if (DoDelOk == 1)
                        {
                            _dsCRMContacts.Tables["CRMContactsKeywords"].Rows[RowIndex].Delete();
                            // AcceptChanges commits the whole dataset, so the deletion is not kept
                            // as a pending change.
                            _dsCRMContacts.AcceptChanges();

                            gridCrm.ActiveRow.Cells[CRMKWord].Value = false;
                            gridCrm.ActiveRow.Update();
                        }
                    }
                    
                }
            }
            catch
            {
                // On any exception the box goes back to the state it had before the click.
                e.NewValue = e.CurrentValue;
            }
        }

        /// <summary>
        /// Fills the unbound CrmType and Konto cells for each row. It colours the type by kind and
        /// then ticks the keyword columns linked to the contact.
        /// </summary>
        private void gridCrm_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            System.Data.DataRow Dr;
            try
            {
                String Type = "";
                bool isBlocked=false;
                // A null or unparsable Blocked value leaves isBlocked false.
                if(e.Row.Cells["Blocked"].Value!=null) bool.TryParse(e.Row.Cells["Blocked"].Value.ToString(), out isBlocked);
                // D marks a debtor, K a creditor and E a member. Konto takes the first non-empty
                // number in that order. For example, DebtorNo "100", CreditorNo "200" and no
                // MemberNo give Type "D|K" and Konto "100". A null cell value throws here, and the
                // empty catch leaves the rest of this block unrun.
                if (e.Row.Cells["DebtorNo"].Value.ToString() != "")
                {
                    Type = "D";
                    e.Row.Cells["Konto"].Value = e.Row.Cells["DebtorNo"].Value;
                }
 
                if (e.Row.Cells["CreditorNo"].Value.ToString() != "")
                {
                    if (Type != "")
                    {
                        Type = Type + "|K";
                    }
                    else
                    {
                        Type = "K";
                        e.Row.Cells["Konto"].Value = e.Row.Cells["CreditorNo"].Value;
                    }
                }

                if (e.Row.Cells["MemberNo"].Value.ToString() != "")
                {
                    if (Type != "")
                    {
                        Type = Type + "|E";
                    }
                    else
                    {
                        Type = "E";
                        e.Row.Cells["Konto"].Value = e.Row.Cells["MemberNo"].Value;
                    }
                }

                // A row with no account numbers still gets "E", but with an empty Konto.
                if (Type == "")
                {
                    Type = "E";
                }

                // Any combined type, such as "D|K", is shown white on red.
                if (Type.Contains("|"))
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.Red;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.White;
                }
                else if (Type == "D")
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.Silver;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.White;
                }
                else if (Type == "K")
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.DarkGreen;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.White;
                }
                else if (Type == "E" && e.Row.Cells["MemberNo"].Value.ToString() != "")
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.DarkBlue;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.Yellow;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.Black;
                }

                e.Row.Cells["CrmType"].Value = Type;
                // A blocked contact overrides the type colours with yellow on black. This runs
                // last so it wins over every case above.
                if (isBlocked)
                {
                    e.Row.Cells["CrmType"].Appearance.BackColor = System.Drawing.Color.Black;
                    e.Row.Cells["CrmType"].Appearance.ForeColor = System.Drawing.Color.Yellow;
                }
            }
            catch
            {
            }

            // Keyword marking is skipped entirely when no link rows are loaded at all.
            if(_dsCRMContacts.Tables["CRMContactsKeywords"].Rows.Count >0)
            {
                try
                {

                  
                    // Follows the Rel_Contacts_Keywords relation from the row's bound DataRow to
                    // its link rows. Each KeywordID is looked up in _dtCRMKeywords, and the
                    // matching keyword column is set true.
                    Dr = ((System.Data.DataRowView)e.Row.ListObject).Row;
                    foreach (System.Data.DataRow view in Dr.GetChildRows("Rel_Contacts_Keywords"))
                    {
                        System.Data.DataRow[] Dr1;
                        // KeywordID is placed unquoted in the filter, so it is taken as a numeric
                        // literal.
                        Dr1 = _dtCRMKeywords.Select("Id =" + view["KeywordID"].ToString());

                        for (int i = 0; i < Dr1.Length; i++)
                        {
                            // Cells are only ever set true here. A keyword whose text has no
                            // column makes this throw, and the empty catch then stops the marking
                            // for this row.
                            e.Row.Cells[Dr1[i]["CrmKeyWord"].ToString()].Value = true;
                        }
                    }

                    
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// When the postal code box loses focus with text in it, the city box is filled from the
        /// lookup by that code.
        /// </summary>
        private void tbPostNr_Leave(object sender, EventArgs e)
        {
            if (tbPostNr.Text != string.Empty)
            {
                tbBynavn.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbPostNr.Text);
            }
        }

        /// <summary>
        /// Reports whether _dt holds a row with this account number. "debitor" searches DebtorNo
        /// and "kreditor" searches CreditorNo. Any other _search_in value, and any exception,
        /// returns true.
        /// </summary>
        private bool SearchCrmContact(string _kontoNr, string _search_in, System.Data.DataTable _dt)
        {
            Boolean IsOk = true;
            // Doubles single quotes so the number stays one literal in the Select filter, and
            // treats null as an empty string; "O'Neil" becomes "O''Neil".
            string kontoNrEscaped = (_kontoNr ?? "").Replace("'", "''");
            try
            {
                if (_search_in == "debitor")
                {
                    System.Data.DataRow[] dr;
                    // Any match gives true; an empty result gives false.
                    dr = _dt.Select("DebtorNo='" + kontoNrEscaped + "'");

                    if (dr.Length != 0)
                    {
                        IsOk = true;
                    }
                    else
                    {
                        IsOk = false;
                    }
                } 
                 else if (_search_in == "kreditor")
                    {
                        System.Data.DataRow[] dr;
                        // Same test as the debtor branch, against CreditorNo.
                        dr = _dt.Select("CreditorNo='" + kontoNrEscaped + "'");

                        if (dr.Length != 0)
                        {
                            IsOk = true;
                        }
                        else
                        {
                            IsOk = false;
                        }
                }
            }
            catch
            {
                IsOk = true;
            }
            return IsOk; 
        }
    }
}
