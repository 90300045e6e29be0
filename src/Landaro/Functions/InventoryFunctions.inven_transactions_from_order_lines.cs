/*
 * Turns one invoice or order line, held in a DataRow, into a single stock transaction row and
 * keeps the item's stock balance in step with it. The line's old values are read from the row's
 * Original version and its new values from the Current version, using columns chosen by the module
 * code (0, 1 or 2). The existing transaction is then looked up by the identification id, which the
 * caller passes by reference. With no existing row a transaction is inserted and a fresh id is
 * handed back. With one existing row it is rewritten, or deleted and the id cleared. After any of
 * these writes the balance is recalculated for the new item and, when the item number changed, for
 * the old one too.
 */
using System;
using System.Data;
using Landaro.Utilities;
using System.Data.SqlClient;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// The work-order form of the call: the batch, the order status and the two flags go with
        /// it; the stock transaction is made as for any order line.
        /// </summary>
        public static bool inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, object _batch, int _wo_head_status, decimal _bundrabatPct, ref Int64 _identification_id, string _account, string _account_name, int _from_module, Int32 _tax_code, SqlDataAdapter da, SqlConnection cn, bool _update_inventory, bool _recount)
        {
            return inven_transactions_from_order_lines(company, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _tax_code, da, cn);
        }

        /// <summary>
        /// Reads the line's values, then writes the transaction and recalculates the balance
        /// through the database helpers. It returns true whenever the lookup finds zero or one row,
        /// whether or not anything was written. On return, _identification_id holds the new id
        /// after an insert, 0 after a delete or a skipped insert, and is unchanged after an update.
        /// </summary>
        public static bool inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, decimal _bundrabatPct, ref Int64 _identification_id, string _account, string _account_name, int _from_module, Int32 _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            // Stays false only when the lookup by identification id returns more than one row;
            // then nothing is written and no balance is recalculated.
            bool _ret_val = false;

            // This empty table is replaced by the lookup result in the EXECUTE region. Only the
            // schema and rows of that result are used afterwards.
            DataTable _dt_inven_transactions_2 = new DataTable();

            int _line_type = 0;
            // Ends up as the location_id of the transaction. A missing, unparsable or non-positive
            // Lokation value is replaced by the configured default location.
            int i_lokation = 0;
            // new decimal(0, 0, 0, false, 2) is zero carried with a scale of two, that is 0.00.
            // Each old/new pair holds the Original and the Current value of the same column.
            decimal _old_tmp_antal = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_antal = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_kostpris = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_kostpris = new decimal(0, 0, 0, false, 2);

            decimal _old_tmp_pris = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_pris = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_prisrv = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_prisrv = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_ialt = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_ialt = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_ialtrv = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_moms = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_moms = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_momsrv = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_momsrv = new decimal(0, 0, 0, false, 2);
            decimal _old_tmp_rabat = new decimal(0, 0, 0, false, 2);
            decimal _new_tmp_rabat = new decimal(0, 0, 0, false, 2);
            // Only the new item number is written. The old one is kept so the balance of the
            // previous item can also be recalculated when the line was moved to another item.
            string _old_vare_nr = "";
            string _new_vare_nr = "";
            // The new voucher number is written to annex_no and appended to the posting text as "
            // (B:n)".
            Int32 _old_bilagsnr = 0;
            Int32 _new_bilagsnr = 0;
            Int32 _old_Lagerkode_num = 0;
            Int32 _new_Lagerkode_num = 0;
            // Only the new stock code decides whether a transaction is written: it must be Salg or
            // Indkøb.
            Lagerkoder _old_Lagerkode_typ = Lagerkoder.Ingen;
            Lagerkoder _new_Lagerkode_typ = Lagerkoder.Ingen;

            // Each module value reads a different set of columns. For any value other than 0, 1 or
            // 2 none of these branches runs, so _new_vare_nr stays "". An existing transaction is
            // then deleted, or no insert is made.
            if (_from_module == 0)
            {
                #region SALGSFAKTURA
                // A newly added row has no Original version, and reading DataRowVersion.Original
                // on it would throw. So the old values are simply reset to zero and empty, and
                // only Current values are read.
                if (_is_sales_line_row_added)
                {
                    _old_bilagsnr = 0;
                    _old_vare_nr = "";
                    _line_type = 0;
                    i_lokation = 0;
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2);

                    _old_tmp_pris = new decimal(0, 0, 0, false, 2);
                    _old_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2);
                    _old_tmp_momsrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2);
                    _old_Lagerkode_num = 0;
                    _old_Lagerkode_typ = Lagerkoder.Ingen;

                    // Every field follows the same pattern: preset, then TryParse on the ToString
                    // of the cell. On failure TryParse sets the out value to 0, so the preset is
                    // overwritten anyway. A DBNull cell renders as "" and also yields 0.
                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    // The -1 preset never survives a failed parse, because TryParse writes 0. For
                    // example "" gives 0 and "3" gives 3. Both 0 and -1 then fall to the default
                    // location on the next line.
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                    _new_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _new_tmp_prisrv);
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    _new_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _new_tmp_ialtrv);
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _new_tmp_momsrv);
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    // An unparsable Lagerkode gives 0, and the cast below applies whatever integer
                    // was read without checking that it is a defined Lagerkoder value.
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                else if (!_is_sales_line_row_added)
                {
                    // For an existing line both versions are read, Original first and then
                    // Current. A changed item number can then be seen by comparing _old_vare_nr
                    // with _new_vare_nr.
                    _old_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_bilagsnr);
                    _old_vare_nr = ""; _old_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_tmp_antal);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _old_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _old_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_tmp_pris);
                    _old_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _old_tmp_prisrv);
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_tmp_ialt);
                    _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _old_tmp_ialtrv);
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_tmp_moms);
                    _old_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _old_tmp_momsrv);
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_tmp_rabat);
                    _old_Lagerkode_typ = Lagerkoder.Ingen;
                    _old_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _old_Lagerkode_num);
                    _old_Lagerkode_typ = (Lagerkoder)_old_Lagerkode_num;

                    // These Current values are the only ones written to the transaction row.
                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                    _new_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _new_tmp_prisrv);
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    _new_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _new_tmp_ialtrv);
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _new_tmp_momsrv);
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                #endregion
            }
            else if (_from_module == 1)
            {
                #region KREDITFAKTURA
                // The credit branch differs from module 0 in three ways. The cost price is taken
                // from Pris rather than VareKøbsPris. The sales price comes from sales_price, and
                // only for a positive arbj_proj_type. The RV figures are copies of the plain ones
                // rather than separate columns.
                if (_is_sales_line_row_added)
                {
                    _old_bilagsnr = 0;
                    _old_vare_nr = "";
                    _line_type = 0;
                    i_lokation = 0;
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2);

                    _old_tmp_pris = new decimal(0, 0, 0, false, 2);
                    _old_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2);
                    _old_tmp_momsrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2);
                    _old_Lagerkode_num = 0;
                    _old_Lagerkode_typ = Lagerkoder.Ingen;

                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    // Pris is stored in the cost price variable here, so cost_price on the
                    // transaction carries the line price for this module.
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    // The DBNull check runs before parsing, so a null arbj_proj_type leaves 0.
                    // Only values above 0 take a sales price from the row.
                    int _arbj_proj_type = 0; 
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value) Int32.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type);
                    if (_arbj_proj_type > 0)
                    {
                        _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                        // A zero or unparsable sales_price falls back to the cost figure read just
                        // above. For example, an empty sales_price with Pris 12.50 gives a sales
                        // price of 12.50, and the same for the RV price.
                        if (_new_tmp_pris == new decimal(0, 0, 0, false, 2)) _new_tmp_pris = _new_tmp_kostpris;
                        _new_tmp_prisrv = _new_tmp_pris;
                    }
                    else
                    {
                        // When arbj_proj_type is not positive, both sales prices are written as
                        // zero.
                        _new_tmp_pris = new decimal(0, 0, 0, false, 2);
                        _new_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    }
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    // The RV total and RV VAT mirror Ialt and Moms, because no separate RV columns
                    // are read in this module.
                    _new_tmp_ialtrv = _new_tmp_ialt;
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = _new_tmp_moms;
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                else if (!_is_sales_line_row_added)
                {
                    // Same reading as the added case above, but from the Original version, so the
                    // old item number and figures of an edited credit line are kept.
                    _old_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_bilagsnr);
                    _old_vare_nr = ""; _old_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_tmp_antal);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    int _arbj_proj_type = 0;
                    // arbj_proj_type is checked in the Original version here. The old and new
                    // values may differ if the column was edited.
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original] != DBNull.Value) Int32.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original].ToString(), out _arbj_proj_type);
                    if (_arbj_proj_type > 0)
                    {
                        _old_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Original].ToString(), out _old_tmp_pris);
                        if (_old_tmp_pris == new decimal(0, 0, 0, false, 2)) _old_tmp_pris = _old_tmp_kostpris;
                        _old_tmp_prisrv = _old_tmp_pris;
                    }
                    else
                    {
                        _old_tmp_pris = new decimal(0, 0, 0, false, 2);
                        _old_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    }
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_tmp_ialt);
                    _old_tmp_ialtrv = _old_tmp_ialt;
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_tmp_moms);
                    _old_tmp_momsrv = _old_tmp_moms;
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_tmp_rabat);
                    _old_Lagerkode_typ = Lagerkoder.Ingen;
                    _old_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _old_Lagerkode_num);
                    _old_Lagerkode_typ = (Lagerkoder)_old_Lagerkode_num;

                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    // The variable declared for the Original value is reused. It is reset to 0
                    // first so that a null Current value does not inherit the Original one.
                    _arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value) Int32.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type);
                    if (_arbj_proj_type > 0)
                    {
                        _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                        if (_new_tmp_pris == new decimal(0, 0, 0, false, 2)) _new_tmp_pris = _new_tmp_kostpris;
                        _new_tmp_prisrv = _new_tmp_pris;
                    }
                    else
                    {
                        _new_tmp_pris = new decimal(0, 0, 0, false, 2);
                        _new_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    }
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    _new_tmp_ialtrv = _new_tmp_ialt;
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = _new_tmp_moms;
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                #endregion
            }
            else if (_from_module == 2)
            {
                #region ALMINDELIG FAKTURA
                // The plain invoice branch reads like module 0, except that the RV price, total
                // and VAT are parsed from the same Pris, Ialt and Moms columns as the plain
                // figures.
                if (_is_sales_line_row_added)
                {
                    _old_bilagsnr = 0;
                    _old_vare_nr = "";
                    _line_type = 0;
                    i_lokation = 0;
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2);

                    _old_tmp_pris = new decimal(0, 0, 0, false, 2);
                    _old_tmp_prisrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2);
                    _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2);
                    _old_tmp_momsrv = new decimal(0, 0, 0, false, 2);
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2);
                    _old_Lagerkode_num = 0;
                    _old_Lagerkode_typ = Lagerkoder.Ingen;

                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                    // PrisRV is not consulted here; both sales price fields get the value of Pris.
                    _new_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_prisrv);
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    _new_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialtrv);
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_momsrv);
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                else if (!_is_sales_line_row_added)
                {
                    _old_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_bilagsnr);
                    _old_vare_nr = ""; _old_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _old_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_tmp_antal);
                    _old_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _old_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _old_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_tmp_pris);
                    _old_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_tmp_prisrv);
                    _old_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_tmp_ialt);
                    _old_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_tmp_ialtrv);
                    _old_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_tmp_moms);
                    _old_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_tmp_momsrv);
                    _old_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_tmp_rabat);
                    _old_Lagerkode_typ = Lagerkoder.Ingen;
                    _old_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _old_Lagerkode_num);
                    _old_Lagerkode_typ = (Lagerkoder)_old_Lagerkode_num;

                    _new_bilagsnr = 0; Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _new_bilagsnr);
                    _new_vare_nr = ""; _new_vare_nr = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _new_tmp_antal = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _new_tmp_antal);
                    _new_tmp_kostpris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _new_tmp_kostpris);
                    _line_type = 0; Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                    i_lokation = -1; Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out i_lokation);
                    if (i_lokation <= 0) i_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _new_tmp_pris = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_pris);
                    _new_tmp_prisrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _new_tmp_prisrv);
                    _new_tmp_ialt = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialt);
                    _new_tmp_ialtrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _new_tmp_ialtrv);
                    _new_tmp_moms = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_moms);
                    _new_tmp_momsrv = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _new_tmp_momsrv);
                    _new_tmp_rabat = new decimal(0, 0, 0, false, 2); decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _new_tmp_rabat);
                    _new_Lagerkode_typ = Lagerkoder.Ingen;
                    _new_Lagerkode_num = -1; Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _new_Lagerkode_num);
                    _new_Lagerkode_typ = (Lagerkoder)_new_Lagerkode_num;
                }
                #endregion
            }

            #region EXECUTE
            // The lookup result decides the path: exactly one row means update or delete, no rows
            // means insert, and more than one row means nothing is done.
            _dt_inven_transactions_2 = new DataTable();
            _dt_inven_transactions_2 = db_inven_transactions_func.get_inven_transactions_by_identification_id(company, da, _identification_id);
            // One existing transaction: it is rewritten when the line still qualifies for stock;
            // otherwise it is removed.
            if (_dt_inven_transactions_2.Rows.Count == 1)
            {
                //UPDATE
                Boolean _update_invensum = false;

                // A line qualifies only with a non-empty new item number and a new stock code of
                // Salg or Indkøb. A line that lost its item number or was switched to another code
                // falls through to the delete below.
                if (_new_vare_nr != "" && (_new_Lagerkode_typ == Lagerkoder.Salg || _new_Lagerkode_typ == Lagerkoder.Indkøb))
                {
                    #region DO UPDATE
                    string _posting_txt = "";
                    // The posting text depends on the module and on whether the line belongs to an
                    // order or a finished document. Module 2 always uses the manual status
                    // description.
                    if (_from_module == 0)
                    {
                        if (_this_order_processing == order_processing.Ordre)
                            _posting_txt = Inven_trans_line_status.hos_kunde_bestilt.GetDescription();
                        else
                            _posting_txt = Inven_trans_line_status.Solgt.GetDescription();
                    }
                    else if (_from_module == 1)
                    {
                        if (_this_order_processing == order_processing.Ordre)
                            _posting_txt = Inven_trans_line_status.fra_kunde_bestilt.GetDescription();
                        else
                            _posting_txt = Inven_trans_line_status.Købt.GetDescription();
                    }
                    else if (_from_module == 2)
                    {
                        _posting_txt = Inven_trans_line_status.manuelt.GetDescription();
                    }
                    // Every field of the single existing row is overwritten from the new values.
                    // No earlier contents are kept except the row's own columns that are not
                    // assigned here.
                    _dt_inven_transactions_2.Rows[0]["Company"] = company;
                    _dt_inven_transactions_2.Rows[0]["trans_date"] = DateTime.Today;
                    _dt_inven_transactions_2.Rows[0]["item_number"] = _new_vare_nr;
                    // The order processing description is used as a fallback when no status
                    // description was chosen. For example, voucher 1234 gives "<text> (B:1234)".
                    if (_posting_txt == "")
                        _dt_inven_transactions_2.Rows[0]["posting_text"] = _this_order_processing.GetDescription() + " (B:" + _new_bilagsnr.ToString() + ")";
                    else if (_posting_txt != "")
                        _dt_inven_transactions_2.Rows[0]["posting_text"] = _posting_txt + " (B:" + _new_bilagsnr.ToString() + ")";
                    _dt_inven_transactions_2.Rows[0]["location_id"] = i_lokation;
                    // line_type is derived from the sign of the quantity, not from the LinieType
                    // column.
                    if (_from_module == 0)
                    {
                        // For example, Antal 5 gives line_type 0 here, and in module 1 it would
                        // give 1. Antal 0 counts as not positive and gives 1 here.
                        _dt_inven_transactions_2.Rows[0]["line_type"] = (_new_tmp_antal > 0 ? 0 : 1);
                        _dt_inven_transactions_2.Rows[0]["line_status"] = (_this_order_processing == order_processing.Ordre ? (Int32)Inven_trans_line_status.hos_kunde_bestilt : (Int32)Inven_trans_line_status.Solgt);
                    }
                    else if (_from_module == 1)
                    {
                        _dt_inven_transactions_2.Rows[0]["line_type"] = (_new_tmp_antal > 0 ? 1 : 0);
                        _dt_inven_transactions_2.Rows[0]["line_status"] = (_this_order_processing == order_processing.Ordre ? (Int32)Inven_trans_line_status.fra_kunde_bestilt : (Int32)Inven_trans_line_status.Købt);
                    }
                    else if (_from_module == 2)
                    {
                        _dt_inven_transactions_2.Rows[0]["line_type"] = (_new_tmp_antal > 0 ? 0 : 1);
                        _dt_inven_transactions_2.Rows[0]["line_status"] = (Int32)Inven_trans_line_status.manuelt;
                    }
                    _dt_inven_transactions_2.Rows[0]["annex_no"] = _new_bilagsnr;
                    // Currency and VAT code come from the active global defaults, not from the
                    // line. The exchange rate is always written as 100.00 with two decimals.
                    _dt_inven_transactions_2.Rows[0]["currency"] = GlobalVar.ActiveStdValuta;
                    _dt_inven_transactions_2.Rows[0]["exchange_rate"] = new decimal(10000, 0, 0, false, 2);
                    // Modules 0 and 2 store the quantity negated, while module 1 keeps its sign.
                    // For example, Antal 5 becomes -5 on a sales line and 5 on a credit line.
                    if (_from_module == 0 || _from_module == 2)
                        _dt_inven_transactions_2.Rows[0]["quantity"] = _new_tmp_antal * -1;
                    else if (_from_module == 1)
                        _dt_inven_transactions_2.Rows[0]["quantity"] = _new_tmp_antal;
                    // Dimension, serial number and batch number are always written as empty
                    // strings, and the row is marked not closed.
                    _dt_inven_transactions_2.Rows[0]["dimension"] = "";
                    _dt_inven_transactions_2.Rows[0]["serial_number"] = "";
                    _dt_inven_transactions_2.Rows[0]["batch_number"] = "";
                    _dt_inven_transactions_2.Rows[0]["closed"] = false;
                    // Prices are written with their parsed sign in every module. Only quantity and
                    // amounts are negated.
                    _dt_inven_transactions_2.Rows[0]["cost_price"] = _new_tmp_kostpris;
                    _dt_inven_transactions_2.Rows[0]["sales_price"] = _new_tmp_pris;
                    _dt_inven_transactions_2.Rows[0]["sales_price_rv"] = _new_tmp_prisrv;
                    // Totals and VAT amounts follow the same sign rule as the quantity, so a row's
                    // quantity and amounts always point the same way.
                    if (_from_module == 0 || _from_module == 2)
                    {
                        _dt_inven_transactions_2.Rows[0]["amount_total"] = _new_tmp_ialt * -1;
                        _dt_inven_transactions_2.Rows[0]["amount_total_rv"] = _new_tmp_ialtrv * -1;
                        _dt_inven_transactions_2.Rows[0]["vat_amount"] = _new_tmp_moms * -1;
                        _dt_inven_transactions_2.Rows[0]["vat_amount_rv"] = _new_tmp_momsrv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_inven_transactions_2.Rows[0]["amount_total"] = _new_tmp_ialt;
                        _dt_inven_transactions_2.Rows[0]["amount_total_rv"] = _new_tmp_ialtrv;
                        _dt_inven_transactions_2.Rows[0]["vat_amount"] = _new_tmp_moms;
                        _dt_inven_transactions_2.Rows[0]["vat_amount_rv"] = _new_tmp_momsrv;
                    }
                    // The VAT code is the global default rendered as text, while tax_code further
                    // down carries the caller's _tax_code argument.
                    _dt_inven_transactions_2.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dt_inven_transactions_2.Rows[0]["line_discount"] = _new_tmp_rabat;
                    // The line discount comes from RabatPct on the row, and the bottom discount
                    // from the caller's _bundrabatPct for the whole document.
                    _dt_inven_transactions_2.Rows[0]["bottom_discount"] = _bundrabatPct;
                    _dt_inven_transactions_2.Rows[0]["account"] = _account;
                    _dt_inven_transactions_2.Rows[0]["account_name"] = _account_name;
                    // line_action is 1 only for the credit module and 0 for modules 0 and 2.
                    if (_from_module == 0 || _from_module == 2)
                        _dt_inven_transactions_2.Rows[0]["line_action"] = 0;
                    else if (_from_module == 1)
                        _dt_inven_transactions_2.Rows[0]["line_action"] = 1;
                    _dt_inven_transactions_2.Rows[0]["trans_akt"] = 0;
                    // The same identification id is written back, so the caller's line stays
                    // linked to this transaction.
                    _dt_inven_transactions_2.Rows[0]["identification_id"] = _identification_id;
                    // Only the modified date and user are refreshed on update; the creation fields
                    // set at insert are left as they are.
                    _dt_inven_transactions_2.Rows[0]["m_date"] = DateTime.Now;
                    _dt_inven_transactions_2.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    _dt_inven_transactions_2.Rows[0]["tax_code"] = _tax_code;

                    // AcceptChanges marks the edited row Unchanged before the table is handed to
                    // ToolLib together with the connection cn and the column name "id".
                    _dt_inven_transactions_2.AcceptChanges();
                    Int32 _i_rows_1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transactions_2, 0, 1, true, "id", cn);
                    #endregion
                    // Marks the update path so the balance block below recalculates instead of
                    // deleting.
                    _update_invensum = true;
                }

                // Reached when the existing transaction no longer qualifies, for example after the
                // item number was cleared or the stock code changed away from Salg and Indkøb.
                if (!_update_invensum)
                {
                    #region DELETE
                    _dt_inven_transactions_2 = new DataTable();
                    _dt_inven_transactions_2 = db_inven_transactions_func.delete_inven_transactions_by_identification_id(company, _identification_id, da);
                    // The id is cleared so the caller's line no longer points at the removed
                    // transaction; a later call with 0 takes the insert path.
                    _identification_id = 0;

                    // The balance is recalculated after the delete, as after an update. When the
                    // item number changed, the old item is recalculated as well.
                    module_functions.update_invensum_from_inven_transactions_one_product(_new_vare_nr, da, true);
                    if (_new_vare_nr != _old_vare_nr)
                    {
                        #region UPDATE BALANCE OLD ITEM
                        module_functions.update_invensum_from_inven_transactions_one_product(_old_vare_nr, da, true);
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region UPDATE BALANCE NEW ITEM
                    // The balance is recalculated for the item now on the line, and the update
                    // only affects stock through this step.
                    module_functions.update_invensum_from_inven_transactions_one_product(_new_vare_nr, da, true);
                    if (_new_vare_nr != _old_vare_nr)
                    {
                        #region UPDATE BALANCE OLD ITEM
                        module_functions.update_invensum_from_inven_transactions_one_product(_old_vare_nr, da, true);
                        #endregion
                    }
                    #endregion
                }

                // Both the update and the delete outcome count as success.
                _ret_val = true;
            }
            else if (_dt_inven_transactions_2.Rows.Count == 0)
            {
                //INSERT 
                Boolean _insert_modified = false;
                // Same qualification rule as for the update: no row is created for an empty item
                // number or any stock code other than Salg and Indkøb.
                if (_new_vare_nr != "" && (_new_Lagerkode_typ == Lagerkoder.Salg || _new_Lagerkode_typ == Lagerkoder.Indkøb))
                {
                    #region DO INSERT
                    // A fresh identification id is drawn before the row is filled. It is stored in
                    // the row and returned to the caller through the ref parameter.
                    _identification_id = GlobalFunctions.Get_Next_identification_id();
                    string _posting_txt = "";
                    // The posting text choice is the same as on the update path, written as one
                    // conditional per module.
                    if (_from_module == 0) _posting_txt = (_this_order_processing == order_processing.Ordre ? Inven_trans_line_status.hos_kunde_bestilt.GetDescription() : Inven_trans_line_status.Solgt.GetDescription());
                    else if (_from_module == 1) _posting_txt = (_this_order_processing == order_processing.Ordre ? Inven_trans_line_status.fra_kunde_bestilt.GetDescription() : Inven_trans_line_status.Købt.GetDescription());
                    else if (_from_module == 2) _posting_txt = Inven_trans_line_status.manuelt.GetDescription();
                    // The new row is built from the empty lookup result, so it has the columns of
                    // the transaction table.
                    DataRow _dr_inven_transactions = _dt_inven_transactions_2.NewRow();
                    // Fields are filled with the same rules as the update path: quantity sign,
                    // line_type, line_status and the global currency and VAT defaults.
                    _dr_inven_transactions["Company"] = company;
                    _dr_inven_transactions["trans_date"] = DateTime.Today;
                    _dr_inven_transactions["item_number"] = _new_vare_nr;
                    if (_posting_txt == "")
                        _dr_inven_transactions["posting_text"] = _this_order_processing.GetDescription() + " (B:" + _new_bilagsnr.ToString() + ")";
                    else if (_posting_txt != "")
                        _dr_inven_transactions["posting_text"] = _posting_txt + " (B:" + _new_bilagsnr.ToString() + ")";
                    _dr_inven_transactions["location_id"] = i_lokation;
                    if (_from_module == 0)
                    {
                        _dr_inven_transactions["line_type"] = (_new_tmp_antal > 0 ? 0 : 1);
                        _dr_inven_transactions["line_status"] = (_this_order_processing == order_processing.Ordre ? (Int32)Inven_trans_line_status.hos_kunde_bestilt : (Int32)Inven_trans_line_status.Solgt);
                    }
                    else if (_from_module == 1)
                    {
                        _dr_inven_transactions["line_type"] = (_new_tmp_antal > 0 ? 1 : 0);
                        _dr_inven_transactions["line_status"] = (_this_order_processing == order_processing.Ordre ? (Int32)Inven_trans_line_status.fra_kunde_bestilt : (Int32)Inven_trans_line_status.Købt);
                    }
                    else if (_from_module == 2)
                    {
                        _dr_inven_transactions["line_type"] = (_new_tmp_antal > 0 ? 0 : 1);
                        _dr_inven_transactions["line_status"] = (Int32)Inven_trans_line_status.manuelt;
                    }
                    _dr_inven_transactions["annex_no"] = _new_bilagsnr;
                    _dr_inven_transactions["currency"] = GlobalVar.ActiveStdValuta;
                    // The exchange rate is 100.00, the same fixed value as on update.
                    _dr_inven_transactions["exchange_rate"] = new decimal(10000, 0, 0, false, 2);
                    if (_from_module == 0 || _from_module == 2)
                    {
                        _dr_inven_transactions["quantity"] = _new_tmp_antal * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_inven_transactions["quantity"] = _new_tmp_antal;
                    }
                    _dr_inven_transactions["dimension"] = "";
                    _dr_inven_transactions["serial_number"] = "";
                    _dr_inven_transactions["batch_number"] = "";
                    _dr_inven_transactions["closed"] = false;
                    _dr_inven_transactions["cost_price"] = _new_tmp_kostpris;
                    _dr_inven_transactions["sales_price"] = _new_tmp_pris;
                    _dr_inven_transactions["sales_price_rv"] = _new_tmp_prisrv;
                    if (_from_module == 0 || _from_module == 2)
                    {
                        _dr_inven_transactions["amount_total"] = _new_tmp_ialt * -1;
                        _dr_inven_transactions["amount_total_rv"] = _new_tmp_ialtrv * -1;
                        _dr_inven_transactions["vat_amount"] = _new_tmp_moms * -1;
                        _dr_inven_transactions["vat_amount_rv"] = _new_tmp_momsrv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_inven_transactions["amount_total"] = _new_tmp_ialt;
                        _dr_inven_transactions["amount_total_rv"] = _new_tmp_ialtrv;
                        _dr_inven_transactions["vat_amount"] = _new_tmp_moms;
                        _dr_inven_transactions["vat_amount_rv"] = _new_tmp_momsrv;
                    }
                    _dr_inven_transactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dr_inven_transactions["line_discount"] = _new_tmp_rabat;
                    _dr_inven_transactions["bottom_discount"] = _bundrabatPct;
                    _dr_inven_transactions["account"] = _account;
                    _dr_inven_transactions["account_name"] = _account_name;
                    if (_from_module == 0 || _from_module == 2)
                    {
                        _dr_inven_transactions["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_inven_transactions["line_action"] = 1;
                    }
                    _dr_inven_transactions["trans_akt"] = 0;
                    _dr_inven_transactions["identification_id"] = _identification_id;
                    // Creation date and user are set only here. Later updates change only m_date
                    // and m_by.
                    _dr_inven_transactions["c_date"] = DateTime.Now;
                    _dr_inven_transactions["c_by"] = GlobalVar._CurrentUserId;
                    _dr_inven_transactions["m_date"] = DateTime.Now;
                    _dr_inven_transactions["m_by"] = GlobalVar._CurrentUserId;
                    _dr_inven_transactions["tax_code"] = _tax_code;
                    // The row joins the table so it can be handed to the ToolLib insert routine
                    // with the connection cn.
                    _dt_inven_transactions_2.Rows.Add(_dr_inven_transactions);

                    // As on the update path, AcceptChanges leaves the added row in Unchanged state
                    // before the table is handed over.
                    _dt_inven_transactions_2.AcceptChanges();
                    Int32 _i_rows_1 = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_inven_transactions_2, 0, 1, true, cn);
                    #endregion
                    _insert_modified = true;
                }

                // Nothing was inserted, so the id is set to 0. The caller then holds no link, as
                // after a delete.
                if (!_insert_modified)
                {
                    _identification_id = 0;
                }
                else
                {
                    // Only the new item needs a balance recalculation, because no earlier
                    // transaction existed for this line.
                    module_functions.update_invensum_from_inven_transactions_one_product(_new_vare_nr, da, true);
                }
                // A skipped insert also counts as success, so the caller cannot tell from the
                // return value whether a row was written.
                _ret_val = true;
            }
            #endregion

            // True for zero or one existing row and false otherwise; the ref id carries the detail
            // of what happened.
            return _ret_val;
        }
    }
}
