/*
 * Expands an assembled item into component sales lines on the current order, and loads and binds
 * the order headers the form edits. GetSamleVare reads the component list of a main item, prices
 * each component through the GlobalFunctionsFunc helpers, registers an inventory transaction, and
 * saves each new FAKLIN_TMP row straight away. GetData fills _bs_heads with header rows chosen by
 * debtor and document number, then calls BindingTable to rebind the header controls to it.
 * GetSamleVare depends on that binding, because it reads the header row from _bs_heads.Current and
 * the VAT percentage from tbMomsPct. The remaining private helpers look up single rows or values
 * in in-memory tables with DataTable.Select.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinEditors;

using Infragistics.Win;

using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinListView;
using ToolLib;
using Landaro.Utilities;
using Landaro.Salg.OIO;
using Landaro.DAL;
using Landaro.Functions;
using System.Data.OleDb;
using Landaro.Parameters;
using Unit = Landaro.Utilities.Unit;
using System.Media;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        /// <summary>
        /// Adds one order line for each component row of hovedvarenr, numbered after the last line
        /// in gridLines. Nothing is added when the item has no component rows, and a component
        /// whose number is not found as a product is skipped. ControlRow supplies the ordered
        /// quantity, delivery date and document number of the main line. _bundrabatPct_current,
        /// _account and _account_name are only passed on to the inventory transaction call.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, DataRow ControlRow, Landaro.Utilities.assemble_product_salesprice_method _assemble_product_salesprice_method, decimal _bundrabatPct_current, string _account, string _account_name)
        {
            decimal Antal = 0.00M;
            int LinieNr = 0;
            int pos = 0;
            decimal Pris = 0.00M;

            string VareSalgsFinansNr = "";
            string VareForbrugFinansNr = "";
            string LagerFinansNr = "";

            int VareGruppe = -1;

            int LagerKode = 0;

            decimal VareKostPris = 0.00M;
            decimal VareKostPrisDiscount = 0.00M;

            LagerVareTyper VareType = LagerVareTyper.Lagervare;

            decimal _VareMomsPct = 0.00M;
            int MomsKode = 0;

            string _VareNr = "";

            decimal _Pris = 100.00M;
            decimal PrisRV = 0.00M;
            decimal _Avance = 0.00M;
            decimal _RabatPct = 0.00M;

            decimal _ialt = 0.00M;
            decimal _ialtRV = 0.00M;

            decimal _AfgiftPrEnhed = 0.00M;
            decimal _AfgiftPrEnhedRV = 0.00M;
            decimal _AfgiftPrLine = 0.00M;
            decimal _AfgiftPrLineRV = 0.00M;

            decimal _Moms = 0.00M;
            decimal _MomsRV = 0.00M;

            // The header row is taken from the binding source, so a current header must exist. Its
            // Id later becomes FakHvd_id on every component line.
            DataRow _hvdRow = ((DataRowView)_bs_heads.Current).Row;

            DataTable _dtVaresamleHvd = new DataTable();
            _dtVaresamleHvd = DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);

            if (_dtVaresamleHvd.Rows.Count > 0)
            {
                pos = 0;
                // Numbering continues after the last grid row: if that row's LinieNr is 7, the
                // components get 8, 9, 10 and so on. An empty grid starts at 0, and an unparsable
                // LinieNr gives 0 + 1 = 1.
                if (gridLines.Rows.Count > 0)
                {
                    int _linieNr = 0;
                    int.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _linieNr);
                    pos = _linieNr + 1;
                }
                else
                {
                    pos = 0;
                }
                // antal på hovevedvarenr
                LinieNr = 0;
                // LinieNr holds the header Id here, not a line number; it is written to FakHvd_id
                // on each component line.
                int.TryParse(_hvdRow["Id"].ToString(), out LinieNr);  // fakhvd id

                Antal = 0.00M;
                // This is the number of main items ordered, and it multiplies each component's
                // per-item quantity. An unparsable value gives 0, which makes every component
                // quantity 0.
                decimal.TryParse(ControlRow["Antal"].ToString(), out Antal);

                DateTime LevDato = DateTime.Now;
                // If the delivery date cannot be parsed, TryParse sets LevDato to
                // DateTime.MinValue, not to the DateTime.Now assigned above.
                DateTime.TryParse(ControlRow["LeveringsDato"].ToString(), out LevDato);

                BilagsNr = 0;
                // BilagsNr is a form field, so the parsed document number is kept after the method
                // returns.
                int.TryParse(ControlRow["BilagsNr"].ToString(), out BilagsNr);

                string PrisKode = _hvdRow["DebPrisKode"].ToString();

                // Customer number, price code, VAT code and customer group come from the active
                // row of gridBilag rather than from _hvdRow. The price code read from the header
                // row two lines up is replaced by the value read here.
                string _kundenr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                PrisKode = gridBilag.ActiveRow.Cells["DebPrisKode"].Value.ToString();

                _VareMomsPct = 0.00M;
                // The VAT percentage is read from the text box that BindingTable binds to the
                // header's MomsPct column, so that binding must be in place before this runs.
                decimal.TryParse(tbMomsPct.Text, out _VareMomsPct);

                MomsKode = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["MomsKode"].Value.ToString(), out MomsKode);

                int _customer_group_no = -1;
                int.TryParse(gridBilag.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _customer_group_no);

                // One connection is shared by every product lookup, pricing call, inventory
                // transaction and save in the loop, and it is disposed after the last component.
                using (db_conn DbConn = new db_conn())
                {
                    foreach (DataRow dr in _dtVaresamleHvd.Rows)
                    {
                        _VareNr = dr["VareNr"].ToString();

                        DataTable _dtVare = new DataTable();

                        _dtVare = db_products_func.get_product_by_product_no(_VareNr, true, DbConn.da);

                        if (_dtVare.Rows.Count > 0)
                        {
                            int _subVareMomsPct = -1;
                            // Salgsmomskode chooses the VAT rate for the component. Codes 0 and 1
                            // take the header percentage; any other value, including -1 when the
                            // column is unparsable, gives 0 %. The code itself is also stored as
                            // VareMomsKode.
                            int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out _subVareMomsPct);

                            decimal _VareMomsPct_org = 0.00M;

                            if (_subVareMomsPct == 0)
                                _VareMomsPct_org = _VareMomsPct;
                            else if (_subVareMomsPct == 1)
                                _VareMomsPct_org = _VareMomsPct;
                            else
                                _VareMomsPct_org = 0.00M;

                            VareGruppe = -1;
                            int.TryParse(_dtVare.Rows[0]["Gruppe"].ToString(), out VareGruppe);

                            LagerKode = 0;
                            int.TryParse(_dtVare.Rows[0]["Lagerkode"].ToString(), out LagerKode);

                            VareKostPris = 0.00M;
                            decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out VareKostPris);

                            VareKostPrisDiscount = 0.00M;
                            decimal.TryParse(_dtVare.Rows[0]["StdKostDiscount"].ToString(), out VareKostPrisDiscount);

                            VareType = LagerVareTyper.Lagervare;
                            int _itemType = 0;
                            int.TryParse(_dtVare.Rows[0]["VareType"].ToString(), out _itemType);
                            // The parsed number is kept in _itemType because the line stores the
                            // raw number in Varetype, while VareType holds the cast enum value.
                            VareType = (LagerVareTyper)_itemType;

                            // Fills the sales, consumption and stock ledger account numbers from
                            // the item group and the customer group. The three ref strings are
                            // declared outside the loop and are not cleared between components.
                            GlobalFunctionsFunc.GetAccountingSales(VareGruppe, _customer_group_no, fejlkonto, ref VareSalgsFinansNr, ref VareForbrugFinansNr, ref LagerFinansNr, DbConn.da);

                            decimal _MainItemAntal = 0.00M;
                            decimal.TryParse(dr["Antal"].ToString(), out _MainItemAntal);

                            // Despite its name, _Pris is the line quantity: the component quantity
                            // per main item times the main items ordered, e.g. 2 × 3 = 6. It is
                            // stored in Antal and LevAntal and used as the quantity for the markup
                            // and discount lookups and the totals.
                            _Pris = _MainItemAntal * Antal;

                            _Avance = 0.00M;

                            PrisRV = 0.00M;

                            // Components are priced only when the assembled product's price is the
                            // sum of its sub items. The method argument cannot change during the
                            // loop, so with any other method Pris stays at its initial 0 for the
                            // whole call, PrisRV is 0, and markup and discount are 0. Component
                            // lines then get zero unit prices.
                            if ((_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.sumOfSub) ||
                                 (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.sumOfSub_sub_items_can_be_set))
                            {
                                // GetPriceItem returns the price for the price code, currency and
                                // VAT rate and assigns PrisRV through its out parameter. Its
                                // result is parsed back from text into Pris, so a non-numeric
                                // result leaves Pris at 0.
                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(_VareNr, PrisKode, _valuta_Kurs, _valuta_label, _VareMomsPct_org, out PrisRV, DbConn.da).ToString(), out Pris);

                                _Avance = 0.00M;

                                if (LicenseUtils.ModAvance)
                                {
                                    // When the markup module is licensed, a customer-specific
                                    // markup for the item and quantity is looked up. A non-zero
                                    // markup recalculates Pris and PrisRV from the cost price
                                    // (only when StdKost is above 0) or from StdKostDiscount,
                                    // depending on sales_settings.cal_avance_from.
                                    ItemCustAvance.GetFromAvance(_VareNr, _kundenr, _Pris, _valuta_label, ref _Avance, DbConn.cn, DbConn.da);
                                    if (_Avance != 0.00M)
                                    {
                                        if ((sales_settings.cal_avance_from == "cost_price") && (VareKostPris > 0.00M))
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _Avance, 0.00M, VareKostPris, _valuta_KursDecimal, _valuta_label, ref Pris, ref PrisRV);
                                        else if (sales_settings.cal_avance_from == "list_price")
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _Avance, 0.00M, VareKostPrisDiscount, _valuta_KursDecimal, _valuta_label, ref Pris, ref PrisRV);
                                    }
                                }

                                _RabatPct = 0.00M;
                                if (LicenseUtils.ModPriceBook)
                                {
                                    decimal _DiscPct, _MinQty;
                                    _DiscPct = 0.00M;
                                    _MinQty = 0.00M;

                                    // When the price book module is licensed, a customer discount
                                    // is looked up. _RabatPct is stored on the line, while a
                                    // non-zero discount percentage or minimum quantity adjusts
                                    // Pris and PrisRV directly.
                                    ItemCustDiscount.GetFromDiscount(_VareNr, _kundenr, _Pris, _valuta_label, ref _MinQty, ref _DiscPct, ref _RabatPct, DbConn.da);
                                    if ((_DiscPct != 0.00M) || (_MinQty != 0.00M)) GlobalFunctionsFunc.CalcNewPriceDiscount(_DiscPct, _MinQty, _valuta_KursDecimal, _valuta_label, ref Pris, ref PrisRV);
                                }
                            }
                            else
                            {
                                _Avance = 0.00M;
                                _RabatPct = 0.00M;
                            }
                            _ialt = 0.00M;
                            _ialtRV = 0.00M;

                            // Computes the line totals _ialt and _ialtRV from the quantity, both
                            // prices and the discount percentage.
                            GlobalFunctionsFunc.CalcTotalLine(_Pris, Pris, PrisRV, _RabatPct, ref _ialt, ref _ialtRV);

                            _AfgiftPrEnhed = 0.00M;
                            _AfgiftPrLine = 0.00M;
                            _AfgiftPrLineRV = 0.00M;

                            // Excise follows the same pricing rule: only the sum-of-sub methods
                            // carry the component's excise, and otherwise all four excise values
                            // stay 0.
                            if ((_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.sumOfSub) ||
                                (_assemble_product_salesprice_method == Landaro.Utilities.assemble_product_salesprice_method.sumOfSub_sub_items_can_be_set))
                            {
                                // The component's own excise per unit; a missing or unparsable
                                // value gives 0.
                                decimal.TryParse(_dtVare.Rows[0]["excise_tax"].ToString(), out _AfgiftPrEnhedRV);
                                // Turns the per-unit excise into per-unit and per-line amounts,
                                // using the line quantity and the exchange rate.
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_Pris, _AfgiftPrEnhedRV, _valuta_Kurs, _valuta_label, ref _AfgiftPrEnhed, ref _AfgiftPrLine, ref _AfgiftPrLineRV);
                            }
                            else
                            {
                                _AfgiftPrEnhedRV = 0.00M;
                            }

                            _Moms = 0.00M;
                            _MomsRV = 0.00M;
                            decimal _MomsPligtigt = 0.00M;
                            decimal _MomsPligtigtRV = 0.00M;

                            // Computes the VAT and VAT-liable amounts from the line totals plus
                            // excise, using both the component's VAT code and the percentage
                            // chosen above.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtRV, _AfgiftPrLine, _AfgiftPrLineRV, _subVareMomsPct, _VareMomsPct_org, ref _Moms, ref _MomsRV, ref _MomsPligtigt, ref _MomsPligtigtRV);

                            decimal __Avance = 0.00M;

                            // When no customer markup was applied, the stored Avance is the markup
                            // implied by the price: PrisRV 150 against cost 100 gives (150 / 100 −
                            // 1) × 100 = 50. If the setting matches neither case, or the relevant
                            // cost is not above 0, _Avance stays 0. In non-sum methods PrisRV is
                            // 0, so a positive cost gives −100.
                            if (_Avance == decimal.Zero)
                            {
                                if ((sales_settings.cal_avance_from == "cost_price") && (VareKostPris > 0.00M))
                                {
                                    if (VareKostPris > 0.00M) __Avance = ((PrisRV / VareKostPris) - 1) * 100.00M; else __Avance = 10000.00M;
                                }
                                else if ((sales_settings.cal_avance_from == "list_price") && (VareKostPrisDiscount > 0.00M))
                                {
                                    if (VareKostPrisDiscount > 0.00M) __Avance = ((PrisRV / VareKostPrisDiscount) - 1) * 100.00M; else __Avance = 10000.00M;
                                }
                                _Avance = __Avance;
                            }

                            DataRow _LinesRow = _dsLines.Tables["FAKLIN_TMP"].NewRow();

                            // InitRecord runs before the explicit assignments below, which then
                            // set each of these columns themselves.
                            ToolLib.DbFunctionsAll.InitRecord(_dsLines.Tables["FAKLIN_TMP"], _LinesRow);

                            _LinesRow["Company"] = GlobalVar.ActiveId;

                            _LinesRow["BilagsType"] = bilagstype;
                            _LinesRow["BilagsNr"] = BilagsNr;

                            // pos advances only when a line is actually added, so skipped
                            // components leave no gaps in the numbering.
                            _LinesRow["LinieNr"] = pos;
                            pos = pos + 1;
                            _LinesRow["LinieType"] = (int)FakturaLineTypes.Vare;

                            _LinesRow["LeveringsDato"] = LevDato;
                            _LinesRow["VareNr"] = _VareNr;
                            _LinesRow["Betegnelse"] = _dtVare.Rows[0]["Navn"].ToString();

                            _LinesRow["VareMomsKode"] = _subVareMomsPct;
                            _LinesRow["VareGruppe"] = VareGruppe;
                            _LinesRow["LagerKode"] = LagerKode;
                            _LinesRow["Varetype"] = _itemType;
                            _LinesRow["VareSalgsFinansNr"] = VareSalgsFinansNr;
                            _LinesRow["VareForbrugFinansNr"] = VareForbrugFinansNr;
                            _LinesRow["LagerFinansNr"] = LagerFinansNr;

                            _LinesRow["Antal"] = _Pris;
                            _LinesRow["LevAntal"] = _Pris;

                            _LinesRow["Pris"] = Pris;
                            _LinesRow["PrisRV"] = PrisRV;
                            _LinesRow["list_price"] = VareKostPrisDiscount;
                            _LinesRow["VareKøbsPris"] = VareKostPris;
                            _LinesRow["Avance"] = _Avance;
                            _LinesRow["RabatPct"] = _RabatPct;
                            _LinesRow["ialt"] = _ialt;
                            _LinesRow["ialtRV"] = _ialtRV;

                            _LinesRow["Moms"] = _Moms;
                            _LinesRow["MomsRV"] = _MomsRV;

                            _LinesRow["MomsPct"] = _VareMomsPct_org;

                            _LinesRow["Enhed"] = _dtVare.Rows[0]["Enhedsalg"].ToString() != "" ? _dtVare.Rows[0]["Enhedsalg"].ToString() : "";

                            _LinesRow["VægtPrEnhed"] = decimal.Zero;

                            int _location = -1;
                            int.TryParse(_dtVare.Rows[0]["Lokation"].ToString(), out _location);
                            // A missing or non-positive product location falls back to the
                            // inventory default, and the value is stored as text.
                            if (_location <= 0) _location = inventory_settings.default_location;
                            _LinesRow["Lokation"] = _location.ToString();

                            _LinesRow["TransaktionsArt"] = "F";

                            // A DBNull in Transportmaade becomes an empty string here.
                            _LinesRow["TransportMåde"] = _dtVare.Rows[0]["Transportmaade"].ToString();

                            _LinesRow["Lager"] = "";
                            _LinesRow["BatchNr"] = 0;
                            _LinesRow["SnBnKode"] = 0;

                            _LinesRow["IntrastatLøbeNr"] = 0;

                            _LinesRow["AfgiftPrEnhed"] = _AfgiftPrEnhed;
                            _LinesRow["AfgiftPrEnhedRV"] = _AfgiftPrEnhedRV;

                            _LinesRow["AfgiftPrLine"] = _AfgiftPrLine;
                            _LinesRow["AfgiftPrLineRV"] = _AfgiftPrLineRV;

                            _LinesRow["EkspNr"] = "";
                            _LinesRow["StrTab"] = 0;
                            _LinesRow["StrKod"] = 0;

                            _LinesRow["Betegnelse"] = _dtVare.Rows[0]["Navn"].ToString();
                            // HovedVareNr and FakHvd_id tie each component line to its main item
                            // and to the order header.
                            _LinesRow["HovedVareNr"] = hovedvarenr;

                            _LinesRow["FakHvd_id"] = LinieNr;
                            _LinesRow["came_from"] = "SO";

                            _LinesRow["c_date"] = DateTime.Now;
                            _LinesRow["c_by"] = GlobalVar._CurrentUserId;
                            _LinesRow["m_date"] = DateTime.Now;
                            _LinesRow["m_by"] = GlobalVar._CurrentUserId;

                            _LinesRow["line_type_more"] = 0;

                            // The department is set only when the department module is licensed;
                            // otherwise the column is not assigned here.
                            if (LicenseUtils.ModDepartments) _LinesRow["department"] = current_employee.default_departments;

                            _dsLines.Tables["FAKLIN_TMP"].Rows.Add(_LinesRow);

                            // After the add, the binding source position is set to the row count,
                            // which is the new row's index plus one, before the save call that
                            // receives _bsLines.
                            _bsLines.Position = _dsLines.Tables["FAKLIN_TMP"].Rows.Count;

                            int _lineNo = _dsLines.Tables["FAKLIN_TMP"].Rows.Count - 1;
                            long _identification_no = 0;

                            bool fine = true;

                            int _line_type = 0;
                            // The type is read back from the row just added, which is the last one
                            // in the table. It was set to Vare above, so the inventory transaction
                            // branch runs for every component line.
                            int.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[_lineNo]["LinieType", DataRowVersion.Current].ToString(), out _line_type);
                            FakturaLineTypes _line_type_enum = (FakturaLineTypes)_line_type;

                            if (_line_type_enum == FakturaLineTypes.Vare)
                            {
                                _identification_no = 0;

                                // Registers the stock movement for the line. The boolean result is
                                // not used; only the identification number passed by ref is kept.
                                if (GlobalFunctions.inven_transactions_from_order_lines(_LinesRow, fine, this_order_processing, _bundrabatPct_current, ref _identification_no, _account: _account,
                                                                                                                                                             _account_name: _account_name, 0, 0, DbConn.da, DbConn.cn)) { }
                            }

                            // Stores the identification number from the inventory call on the
                            // line; it stays 0 if the call leaves it unchanged.
                            _dsLines.Tables["FAKLIN_TMP"].Rows[_lineNo]["identification_id"] = _identification_no;
                            _dsLines.Tables["FAKLIN_TMP"].Rows[_lineNo]["line_action"] = 0;

                            // Each component line is saved as soon as it is built, on the shared
                            // connection, and the returned record replaces _currentrecord.
                            _currentrecord = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bsLines, _dsLines, "FAKLIN_TMP", 1, true, "Id", DbConn.cn);

                            // The grid is refreshed for each component, so that it shows the new
                            // line; the next call of this method reads its numbering from the last
                            // grid row.
                            gridLines.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the header binding source and data set from scratch, chooses which temporary
        /// header rows to load, rebinds all header controls, and then activates one row. That row
        /// is _selectSpecifikRow when it is a valid index below the last, the last row for larger
        /// values, and the first row when the argument is negative.
        /// </summary>
        private void GetData(int _selectSpecifikRow)
        {
            _bs_heads = new BindingSource();
            _dsBilag = new DataSet();

            current_employee.settings = GlobalVar._CurrentMedarbejderId;

            using (db_conn DbConn = new db_conn())
            {
                // With no debtor filter, employees with access to all departments see every
                // header, and others see only the headers of their departments.
                if (_debitor_no == string.Empty)
                {
                    if (current_employee.all_departments)
                        _dt_heads = db_salgsbilag_func.get_all_fakhvd_tmp(DbConn.da);
                    else
                        _dt_heads = db_salgsbilag_func.get_fakhvd_tmp_on_departments(current_employee.departments, DbConn.da);
                }
                else
                {
                    
                    // With a debtor set, _bilag_no 0 loads all of that debtor's headers, and a
                    // positive number loads the order-received headers with that number. A
                    // negative number assigns nothing, so _dt_heads keeps what it held before.
                    if (_bilag_no == 0)
                    {
                        _dt_heads = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no(_debitor_no, DbConn.da);
                    }
                    else if (_bilag_no > 0)
                    {
                        _dt_heads = db_salgsbilag_func.get_all_fakhvd_tmp_by_type_no((int)Unit.tns.OrderRecived, _bilag_no, DbConn.da);
                    }
                }
            }


            // The table must be named FAKHVD_TMP, because the binding source's DataMember selects
            // it by that name. AcceptChanges marks the loaded rows unchanged, so later edits are
            // tracked from this state.
            _dsBilag.Tables.Add(_dt_heads);
            _dsBilag.AcceptChanges();

            _bs_heads.DataSource = _dsBilag;
            _bs_heads.DataMember = "FAKHVD_TMP";
           
            // BindingTable follows the grid binding because it binds the detail controls to the
            // same new _bs_heads. Without it the controls would still point at the previous
            // binding source.
            gridBilag.SetDataBinding(_bs_heads, "");
            BindingTable();

            try
            {

                // The selection and the active row are cleared first, so only the chosen row ends
                // up active. With 5 rows, index 2 activates row 2, while index 4 or 9 goes to
                // select_last_row.
                gridBilag.Selected.Rows.Clear();
                gridBilag.ActiveRow = null;
                if (_selectSpecifikRow >= 0 && gridBilag.Rows.Count > 0)
                {
                    if (_selectSpecifikRow < gridBilag.Rows.Count - 1)
                    {
                        gridBilag.Rows[_selectSpecifikRow].Activate();
                        gridBilag.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else GridFunction.select_last_row(gridBilag);
                }
                else
                {
                    if (gridBilag.Rows.Count > 0)
                    {
                        gridBilag.Rows[0].Activate();
                        gridBilag.Rows[0].Selected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors while activating a row are logged under a name built from the current
                // time, with slashes and spaces turned into underscores and colons removed. The
                // loaded data and bindings stay in place.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                      "SalesOrderNew.cs GetData (#ActivateRow)", ex, "");
            }
        }

        /// <summary>
        /// Binds each header control to a column of _bs_heads. A control accepts only one binding
        /// per property, so bindings are cleared in the four group boxes, and explicitly on the
        /// three date controls, before being added again on every GetData call. ReadValue pushes
        /// the current row's value into each control at once.
        /// </summary>
        private void BindingTable()
        {
            try
            {
                DbFunctionsAll.ClearBindingInControl(gbDebinfo);

                DbFunctionsAll.ClearBindingInControl(gb_detail_fak);
                DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(gbTotaler);

                eCompany.DataBindings.Add("Text", _bs_heads, "Company").ReadValue();
                cbFakKundeNr.DataBindings.Add("Text", _bs_heads, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bs_heads, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bs_heads, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bs_heads, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bs_heads, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bs_heads, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bs_heads, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", _bs_heads, "FakKundeLand").ReadValue();

                tbBilagsnr.DataBindings.Add("Text", _bs_heads, "BilagsNr").ReadValue();

                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs_heads, "BilagsDato").ReadValue();

                cbOrdreStatus.DataBindings.Add("Text", _bs_heads, "OrdreStatus").ReadValue();
                // cbOrdreStatus and cbBetaling bind Text and Value to separate columns, which is
                // allowed because they are different properties.
                cbOrdreStatus.DataBindings.Add("Value", _bs_heads, "OrdreStatus_id").ReadValue();

                cb_invoice_type.DataBindings.Add("Value", _bs_heads, "invoice_type").ReadValue();

                cbBilagsType.DataBindings.Add("SelectedIndex", _bs_heads, "BilagsType").ReadValue();

                cbBetaling.DataBindings.Add("Text", _bs_heads, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs_heads, "BetalBetNr").ReadValue();

                cbPrisKode.DataBindings.Add("Text", _bs_heads, "DebPrisKode").ReadValue();

                cbDimension.DataBindings.Add("Value", _bs_heads, "Dim").ReadValue();
                cbGruppe.DataBindings.Add("Value", _bs_heads, "FakKundeGruppe").ReadValue();

                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_heads, "ForfaldsDato").ReadValue();

                tbEAN.DataBindings.Add("Text", _bs_heads, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bs_heads, "EANKontakt").ReadValue();

                // These check boxes bind with formatting enabled and OnValidation, so the column
                // is written when the control validates, not on every click.
                cb_PDFFak.DataBindings.Add("Checked", _bs_heads, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_EFak.DataBindings.Add("Checked", _bs_heads, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_PrintFak.DataBindings.Add("Checked", _bs_heads, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();

                tbPDFMail.DataBindings.Add("Text", _bs_heads, "PDFEmail").ReadValue();

                tbOrdreReference.DataBindings.Add("Text", _bs_heads, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", _bs_heads, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", _bs_heads, "FinansKontoNo").ReadValue();

                cbLevNr.DataBindings.Add("Text", _bs_heads, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", _bs_heads, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bs_heads, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bs_heads, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bs_heads, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bs_heads, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bs_heads, "LevKundeBy").ReadValue();

                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bs_heads, "LeveringsDato").ReadValue();

                cbLevering.DataBindings.Add("Text", _bs_heads, "Levering").ReadValue();

                //transport
                tbAlfa1.DataBindings.Add("Text", _bs_heads, "Alfa1").ReadValue();
                tbAlfa2.DataBindings.Add("Text", _bs_heads, "Alfa2").ReadValue();
                tbAlfa3.DataBindings.Add("Text", _bs_heads, "Alfa3").ReadValue();

                cb_order_processing.DataBindings.Add("Value", _bs_heads, "order_processing").ReadValue();

                // tax_code is bound only when the header table has that column, so cb_vat_code
                // gets no binding here for tables without it.
                if (GlobalFunctionsFunc.ContainColumn("tax_code", _dsBilag.Tables["FAKHVD_TMP"]))
                {                                                                                                                                                                                                                                                         
                    cb_vat_code.DataBindings.Add("Value", _bs_heads, "tax_code").ReadValue();
                }

                tb_invoice_text.DataBindings.Add("Text", _bs_heads, "not_detail_line_text").ReadValue();

                tb_invoice_amount.DataBindings.Add("Text", _bs_heads, "not_detail_line_amount").ReadValue();


                if (LicenseUtils.ModDepartments)
                {
                    cbDepartments.DataBindings.Add("Value", _bs_heads, "department").ReadValue();
                }

                // Each numeric total is formatted right after its binding is added.
                tbSubtotal.DataBindings.Add("Text", _bs_heads, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bs_heads, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bs_heads, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);

                tbAfgiftPrFaktura.DataBindings.Add("Text", _bs_heads, "excise_tax_hvd").ReadValue();
                FormatBoundUltraTextEditor(tbAfgiftPrFaktura);

                tbMomspligtigt.DataBindings.Add("Text", _bs_heads, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bs_heads, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", _bs_heads, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);


                tbTotal.DataBindings.Add("Text", _bs_heads, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);

                tbRabatblb.DataBindings.Add("Text", _bs_heads, "KontantRabat").ReadValue();
                FormatBoundUltraTextEditor(tbRabatblb);

                tbOpgInfoToThisInvoiceTxt.DataBindings.Add("Text", _bs_heads, "popuptext_invoice").ReadValue();
            }
            catch (Exception ex)
            {
                // A failure shows the exception message, and no binding after the failing one is
                // added.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns a new table holding copies of the rows whose id matches _tac_code_id, or null
        /// when none match or the filter fails. The count check is needed because CopyToDataTable
        /// throws on an empty sequence.
        /// </summary>
        private DataTable get_tax_code_(DataTable _dt_tax_code_parm, int _tac_code_id)
        {            
            DataTable _dt = null;
            try
            {                                
                DataRow[] results = _dt_tax_code_parm.Select("id='" + _tac_code_id + "'");

                if (results.Count() > 0)
                {
                   _dt = results.CopyToDataTable(); 
                }
                else
                {
                    _dt = null;
                }
            }
            catch
            {                
                _dt = null;
            }
            return _dt;
        }


        /// <summary>
        /// Returns the first row with the given debtor number. It returns null when none matches or
        /// when the filter expression cannot be evaluated.
        /// </summary>
        private DataRow GetDebFromDataTableByDebNo(DataTable _dtDeb, string _debNo)
        {
            DataRow row = null;
            try
            {
                DataRow[] result = _dtDeb.Select("DebitorNr='" + _debNo + "'");

                if (result.Length != 0)
                {
                    row = result[0];
                }
                else
                {
                    row = null;
                }
            }
            catch
            {
                row = null;
            }

            return row;
        }

       

        /// <summary>
        /// Scans every payment term row and returns the Tekst of the last one whose Nr text equals
        /// the id, or an empty string if none matches. The comparison is on strings, so id 14
        /// matches Nr "14" but not "014".
        /// </summary>
        private string GetBetalingsTekst_old(int _betalingsId)
        {
            string _Betalings = "";
            if (_dtBetaling.Rows.Count > 0)
            {
                foreach (DataRow _dr in _dtBetaling.Rows)
                {
                    if (_dr["Nr"].ToString() == _betalingsId.ToString())
                    {
                        _Betalings = _dr["Tekst"].ToString();
                    }
                }
            }
            return _Betalings;
        }

        /// <summary>
        /// Returns the Gruppe of the last matching debtor row, or -1 when none match. A Gruppe that
        /// is not an integer throws inside the loop and is swallowed, so the result is then the
        /// value from an earlier match, or -1.
        /// </summary>
        private int GetDebitorGruppe(DataTable _dtFindDebitor, string _debNr)
        {
            int _skDebGruppe = -1;
            try
            {
                DataRow[] result = _dtFindDebitor.Select("DebitorNr='" + _debNr + "'");

                foreach (DataRow dr in result)
                {
                    _skDebGruppe = int.Parse(dr["Gruppe"].ToString());
                }
            }
            catch
            {
            }
            return _skDebGruppe;
        }

        /// <summary>
        /// Looks up the item number for a barcode in the shared static Vare table. With several
        /// matches the last one wins; no match or a failed filter gives an empty string.
        /// </summary>
        private string GetVareNrFromBarcode(string _barCode)
        {
            string _vareNr = "";
            try
            {
                DataRow[] result = GlobalVar._dsStaticVare.Tables["Vare"].Select("Barcode='" + _barCode + "'");

                foreach (DataRow dr in result)
                {
                    _vareNr = dr["VareNr"].ToString();
                }
            }
            catch
            {
            }
            return _vareNr;
        }
       

    }
}
