/*
 * Shows or clears an error text on the form, deletes the active order line and then refreshes the
 * order totals, and sets up the columns of the order line grid when the grid initializes its
 * layout. A delete goes from the active grid row to its bound DataRow and that row's index in the
 * FAKLIN_TMP table. Then DoDelete runs, and only if it returns 1 does the code remove the stock
 * transactions tied to the line, delete the grid row, accept the dataset changes, move the
 * selection and recompute the head totals. The layout handler first hides every column, then shows
 * the chosen ones in a fixed order, giving each the next value of a running position counter.
 * Several columns appear only when a sales setting, and in two cases a license flag, is on.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL;
using System.Drawing.Printing;

namespace Landaro.Salg
{
	public partial class SalesOrderNew : Form
	{
        #region paintControl

          /// <summary>
          /// The label's visibility always follows _showError, and hiding it also clears its text.
          /// When it is shown, the text gets _errorType plus ": " as a prefix, or "Fejlbesked: "
          /// when _errorType is empty. For example ("Mangler pris", "Advarsel") shows "Advarsel:
          /// Mangler pris". A null _errorType is not equal to "", and concatenating null adds
          /// nothing, so the text becomes ": Mangler pris".
          /// </summary>
          private void ShowError(bool _showError, string _errorText, string _errorType)
        {
            this.lErrorText.Visible = _showError;//sættes true hvis der er fejl
            if (_showError == false) { lErrorText.Text = ""; }//hvis det ikke er synlig skal teksten fjernes op efter
            else if (_showError == true)
            {
                if (_errorType != "")
                    lErrorText.Text = _errorType + ": " + _errorText;//der vises en fejlbesked hvis sættes synlig
                else
                    this.lErrorText.Text = "Fejlbesked: " + _errorText;//der vises en fejlbesked hvis sættes synlig
            }
        }
	
		#endregion paintControl

		#region keyboard handler
		
		/// <summary>
		/// This only acts when the grid has an active row and the line edit template is closed. If
		/// the template is open, the key cancels the line being entered through the cancel button
		/// instead. Passing false for _show_MessageBox skips the question and treats it as Yes.
		/// </summary>
		private void DeleteKey_Pressed(bool _show_MessageBox)
		{
			bool _ask_mode = true;

			if( this.gridLines.ActiveRow != null && rowEditTemplateLine.IsShown == false )
			{
				DialogResult _messageResult = DialogResult.No;
				// The question offers Yes, No and Cancel, but only Yes leads to a delete. No and
				// Cancel leave the line and totals untouched.
				if( _show_MessageBox )
				{	
					_messageResult = MessageBox.Show("Er du sikker?\nSlet linje : [ " + this.gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ]"  ,"www.salesapp.example",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				}
				else
					_messageResult = DialogResult.Yes;

				if (_messageResult == DialogResult.Yes)
				{
					try
					{
						// The line detail text boxes are reset to zero first. The F2 specifier has
						// no effect on a string argument, so each box shows what
						// ToString("#,##0.00") gives for zero, with the current culture's decimal
						// separator.
						decimal d_Nul = 0.0M;
																
						tbLinjeSubtotal.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	

						this.tbAfgiftPrEnhed.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	
						this.tbAfgiftPrLinje.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	

						this.tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	
						this.tbLinjeMomsProcent.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	
						this.tbLinjeMomsBelob.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	
						this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	

						this.tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", d_Nul.ToString("#,##0.00"));	
						
						//første find denne rækkes existence i det aktive datasæt
						DataRow _dataRow = ((DataRowView)this._bsLines.Current).Row;
						//denne linje skimtes frem i datasættet, hvis den findes
						Int32 _rowIndex = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(_dataRow);
						//og derefter kan den aktive række slettes i griddet...
						Int32 _indexActiveRow = this.gridLines.ActiveRow.ListIndex;
                        // If the cell is empty or cannot be parsed, TryParse leaves 0. Such a line
                        // is then treated as having no stock transactions to remove.
                        Int64 identification_id = 0;
                        Int64.TryParse(this.gridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out identification_id);
                        // The item number is read here, while the row still exists. The stock sum
                        // update below needs it after the grid row may already be gone.
                        string varenr_ = "";
                        varenr_ = this.gridLines.ActiveRow.Cells["VareNr"].Value.ToString();
						if( _ask_mode == true )
						{
							// The row is located by its index in FAKLIN_TMP and the "id" key
							// column. Only a return value of 1 continues, and any other result
							// leaves the grid, dataset and totals as they were.
							gridLines.Refresh();
							int deleteIt = ToolLib.DbFunctionsAll.DoDelete(_dsLines.Tables["FAKLIN_TMP"],_rowIndex,"id");
						
							if(deleteIt==1)
							{
                                // Stock transactions are deleted only for lines with a positive
                                // identification id. Afterwards the stock sum for that item number
                                // is rebuilt from the transactions that remain.
                                if(identification_id > 0)
                                {

                                    // Both database calls share one connection object, which the
                                    // using block disposes once the stock sum has been updated.
                                    using (db_conn _qc = new db_conn())
                                    {
                                        this._dt_inven_transact = new DataTable();
                                        this._dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, _qc.da);
                                        this._dt_inven_transact.Clear();
                                        GlobalFunctions.inven_sum_update_from_inven_transactions(varenr_, _qc.da, _qc.cn);
                                    }
                                
                                }
                                
                                //slet linje i grid
								this.gridLines.ActiveRow.Delete(false);
							
								//accepter ændringen for at få den bekræftet i datasættet også
								_dsLines.AcceptChanges();

                                // After the delete, the row just above the removed one is
                                // activated and selected, or the first row if the removed one was
                                // at the top. For example, deleting ListIndex 3 of 5 activates row
                                // 2, and deleting ListIndex 0 activates the new row 0. The old
                                // index minus one is at most the new row count minus one, so the
                                // index stays in range.
                                if (this.gridLines.Rows.Count > 0)
                                {

                                    try
                                    {
                                        if (this.gridLines.Rows.Count > 0)
                                        {
                                            if (_indexActiveRow > 0)
                                            {
                                                //aktiver raden efter slet
                                                this.gridLines.Rows[_indexActiveRow - 1].Activate();
                                                this.gridLines.Rows[_indexActiveRow - 1].Selected = true;
                                            }
                                            else
                                            {
                                                this.gridLines.Rows[0].Activate();
                                                this.gridLines.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure here is only logged. By this point the line
                                        // has already been deleted and the dataset changes
                                        // accepted.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrderNew.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                                    }
                                }
                        
                                //opdater alt...


                                decimal _total_bundrabat_procent = 0.0M;
                                decimal _total_bundrabat_blb = 0.0M;
                                string _total_subtotal = "";
                                string _total_rabat_blb = "";
                                string _total_total = "";
                                string _total_total_moms_pligt = "";
                                string _total_total_moms = "";
                                string _total_kostpris = "";
                                // The footer discount percentage comes from its text box, or 0 if
                                // the text is not a number.
                                decimal.TryParse(tbBundRabatPct.Text, out _total_bundrabat_procent);
                                // The totals are recomputed from the remaining lines in _dsLines,
                                // and the head binding source and _dsBilag are updated. The
                                // percentage is passed once by value and once as out. The value
                                // argument is copied at the call, so the method receives the
                                // parsed percentage, and the out parameter then overwrites the
                                // variable.
                                sales_tools.Upd_head_data(false, true, out _total_bundrabat_procent, out _total_bundrabat_blb, _bs_heads, ref _dsBilag, _dsLines, _total_bundrabat_procent, out _total_subtotal, out _total_rabat_blb, out _total_total, out  _total_total_moms_pligt, out _total_total_moms, out _total_kostpris, null);



                                // Only five of the returned totals are written back to the form.
                                // The footer discount values and the cost total are not copied to
                                // any control here.
                                tbSubtotal.Text = _total_subtotal;
                                tbRabatblb.Text = _total_rabat_blb;
                                tbTotal.Text = _total_total;
                                tbMomspligtigt.Text = _total_total_moms_pligt;
                                tbMoms.Text = _total_total_moms;
							}
						}
						else
						{
							MessageBox.Show("Linje med bilag: [ " + this.gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ] kunne ikke slettes!\nPrøv igen!","www.salesapp.example",MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					catch (Exception ex)
					{
                        // Any failure during the delete is logged and shown to the user, since
                        // the line may be half removed, for example with its stock movements
                        // deleted but the row still in the grid.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrderNew.cs DeleteKey_Pressed (#Delete)", ex, "");
                        MessageBox.Show("Linjen kunne ikke slettes korrekt!\n" + ex.Message, "www.salesapp.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else if( rowEditTemplateLine.IsShown )
			{
				//cancel indsættelse af linje uden at skrive nogetsomhelst
				this.buCancel.PerformClick();
			}
		}

		/// <summary>
		/// Each time the grid lays out its band, the line edit template is attached and every
		/// column is hidden. Then the visible columns are configured one by one, and the grid-wide
		/// override settings are applied last.
		/// </summary>
		private void gridLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			UltraGridLayout layout = e.Layout;

			// The hide loop leaves i equal to the column count. The first visible column therefore
			// gets position count + 1. For example, with 30 columns LeveringsDato gets 31 and
			// LinieType 32, so only the relative order of the positions matters.
			int i = 0;
			
			// DeleteKey_Pressed checks this same template's IsShown to choose between deleting a
			// line and cancelling one.
			gridLines.DisplayLayout.Bands[0].RowEditTemplate = this.rowEditTemplateLine;

			gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			
			// Row selectors are switched on, and the RowSelectorImage option set below uses them
			// to offer the edit template from each row.
			gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

			gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			
			//denne linje gør, at alt på tastaturet er aktivt eksklusiv SHIFT+TAB !!
			//løsningen er derfor at gøre hver kolonne aktiv vha vores globale keypress event (se evt. ud_fak.cs)
			//muligheden for tabstop er styret på each. column basis ved tabstop = true|false
			gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;
			
			//change row edit template to multi row edit rowEditTemplateAdresses med manuel - combo - databindings...
			layout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.OnEnterEditMode | Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.RowSelectorImage;

			UltraGridBand band = layout.Bands[0];
			// Every column, including any data column not named below, starts hidden with its sort
			// indicator disabled. A column only shows if a block below sets Hidden to false.
			for(i=0;i<=band.Columns.Count-1;i++)//..alle felter der ikke skal vises skjules
			{
				band.Columns[i].Hidden		  = true;
				band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			}

			//2018-05-21 Knapper til sletning og trækhåndtag
            if (!band.Columns.Exists("DeleteButton"))
            {
                // The button columns are added only if they do not exist yet, so running the
                // layout again does not add them twice. They are created after the hide loop, so
                // they stay visible without being un-hidden.
                UltraGridColumn uDelC = band.Columns.Add("DeleteButton");
                uDelC.Width = 20;
                uDelC.Header.Caption = "";
                uDelC.CellAppearance.Image = Landaro.Salg.Properties.Resources.Delete_16bit;
                uDelC.CellButtonAppearance.ImageBackground = Landaro.Salg.Properties.Resources.Delete_16bit;
                // The Button style draws the cell as a clickable button with the delete image
                // instead of an editable value.
                uDelC.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                
            }
            
            if (!band.Columns.Exists("DragButton"))
            {
                UltraGridColumn uMoveC = band.Columns.Add("DragButton");
                uMoveC.Width = 20;
                uMoveC.Header.Caption = "";
                // Clicking this cell selects the whole row instead of entering edit mode, and the
                // move image marks it as the row's handle.
                uMoveC.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                uMoveC.CellAppearance.Image = Landaro.Salg.Properties.Resources.Move_16bit;
                
            }

            i++;
			band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
			band.Columns["LeveringsDato"].Width = 85;
			band.Columns["LeveringsDato"].Header.VisiblePosition = i; 
			band.Columns["LeveringsDato"].Hidden = false;
			band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
			band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
			band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
			// This is the only column set to AllowEdit, so the date can be edited directly in the
			// grid. Whether Tab stops on it depends on the sales setting.
			band.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;

            i++;
			band.Columns["LinieType"].Header.Caption = "L.type";
			band.Columns["LinieType"].Width = 60;
			band.Columns["LinieType"].Header.VisiblePosition = i;
			band.Columns["LinieType"].Hidden = false;
			band.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
			band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
			// The line type cell shows the entry from the line type combo that matches its stored
			// value.
			band.Columns["LinieType"].ValueList = this.cbLinjeType; 
			band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
			band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            // ActivateOnly lets the cell become active, and so reachable by keyboard navigation,
            // while blocking in-place editing.
            band.Columns["LinieType"].CellActivation = Activation.ActivateOnly;
			
			i++;
			band.Columns["VareNr"].Header.Caption = "Nummer";
			band.Columns["VareNr"].Width = 120;
			band.Columns["VareNr"].Header.VisiblePosition = i;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
			// The value list is cleared so the item number is shown as stored, without a lookup.
			band.Columns["VareNr"].ValueList = null;
			band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;
			
			i++;
			band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
			band.Columns["Betegnelse"].Width = 210;
			band.Columns["Betegnelse"].Header.VisiblePosition = i;
			band.Columns["Betegnelse"].Hidden = false;
			band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
			band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
			// A tooltip with the cell's text is shown, which helps with descriptions wider than
			// the 210-pixel column.
			band.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;

			i++;
			band.Columns["Antal"].Header.Caption = "Antal";
			band.Columns["Antal"].Width = 80;
			band.Columns["Antal"].Header.VisiblePosition = i;
			band.Columns["Antal"].Hidden = false;
			band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["Antal"].Format = "#,##0.00";
			band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.ActivateOnly;
			
			// The delivery quantity column is shown only when formType is 1. Otherwise it stays
			// hidden from the loop above.
			if( formType == 1 )
			{
				i++;
				band.Columns["LevAntal"].Header.Caption = "Lever nu";
				band.Columns["LevAntal"].Width = 80;
				band.Columns["LevAntal"].Header.VisiblePosition = i;
				band.Columns["LevAntal"].Hidden = false;
				band.Columns["LevAntal"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["LevAntal"].Format = "#,##0.00";
				band.Columns["LevAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                band.Columns["LevAntal"].CellActivation = Activation.ActivateOnly;
			}
			if ( Parameters.sales_settings.location_field == true)
			{
				// Optional columns advance i only when they are shown, so the visible positions
				// stay consecutive. For example, with the location setting off, Dimension takes
				// the position Lagersted would have had.
				i++;
				band.Columns["Lokation"].Header.Caption = "Lagersted";
				band.Columns["Lokation"].Width = 80;
				band.Columns["Lokation"].Header.VisiblePosition = i;
				band.Columns["Lokation"].Hidden = false;
				band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
				band.Columns["Lokation"].ValueList = this.cbLokation; 
				band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
				band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].CellActivation = Activation.ActivateOnly;
			}
			//---------
			if ( Parameters.sales_settings.dimensions_field && LicenseUtils.ModDim )
			{
				// The dimension column needs both the sales setting and the dimension license
				// flag.
				i++;
				band.Columns["Dim"].Header.Caption = "Dimension";
				band.Columns["Dim"].Width = 80;
				band.Columns["Dim"].Header.VisiblePosition = i;
				band.Columns["Dim"].Hidden = false;
				band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
				band.Columns["Dim"].ValueList = this.cbDim; 
				band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
				band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].CellActivation = Activation.ActivateOnly;
			}

			//---------
			if (Parameters.sales_settings.cost_price )
			{
				i++;
				band.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
				band.Columns["VareKøbsPris"].Width = 85;
				band.Columns["VareKøbsPris"].Header.VisiblePosition = i;
				band.Columns["VareKøbsPris"].Hidden = false;
				band.Columns["VareKøbsPris"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["VareKøbsPris"].Format = "#,##0.00";
				band.Columns["VareKøbsPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                band.Columns["VareKøbsPris"].CellActivation = Activation.ActivateOnly;
			}
			//---------
			if (Parameters.sales_settings.list_price )
			{
				i++;
				band.Columns["list_price"].Header.Caption = "Listepris";
				band.Columns["list_price"].Width = 85;
				band.Columns["list_price"].Header.VisiblePosition = i;
				band.Columns["list_price"].Hidden = false;
				band.Columns["list_price"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["list_price"].Format = "#,##0.00";
				band.Columns["list_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].CellActivation = Activation.ActivateOnly;
			}
			//---------
			if( Parameters.sales_settings.avance == true && LicenseUtils.ModAvance )
			{
				// Like Dimension, the margin column needs both its setting and its license flag.
				i++;
				band.Columns["Avance"].Header.Caption = "Avance %";
				band.Columns["Avance"].Width = 70;
				band.Columns["Avance"].Header.VisiblePosition = i;
				band.Columns["Avance"].Hidden = false;
				band.Columns["Avance"].CellAppearance.TextHAlign = HAlign.Right;
				band.Columns["Avance"].Format = "#,##0.00";
				band.Columns["Avance"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Avance"].CellActivation = Activation.ActivateOnly;
			}
			//---------
			i++;
			band.Columns["Pris"].Header.Caption = "Pris";
			band.Columns["Pris"].Width = 85;
			band.Columns["Pris"].Header.VisiblePosition = i;
			band.Columns["Pris"].Hidden = false;
			band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["Pris"].Format = "#,##0.00";
			// Whether Tab stops here uses the same setting that the Pris_VAT column uses below.
			band.Columns["Pris"].TabStop = sales_settings.price_field_tab;
			band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].CellActivation = Activation.ActivateOnly;

            //---------
            i++;
            // Pris_VAT and Ialt_VAT are unbound columns, added only when they do not exist yet,
            // like the button columns above.
            if (!band.Columns.Exists("Pris_VAT"))
                band.Columns.Add("Pris_VAT");
            band.Columns["Pris_VAT"].Header.Caption = "Pris m.m.";
            band.Columns["Pris_VAT"].Width = 85;
            band.Columns["Pris_VAT"].Header.VisiblePosition = i;
            band.Columns["Pris_VAT"].Hidden = false;
            band.Columns["Pris_VAT"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Pris_VAT"].Format = "#,##0.00";
            band.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
            band.Columns["Pris_VAT"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris_VAT"].CellActivation = Activation.ActivateOnly;

            //---------
            i++;
			band.Columns["RabatPct"].Header.Caption = "Rabat %";
			band.Columns["RabatPct"].Width = 70;
			band.Columns["RabatPct"].Header.VisiblePosition = i;
			band.Columns["RabatPct"].Hidden = false;
			band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["RabatPct"].Format = "#,##0.00";
			band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
			//---------
			i++;
			// The currency label is built into the caption when the layout is set up. A later
			// change to _valuta_label only shows after the layout is initialized again. No
			// CellActivation is set for this column here.
			band.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
			band.Columns["Ialt"].Width = 100;
			band.Columns["Ialt"].Header.VisiblePosition = i;
			band.Columns["Ialt"].Hidden = false;
			band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["Ialt"].Format = "#,##0.00";
			band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
		
			//---------
			i++;
            if (!band.Columns.Exists("Ialt_VAT"))
                band.Columns.Add("Ialt_VAT");
			band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ") m.m.";
			band.Columns["Ialt_VAT"].Width = 100;
			band.Columns["Ialt_VAT"].Header.VisiblePosition = i;
			band.Columns["Ialt_VAT"].Hidden = false;
			// The VAT-inclusive total never takes a tab stop, whatever the settings are.
			band.Columns["Ialt_VAT"].TabStop = false;
			band.Columns["Ialt_VAT"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["Ialt_VAT"].Format = "#,##0.00";
			band.Columns["Ialt_VAT"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;

			//---------
			if ( Parameters.sales_settings.line_column_unit )
			{
                i++;
				// The unit and note columns set no sort indicator or activation. They keep the
				// disabled indicator from the hide loop.
				band.Columns["Enhed"].Header.Caption = "Enhed";
				band.Columns["Enhed"].Width = 70;
				band.Columns["Enhed"].Header.VisiblePosition = i;
				band.Columns["Enhed"].Hidden = false;
				band.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
				band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
				band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			}

			//----------
			if ( Parameters.sales_settings.line_column_note )
			{ 
				i++;
				band.Columns["note"].Header.Caption = "Intern note";
				band.Columns["note"].Width = 150;
				band.Columns["note"].Header.VisiblePosition = i;
				band.Columns["note"].Hidden = false;
				band.Columns["note"].TabStop = sales_settings.line_column_note_tab;
				band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
				band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			}

			//denne linje skulle gerne tilføjes udfra feltet => altid sidste felt !
			i++;
			if (!band.Columns.Exists("NotatText"))
				band.Columns.Add("NotatText");
			// The note indicator column is unbound and typed as string. Disabled activation means
			// its cells can be neither activated nor edited.
			band.Columns["NotatText"].Style = ColumnStyle.Default;
			band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
			band.Columns["NotatText"].DataType = typeof(System.String);
			band.Columns["NotatText"].Hidden = false;
			band.Columns["NotatText"].Header.VisiblePosition = i;
			band.Columns["NotatText"].Header.Caption = "Notat";
			band.Columns["NotatText"].Width = 50;
			band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
			band.Columns["NotatText"].CellActivation = Activation.Disabled;
			band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;

            // The button columns were added after the hide loop, so their sort indicators are
            // disabled here instead.
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            //Skjulte felter
			i++;
			// The line number column stays hidden but is sorted ascending. This keeps the rows
			// ordered by line number even though the number is not shown.
			band.Columns["LinieNr"].Header.Caption = "LinieNr";
			band.Columns["LinieNr"].Width = 120;
			band.Columns["LinieNr"].Header.VisiblePosition = i;
			band.Columns["LinieNr"].Hidden = true;
			band.Columns["LinieNr"].TabStop = false;
			band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            //akivering af linje i grid samt override settings til antal digits for alle decimalfelter, visning af kolonner, rowselector osv.
            layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;


            // The shared helper applies the grid-wide overrides last. These include stretching the
            // last column to fill the grid width, and making a click enter edit mode with the cell
            // text selected.
            Functions.ultragrid.set_grid_override_settings(this.gridLines, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
		    
		}
        #endregion keyboard handler
    }
}
