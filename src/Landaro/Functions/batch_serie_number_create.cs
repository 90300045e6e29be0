/*
 * A modal dialog collects batch or serial numbers for one purchase or sale line. Each entry is
 * saved as a row in a caller-supplied DataTable, and that row is passed to
 * DbFunctionsAll.DoInsert. A constructor fixes the number type, the source and the line and head
 * ids. Load binds the table to the grid and, on the sale path, reads the document number and
 * customer number from the head record. Enter, F3 and the save button all lead into buSave_Click,
 * which picks a branch by type, source and sale flag, compares the grid row count with the line
 * quantity, and may close the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;

namespace Landaro.Functions
{
	/// <summary>
	/// Dialog that saves one batch or serial number per entry for one line and lists them in the
	/// grid. After it closes, the caller reads _dt_batch_serie and _return_value_create.
	/// </summary>
	public class batch_serie_number_create : Form
	{
		/// <summary>
		/// Purchase-side overload. The sale-only fields are reset to empty or zero, so every sale
		/// branch in buSave_Click is skipped.
		/// </summary>
		public batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type_parm, decimal _antal_line_parm, int _current_id_parm, int _current_head_id_parm, Landaro.Utilities.inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm)
		{
			// InitializeComponent runs first so the controls exist and the Load, Shown and KeyDown
			// handlers are wired. Those handlers read the fields set below, and they only run
			// later.
			InitializeComponent();
			
			_inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type.Batch;
			// The parameter replaces the Batch default. A type other than Batch or Serie matches
			// no branch in Load, buSave_Click or InitializeLayout, so Save then does nothing and
			// no number column is shown.
			_inven_batch_or_seriel_no_type = _inven_batch_or_seriel_no_type_parm;
			_antal_line = _antal_line_parm;
			_inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from.Blank;
			// Only FinanceInvenPurch leads to saved rows. Blank is handled for Batch only, and any
			// other source makes Save do nothing.
			_inven_batch_or_seriel_no_from = _inven_batch_or_seriel_no_from_parm;
			// On the purchase path this id is written to purch_line_id. On the sale path it is
			// written to sales_id.
			_current_id =_current_id_parm;
			// On the purchase path this id goes into purch_table_id. On the sale path it goes into
			// purch_id and also selects the head record that Load reads.
			_current_head_id =_current_head_id_parm;
			
			_create_from_sale = false;
			_vare_nummer = "";
			_antal_line_int = 0;
			_batch_no_sales_created = "";
		}
		
		/// <summary>
		/// Sale-side overload. _antal_line_int is the whole quantity used on sale lines, and
		/// _batch_no_parm is stored on every serial row saved from a sale.
		/// </summary>
		public batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type_parm, decimal _antal_line_parm, int _current_id_parm, int _current_head_id_parm, Landaro.Utilities.inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm, Boolean _create_from_sale_parm, string _vare_nummer_parm, int _antal_line_int_parm, string _batch_no_parm)
		{
			// This overload does not chain to the purchase one, so it calls InitializeComponent
			// and sets every field itself.
			InitializeComponent();
			
			_inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type.Batch;
			_inven_batch_or_seriel_no_type = _inven_batch_or_seriel_no_type_parm;
			_antal_line = _antal_line_parm;
			_inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from.Blank;
			_inven_batch_or_seriel_no_from = _inven_batch_or_seriel_no_from_parm;
			_current_id = _current_id_parm;
			_current_head_id = _current_head_id_parm;
			
			// Passing false here makes the dialog behave as on the purchase path. The item number,
			// whole quantity and batch number are then stored but never read, since only the sale
			// branches use them.
			_create_from_sale = _create_from_sale_parm;
			_vare_nummer = _vare_nummer_parm;
			_antal_line_int = _antal_line_int_parm;
			// Only the serial sale branch reads this value. The batch sale branch takes its batch
			// number from the text box instead.
			_batch_no_sales_created = _batch_no_parm;
		}
		
		/// <summary>
		/// Field initializers run before either constructor body, which then overwrites these
		/// defaults.
		/// </summary>
		Landaro.Utilities.inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type.Batch;
		Landaro.Utilities.inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from.Blank;
		
		/// <summary>
		/// Decimal quantity of the line. It is the limit on both purchase paths and is shown in the
		/// serial messages.
		/// </summary>
		decimal _antal_line = 0.00M;
		/// <summary>
		/// -1 marks an id no constructor has set yet. Both constructors assign both ids.
		/// </summary>
		int _current_id = -1;
		int _current_head_id = -1;
		Boolean _create_from_sale = false;
		string _vare_nummer = "";
		int _antal_line_int = 0;
		/// <summary>
		/// Filled only by Load on the sale path. A value of 0 blocks every sale save.
		/// </summary>
		int _bilagsnr = 0;
		/// <summary>
		/// Read from FakKundeNr in Load. It is written to both creditor_no and debitor_no on sale
		/// rows.
		/// </summary>
		string _deb_no = "";
		string _batch_no_sales_created = "";
		
		/// <summary>
		/// Bound to the grid in Load, so the grid row count always equals the rows saved in this
		/// session, and that count drives the quantity limit. The caller must give it every column
		/// that the save branches and InitializeLayout index. A missing column throws on the first
		/// save.
		/// </summary>
		public DataTable _dt_batch_serie = new DataTable();
		/// <summary>
		/// Set only by the sale branches, from the last DoInsert call. It stays 0 on the purchase
		/// path.
		/// </summary>
		public int _return_value_create = 0;

		private void batch_serie_number_create_Load(object sender, EventArgs e)
		{
			// Lets the form's KeyDown see F3, F6, F7 and Return before the focused control handles
			// them.
			this.KeyPreview = true;
			
			if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Batch)
			{
				// Batch numbers are capped at 50 characters and serial numbers at 100. The
				// designer label always reads 100.
				tb_batch_serie_no.MaxLength = 50;
			}
			else if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Serie)
			{
				tb_batch_serie_no.MaxLength = 100;
			}

			// Binding here, before any save, makes each row added later show up in the grid at
			// once.
			grid_batch_serie_no.DataSource = _dt_batch_serie;

			// Only a FinanceInvenPurch sale reads the database here. Purchase and Blank sources
			// skip the lookup and leave _bilagsnr at 0.
			if (_inven_batch_or_seriel_no_from == inven_batch_or_seriel_no_from.FinanceInvenPurch)
			{
				if (_create_from_sale)
				{
					// The using block disposes the connection object once the lookup ends, even
					// when reading row 0 throws.
					using (db_conn conn = new db_conn())
					{
						// This empty table is replaced at once by the table the lookup returns.
						DataTable dt = new DataTable();
						// Row 0 is read without a check, so the head id must match at least one
						// row or Load throws.
						dt = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_current_head_id, conn.da);

						// The reset matters when BilagsNr is DBNull, because TryParse is then
						// skipped and would not set the value.
						_bilagsnr = 0;
						// A null or unparsable BilagsNr leaves _bilagsnr at 0, and the sale
						// branches then save nothing because they require it to be above 0.
						if (dt.Rows[0]["BilagsNr"] != System.DBNull.Value) int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out _bilagsnr);

						_deb_no = "";
						// DBNull converts to an empty string through ToString, so a null customer
						// number is stored as "".
						_deb_no = dt.Rows[0]["FakKundeNr"].ToString();
					}
				}
			}
		}

		private void batch_serie_number_create_Shown(object sender, EventArgs e)
		{
			// Focus is set in Shown because the text box cannot take focus while Load runs.
			tb_batch_serie_no.Focus();
		}

		/// <summary>
		/// Each path adds at most one row per call. Purchase and sale rows use different column
		/// sets.
		/// </summary>
		private void buSave_Click(object sender, EventArgs e)
		{
			// The type picks the outer branch. Inside it, the source and the sale flag pick how a
			// row is built and which limit applies.
			if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Batch)
			{
				if (_inven_batch_or_seriel_no_from == inven_batch_or_seriel_no_from.FinanceInvenPurch)
				{
					// Purchase batch rows fill only four columns. The rest keep whatever defaults
					// the caller's table defines.
					if (!_create_from_sale)
					{
						// The int row count is compared with a decimal quantity. For a quantity of
						// 2.5, counts 0, 1 and 2 pass, so 3 rows can be saved. The equality test
						// below is then never true, so no close prompt appears.
						if (grid_batch_serie_no.Rows.Count < _antal_line)
						{
							DataRow dr;

							dr = _dt_batch_serie.NewRow();

							dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
							dr["purch_line_id"] = _current_id;
							dr["batch_no"] = tb_batch_serie_no.Text;
							dr["purch_table_id"] = _current_head_id;
							_dt_batch_serie.Rows.Add(dr);
							// The row is committed locally before the insert. DoInsert gets the
							// index of the row just added, Count - 1, so nothing may be added in
							// between.
							_dt_batch_serie.AcceptChanges();
							// The insert result is not kept on this path. The grid already counts
							// the new row, because it is bound to the table.
							DbFunctionsAll.DoInsert(_dt_batch_serie, _dt_batch_serie.Rows.Count - 1, 1, true);
							tb_batch_serie_no.Text = "";

							// The prompt only appears on the save that reaches the quantity
							// exactly. Answering No keeps the dialog open, and the next save goes
							// to the else branch.
							if (grid_batch_serie_no.Rows.Count == _antal_line)
							{
								if (MessageBoxLandaroUtil.Show("Information!", "Batchnummer er angivet, vil du lukke dette skærmbillede?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									// Setting DialogResult before Close makes ShowDialog return
									// OK, after which the caller reads _dt_batch_serie.
									DialogResult = DialogResult.OK;
									Close();
								}
							}
							// When the answer is No, focus returns to the cleared box so the next
							// number can be typed.
							tb_batch_serie_no.Focus();
						}
						else
						{
							// Reached once the limit is already met. The typed text is discarded,
							// not saved.
							if (MessageBoxLandaroUtil.Show("Information!", "Batchnummer er angivet, det er kun tilladt at angive et batchnummer\nVil du lukke dette skærmbillede?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								DialogResult = DialogResult.OK;
								Close();
							}
					
							// The box is cleared whether the answer is Yes or No.
							tb_batch_serie_no.Text = "";
							tb_batch_serie_no.Focus();
						}
					}
					else if (_create_from_sale)
					{
						// From a sale, one batch row carries the whole line quantity, and the
						// dialog closes right after, whatever the grid count is.
						if (_bilagsnr > 0)
						{
							Landaro.Utilities.batch_seriel_line_module_type _line_module_type = new batch_seriel_line_module_type();
							// The Sales module and Batch line type mark this row as a sale batch
							// row. The serial sale branch stores Serie instead.
							_line_module_type = Landaro.Utilities.batch_seriel_line_module_type.Sales;

							Landaro.Utilities.batch_seriel_line_type _line_type = new batch_seriel_line_type();
							_line_type = Landaro.Utilities.batch_seriel_line_type.Batch;

							DataRow dr;
							dr = _dt_batch_serie.NewRow();

							// Sale
							dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
							// The enums are stored as short values in the row.
							dr["line_module"] = (short)_line_module_type;
							dr["line_type"] = (short)_line_type;
							// The item number comes from the sale overload and is empty on the
							// purchase overload.
							dr["item_no"] = _vare_nummer;
							dr["batch_no"] = tb_batch_serie_no.Text;
							// A batch sale row carries no serial number. Its serial column is set
							// to an empty string, not to null.
							dr["serie_number"] = "";
							// The sale document number fills both purch_no and invoice_no.
							dr["purch_no"] = _bilagsnr;
							dr["purch_id"] = _current_head_id;
							// DateTime.Today gives the local date at midnight. It is used for both
							// the purchase and the invoice date.
							dr["purch_date"] = System.DateTime.Today;
							dr["creditor_no"] = _deb_no;
							// The same whole quantity is written as both purchase and sales
							// quantity.
							dr["purch_quantity"] = (decimal)_antal_line_int;
							// The rest quantity is 0 because the whole quantity is recorded as
							// sold in this one row.
							dr["rest_quantity"] = 0.00M;
							dr["invoice_no"] = _bilagsnr;
							// invoice_id is set to database null rather than to a number.
							dr["invoice_id"] = System.DBNull.Value;
							dr["invoice_date"] = System.DateTime.Today;
							dr["debitor_no"] = _deb_no;
							dr["sales_id"] = _current_id;
							dr["sales_quantity"] = (decimal)_antal_line_int;

							_dt_batch_serie.Rows.Add(dr);
							_dt_batch_serie.AcceptChanges();
							// Only this row's insert result is kept, and the caller can read it
							// after the dialog closes.
							_return_value_create = DbFunctionsAll.DoInsert(_dt_batch_serie, _dt_batch_serie.Rows.Count - 1, 1, true);

							// The dialog closes without a prompt after this single row.
							DialogResult = DialogResult.OK;
							Close();
						}
					}
				}
				else if (_inven_batch_or_seriel_no_from == inven_batch_or_seriel_no_from.Blank)
				{
					// A Blank source saves nothing. Save only closes the dialog when a grid row is
					// active.
					if (grid_batch_serie_no.ActiveRow != null)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
			else if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Serie)
			{
				// Unlike the Batch branch, Serie has no Blank case, so any source other than
				// FinanceInvenPurch makes Save do nothing.
				if (_inven_batch_or_seriel_no_from == inven_batch_or_seriel_no_from.FinanceInvenPurch)
				{
					if (!_create_from_sale)
					{
						// Same decimal limit as the batch purchase path. For example, a quantity
						// of 3 allows exactly 3 serial rows.
						if (grid_batch_serie_no.Rows.Count < _antal_line)
						{
							DataRow dr;

							dr = _dt_batch_serie.NewRow();

							dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
							dr["purch_line_id"] = _current_id;
							// Purchase serial rows use the serie_no column, while sale serial rows
							// use serie_number.
							dr["serie_no"] = tb_batch_serie_no.Text;
							dr["purch_table_id"] = _current_head_id;
							_dt_batch_serie.Rows.Add(dr);
							_dt_batch_serie.AcceptChanges();
							DbFunctionsAll.DoInsert(_dt_batch_serie, _dt_batch_serie.Rows.Count - 1, 1, true);
							tb_batch_serie_no.Text = "";

							if (grid_batch_serie_no.Rows.Count == _antal_line)
							{
								// Decimal ToString keeps the scale, so a quantity passed as 3.00M
								// prints as 3.00, with the culture's decimal separator.
								if (MessageBoxLandaroUtil.Show("Information!", "Antal serienummere som skal angives, er angivet, det er kun tilladt at angive " + _antal_line.ToString() + " på denne købslinje\nVil du lukke dette skærmbillede?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									DialogResult = DialogResult.OK;
									Close();
								}
							}
							tb_batch_serie_no.Focus();
						}
						else
						{
							// The prompt reads the same as on the save that reached the limit, but
							// here the typed number is not saved.
							if (MessageBoxLandaroUtil.Show("Information!", "Antal serienummere som skal angives, er angivet, det er kun tilladt at angive " + _antal_line.ToString() + " på denne købslinje\nVil du lukke dette skærmbillede?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								DialogResult = DialogResult.OK;
								Close();
							}
					
							tb_batch_serie_no.Text = "";
							tb_batch_serie_no.Focus();
						}
					}
					else if (_create_from_sale)
					{
						// Sale serials are limited by the integer quantity _antal_line_int, not by
						// _antal_line.
						if (grid_batch_serie_no.Rows.Count < _antal_line_int)
						{
							// When _bilagsnr is 0, nothing happens: no row, no message, and the
							// typed text stays in the box.
							if (_bilagsnr > 0)
							{
								Landaro.Utilities.batch_seriel_line_module_type _line_module_type = new batch_seriel_line_module_type();
								_line_module_type = Landaro.Utilities.batch_seriel_line_module_type.Sales;

								Landaro.Utilities.batch_seriel_line_type _line_type = new batch_seriel_line_type();
								_line_type = Landaro.Utilities.batch_seriel_line_type.Serie;

								DataRow dr;
								dr = _dt_batch_serie.NewRow();

								// Sale
								dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
								dr["line_module"] = (short)_line_module_type;
								dr["line_type"] = (short)_line_type;
								dr["item_no"] = _vare_nummer;
								// Every serial row saved from a sale carries the batch number
								// passed to the constructor.
								dr["batch_no"] = _batch_no_sales_created;
								// The typed serial goes into serie_number, which InitializeLayout
								// shows when the dialog was opened from a sale.
								dr["serie_number"] = tb_batch_serie_no.Text;
								dr["purch_no"] = _bilagsnr;
								dr["purch_id"] = _current_head_id;
								dr["purch_date"] = System.DateTime.Today;
								dr["creditor_no"] = _deb_no;
								// Each serial row stands for one unit, so a sale line of quantity
								// 4 needs 4 saves.
								dr["purch_quantity"] = 1.00M;
								dr["rest_quantity"] = 0.00M;
								dr["invoice_no"] = _bilagsnr;
								dr["invoice_id"] = System.DBNull.Value;
								dr["invoice_date"] = System.DateTime.Today;
								dr["debitor_no"] = _deb_no;
								dr["sales_id"] = _current_id;
								dr["sales_quantity"] = 1.00M;

								_dt_batch_serie.Rows.Add(dr);
								_dt_batch_serie.AcceptChanges();
								_return_value_create = DbFunctionsAll.DoInsert(_dt_batch_serie, _dt_batch_serie.Rows.Count - 1, 1, true);

								tb_batch_serie_no.Text = "";

								// Unlike the purchase path, reaching the count closes the dialog
								// without asking.
								if (grid_batch_serie_no.Rows.Count == _antal_line_int)
								{
									// For example, with a whole quantity of 2, the second
									// successful save closes the dialog.
									DialogResult = DialogResult.OK;
									Close();
								}
								// Focus returns to the cleared box when the dialog stays open.
								tb_batch_serie_no.Focus();
							}
						}
						else
						{
							// Shown when the count is already reached. The typed text is
							// discarded.
							if (MessageBoxLandaroUtil.Show("Information!", "Antal serienummere som skal angives, er angivet, det er kun tilladt at angive " + _antal_line_int.ToString() + " på denne linje\nVil du lukke dette skærmbillede?",

							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								DialogResult = DialogResult.OK;
								Close();
							}
							tb_batch_serie_no.Text = "";
							tb_batch_serie_no.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// The form's KeyDown skips Return while this box has focus, so Enter in the box is handled
		/// only here.
		/// </summary>
		private void tb_batch_serie_no_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter saves only when the text box is not empty. An empty entry shows an error
			// instead of saving.
			if (e.KeyChar == '\r')
			{
				if (tb_batch_serie_no.Text != "")
				{
					buSave.PerformClick();
				}
				else if (tb_batch_serie_no.Text == "")
				{
					// A type that is neither Batch nor Serie shows no message, but focus still
					// returns to the box.
					if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Batch)
					{
						MessageBoxLandaroUtil.Show("Fejl", "Batchnummer skal angives!",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Serie)
					{
						MessageBoxLandaroUtil.Show("Fejl", "Serienummer skal angives!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					tb_batch_serie_no.Focus();
				}
			}
		}

		/// <summary>
		/// Column names are indexed directly, so the bound table must hold batch_no, serie_no or
		/// serie_number, matching the type and sale flag.
		/// </summary>
		private void grid_batch_serie_no_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Only one data column is ever shown, so pos only reaches 1.
			int pos = 0;

			grid_batch_serie_no.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			grid_batch_serie_no.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			// FormattedText makes the grid render cell values as formatted text.
			grid_batch_serie_no.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

			UltraGridBand band = e.Layout.Bands[0];

			// Every column is hidden first, so only the one number column shown below is visible,
			// whatever else the table holds.
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				GridFilter.@default = band.Columns[i];
			}

			// With a type other than Batch or Serie, every column stays hidden.
			if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Batch)
			{
				pos = pos + 1;
				// batch_no is shown for both purchase and sale, because both batch branches write
				// the number there.
				band.Columns["batch_no"].Header.Caption = "Batch Nr.";
				band.Columns["batch_no"].Width = 125;
				band.Columns["batch_no"].Header.VisiblePosition = pos;
				band.Columns["batch_no"].Hidden = false;
				band.Columns["batch_no"].CellAppearance.TextHAlign = HAlign.Left;
			}
			else if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Serie)
			{
				// Purchase rows keep the serial in serie_no, and sale rows keep it in
				// serie_number, so the visible column follows the source.
				if (!_create_from_sale)
				{
					pos = pos + 1;
					band.Columns["serie_no"].Header.Caption = "Serie Nr.";
					band.Columns["serie_no"].Width = 125;
					band.Columns["serie_no"].Header.VisiblePosition = pos;
					band.Columns["serie_no"].Hidden = false;
					band.Columns["serie_no"].CellAppearance.TextHAlign = HAlign.Left;
				}
				else if (_create_from_sale)
				{
					pos = pos + 1;
					band.Columns["serie_number"].Header.Caption = "Serie Nr.";
					band.Columns["serie_number"].Width = 125;
					band.Columns["serie_number"].Header.VisiblePosition = pos;
					band.Columns["serie_number"].Hidden = false;
					band.Columns["serie_number"].CellAppearance.TextHAlign = HAlign.Left;
				}
			}

			// These override the designer's EditAndSelectText, so clicking selects a whole row
			// instead of editing a cell.
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect; 
			
			// This call runs last, so any setting it shares with the lines above takes its value.
			ultragrid.set_grid_override_settings(grid_batch_serie_no, true, true, true, false);
		}

		private void batch_serie_number_create_KeyDown(object sender, KeyEventArgs e)
		{
			// F3 with focus outside the text box does nothing.
			if (e.KeyCode == Keys.F3)
			{
				// F3 saves only while the text box has focus, with the same empty-text check as
				// Enter.
				if (tb_batch_serie_no.Focused)
				{
					if (tb_batch_serie_no.Text != "")
					{
						buSave.PerformClick();
					}
					else if (tb_batch_serie_no.Text == "")
					{
						if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Batch)
						{
							MessageBoxLandaroUtil.Show("Fejl", "Batchnummer skal angives!",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else if (_inven_batch_or_seriel_no_type == inven_batch_or_seriel_no_type.Serie)
						{
							MessageBoxLandaroUtil.Show("Fejl", "Serienummer skal angives!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						tb_batch_serie_no.Focus();
					}
				}
			}
			else if (e.KeyCode == Keys.F6 || (e.KeyCode == Keys.Return && !tb_batch_serie_no.Focused))
			{
				// Return reaches this branch only outside the text box. buOk carries DialogResult
				// OK from the designer, so clicking it ends the dialog with OK, and any typed but
				// unsaved number is dropped.
				buOk.PerformClick();
			}
			else if (e.KeyCode == Keys.F7)
			{
				// buCancel is also the form's CancelButton, so Escape cancels the dialog as F7
				// does.
				buCancel.PerformClick();
			}
		}

		private Infragistics.Win.Misc.UltraPanel batch_serie_number_create_Fill_Panel;
		private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Left;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Right;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Top;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraPanel PanelBund;
		private Infragistics.Win.Misc.UltraPanel PanelTop;
		/// <summary>
		/// The text box, both labels and the grid are public, so code outside the form can reach
		/// them.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_serie_no;
		private Infragistics.Win.Misc.UltraButton buCancel;
		private Infragistics.Win.Misc.UltraButton buOk;
		private Infragistics.Win.Misc.UltraButton buSave;
		public System.Windows.Forms.Label l_angiv_batch_or_serie;
		public System.Windows.Forms.Label l_angiv_batch_or_serie_max_info;
		public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no;

		/// <summary>
		/// Holds the form manager created in InitializeComponent. Dispose releases it together with
		/// the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose, not when the call comes from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the Load, Shown, KeyDown, KeyPress, save Click and grid InitializeLayout handlers.
		/// It sets buOk to OK and buCancel to Cancel, and gives the text box MaxLength 100, which
		/// Load lowers to 50 for batches.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batch_serie_number_create));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.batch_serie_number_create_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.grid_batch_serie_no = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
			this.buCancel = new Infragistics.Win.Misc.UltraButton();
			this.buOk = new Infragistics.Win.Misc.UltraButton();
			this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
			this.l_angiv_batch_or_serie_max_info = new System.Windows.Forms.Label();
			this.buSave = new Infragistics.Win.Misc.UltraButton();
			this.tb_batch_serie_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.l_angiv_batch_or_serie = new System.Windows.Forms.Label();
			this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
			this._NorroNixShow_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._NorroNixShow_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._NorroNixShow_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this.batch_serie_number_create_Fill_Panel.ClientArea.SuspendLayout();
			this.batch_serie_number_create_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no)).BeginInit();
			this.PanelBund.ClientArea.SuspendLayout();
			this.PanelBund.SuspendLayout();
			this.PanelTop.ClientArea.SuspendLayout();
			this.PanelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// batch_serie_number_create_Fill_Panel
			// 
			this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no);
			this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
			this.batch_serie_number_create_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
			this.batch_serie_number_create_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.batch_serie_number_create_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.batch_serie_number_create_Fill_Panel.Location = new System.Drawing.Point(8, 32);
			this.batch_serie_number_create_Fill_Panel.Name = "batch_serie_number_create_Fill_Panel";
			this.batch_serie_number_create_Fill_Panel.Size = new System.Drawing.Size(565, 550);
			this.batch_serie_number_create_Fill_Panel.TabIndex = 8;
			// 
			// grid_batch_serie_no
			// 
			this.grid_batch_serie_no.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_batch_serie_no.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_batch_serie_no.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
			this.grid_batch_serie_no.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
			this.grid_batch_serie_no.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_batch_serie_no.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_batch_serie_no.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_batch_serie_no.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_batch_serie_no.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grid_batch_serie_no.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.grid_batch_serie_no.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grid_batch_serie_no.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_batch_serie_no.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_batch_serie_no.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_batch_serie_no.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_batch_serie_no.DisplayLayout.Override.CellPadding = 0;
			this.grid_batch_serie_no.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_batch_serie_no.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_batch_serie_no.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_batch_serie_no.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			appearance1.TextHAlignAsString = "Left";
			this.grid_batch_serie_no.DisplayLayout.Override.HeaderAppearance = appearance1;
			this.grid_batch_serie_no.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.grid_batch_serie_no.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_batch_serie_no.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_batch_serie_no.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_batch_serie_no.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_batch_serie_no.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_batch_serie_no.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_batch_serie_no.DisplayLayout.UseFixedHeaders = true;
			this.grid_batch_serie_no.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_batch_serie_no.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_batch_serie_no.Location = new System.Drawing.Point(0, 106);
			this.grid_batch_serie_no.Name = "grid_batch_serie_no";
			this.grid_batch_serie_no.Size = new System.Drawing.Size(565, 355);
			this.grid_batch_serie_no.TabIndex = 594;
			this.grid_batch_serie_no.Text = "ultraGrid1";
			this.grid_batch_serie_no.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_InitializeLayout);
			// 
			// PanelBund
			// 
			this.PanelBund.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.PanelBund.ClientArea.Controls.Add(this.buCancel);
			this.PanelBund.ClientArea.Controls.Add(this.buOk);
			this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelBund.Location = new System.Drawing.Point(0, 461);
			this.PanelBund.Name = "PanelBund";
			this.PanelBund.Size = new System.Drawing.Size(565, 89);
			this.PanelBund.TabIndex = 592;
			// 
			// buCancel
			// 
			this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance2.Image = resources.GetObject("appearance2.Image");
			this.buCancel.Appearance = appearance2;
			this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(285, 21);
			this.buCancel.Name = "buCancel";
			this.buCancel.Padding = new System.Drawing.Size(3, 0);
			this.buCancel.ShowOutline = false;
			this.buCancel.Size = new System.Drawing.Size(120, 40);
			this.buCancel.TabIndex = 639;
			this.buCancel.Text = "Fortryd (F7)";
			this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// buOk
			// 
			this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance3.Image = resources.GetObject("appearance3.Image");
			this.buOk.Appearance = appearance3;
			this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buOk.Location = new System.Drawing.Point(149, 21);
			this.buOk.Name = "buOk";
			this.buOk.Padding = new System.Drawing.Size(3, 0);
			this.buOk.ShowOutline = false;
			this.buOk.Size = new System.Drawing.Size(120, 40);
			this.buOk.TabIndex = 638;
			this.buOk.Text = "Godkend (F6)";
			this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// PanelTop
			// 
			this.PanelTop.ClientArea.Controls.Add(this.l_angiv_batch_or_serie_max_info);
			this.PanelTop.ClientArea.Controls.Add(this.buSave);
			this.PanelTop.ClientArea.Controls.Add(this.tb_batch_serie_no);
			this.PanelTop.ClientArea.Controls.Add(this.l_angiv_batch_or_serie);
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTop.Location = new System.Drawing.Point(0, 0);
			this.PanelTop.Name = "PanelTop";
			this.PanelTop.Size = new System.Drawing.Size(565, 106);
			this.PanelTop.TabIndex = 593;
			// 
			// l_angiv_batch_or_serie_max_info
			// 
			this.l_angiv_batch_or_serie_max_info.AutoSize = true;
			this.l_angiv_batch_or_serie_max_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_angiv_batch_or_serie_max_info.Location = new System.Drawing.Point(102, 71);
			this.l_angiv_batch_or_serie_max_info.Name = "l_angiv_batch_or_serie_max_info";
			this.l_angiv_batch_or_serie_max_info.Size = new System.Drawing.Size(144, 17);
			this.l_angiv_batch_or_serie_max_info.TabIndex = 663;
			this.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn)";
			// 
			// buSave
			// 
			appearance4.Image = resources.GetObject("appearance4.Image");
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			this.buSave.Appearance = appearance4;
			this.buSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buSave.Location = new System.Drawing.Point(415, 41);
			this.buSave.Name = "buSave";
			this.buSave.Padding = new System.Drawing.Size(3, 0);
			this.buSave.ShowOutline = false;
			this.buSave.Size = new System.Drawing.Size(30, 27);
			this.buSave.TabIndex = 662;
			this.buSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buSave.Click += new System.EventHandler(this.buSave_Click);
			// 
			// tb_batch_serie_no
			// 
			appearance5.TextHAlignAsString = "Center";
			this.tb_batch_serie_no.Appearance = appearance5;
			this.tb_batch_serie_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb_batch_serie_no.Location = new System.Drawing.Point(105, 40);
			this.tb_batch_serie_no.MaxLength = 100;
			this.tb_batch_serie_no.Name = "tb_batch_serie_no";
			this.tb_batch_serie_no.Size = new System.Drawing.Size(304, 28);
			this.tb_batch_serie_no.TabIndex = 55;
			this.tb_batch_serie_no.TabStop = false;
			this.tb_batch_serie_no.UseAppStyling = false;
			this.tb_batch_serie_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_batch_serie_no_KeyPress);
			// 
			// l_angiv_batch_or_serie
			// 
			this.l_angiv_batch_or_serie.AutoSize = true;
			this.l_angiv_batch_or_serie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_angiv_batch_or_serie.Location = new System.Drawing.Point(102, 20);
			this.l_angiv_batch_or_serie.Name = "l_angiv_batch_or_serie";
			this.l_angiv_batch_or_serie.Size = new System.Drawing.Size(265, 17);
			this.l_angiv_batch_or_serie.TabIndex = 57;
			this.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
			// 
			// ultraFormManager1
			// 
			this.ultraFormManager1.Form = this;
			// 
			// _NorroNixShow_UltraFormManager_Dock_Area_Top
			// 
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Top";
			this._NorroNixShow_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(581, 32);
			// 
			// _NorroNixShow_UltraFormManager_Dock_Area_Bottom
			// 
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 582);
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Bottom";
			this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(581, 8);
			// 
			// _NorroNixShow_UltraFormManager_Dock_Area_Left
			// 
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Left";
			this._NorroNixShow_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 550);
			// 
			// _NorroNixShow_UltraFormManager_Dock_Area_Right
			// 
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(573, 32);
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Right";
			this._NorroNixShow_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 550);
			// 
			// batch_serie_number_create
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(581, 590);
			this.Controls.Add(this.batch_serie_number_create_Fill_Panel);
			this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Left);
			this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Right);
			this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Top);
			this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "batch_serie_number_create";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "batch_serie_number_create";
			this.Load += new System.EventHandler(this.batch_serie_number_create_Load);
			this.Shown += new System.EventHandler(this.batch_serie_number_create_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.batch_serie_number_create_KeyDown);
			this.batch_serie_number_create_Fill_Panel.ClientArea.ResumeLayout(false);
			this.batch_serie_number_create_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no)).EndInit();
			this.PanelBund.ClientArea.ResumeLayout(false);
			this.PanelBund.ResumeLayout(false);
			this.PanelTop.ClientArea.ResumeLayout(false);
			this.PanelTop.ClientArea.PerformLayout();
			this.PanelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
