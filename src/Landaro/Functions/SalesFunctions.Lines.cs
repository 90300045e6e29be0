using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class SalesFunctions
    {
        /// <summary>
        /// Saves a line that the caller has filled (head id, voucher number, prices and totals) on the
        /// invoice head; returns it with its new id.
        /// </summary>
        public static FAKLIN_TMP CreateInvoiceLine(FAKHVD_TMP _invoice_head, FAKLIN_TMP _invoice_line)
        {
            using (var db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                db.FAKLIN_TMP.Add(_invoice_line);
                db.SaveChanges();
            }
            return _invoice_line;
        }
        /// <summary>
        /// The estimated work hours of a line: its share (percent) of the line total after
        /// discount, divided by the hourly rate of the sales settings. A line with no share but
        /// with hours gets its share worked back from the hours instead.
        /// </summary>
        public static decimal EstimatedWorkHours_FromPct(Landaro.Utilities.SalesLineTypes _line_type, string _item_no, string _currency, decimal _quantity, decimal _price, decimal _discount_pct,
            ref decimal _work_hours_pct, decimal _work_hours, int _header_id, System.Guid _group_id, int _hide_pct_at_print)
        {
            decimal rate = Parameters.sales_settings.estimated_hour_rate;
            decimal total = _quantity * _price * (100 - _discount_pct) / 100;
            if (rate == 0 || total == 0) return _work_hours;
            if (_work_hours_pct == 0 && _work_hours != 0)
            {
                _work_hours_pct = System.Math.Round(_work_hours * rate / total * 100, 2, System.MidpointRounding.AwayFromZero);
                return _work_hours;
            }
            return System.Math.Round(_work_hours_pct / 100 * total / rate, 2, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The work-hours share (percent) of a set of lines: the amount of their work hours out of
        /// their subtotal.
        /// </summary>
        public static decimal EstimatedWorkHoursPct_FromHoursAmountSum(string _currency, decimal _subtotal, decimal _hours_amount)
        {
            if (_subtotal == 0) return 0.00m;
            return System.Math.Round(_hours_amount / _subtotal * 100, 2, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Fills a new order line with its defaults: company, voucher number, head, line number and type,
        /// delivery date, tax code, its own group id and the group it belongs to, zero amounts.
        /// </summary>
        public static void NewLineDefault(FAKLIN_TMP _line, Landaro.Utilities.SalesLineTypes _line_type, int _line_no, int _bilags_nr, int _head_id, System.DateTime _delivery_date,
            int _tax_code, System.Guid _group_id, System.Guid _group_parent_id)
        {
            _line.Company = Landaro.Utilities.GlobalVar.ActiveId;
            _line.BilagsNr = _bilags_nr;
            _line.FakHvd_id = _head_id;
            _line.LinieNr = (short)_line_no;
            _line.LinieType = (short)_line_type;
            _line.LeveringsDato = _delivery_date;
            _line.tax_code = _tax_code;
            _line.group_id = _group_id;
            _line.group_parent_id = _group_parent_id;
            _line.VareNr = "";
            _line.Betegnelse = "";
            _line.Enhed = "";
            _line.Antal = 0.00m;
            _line.Pris = 0.00m;
            _line.Ialt = 0.00m;
            _line.RabatPct = 0.00m;
            _line.PrisRV = 0.00m;
            _line.IaltRV = 0.00m;
            _line.VareKøbsPris = 0.00m;
            _line.list_price = 0.00m;
            _line.MomsPct = 0.00m;
            _line.Moms = 0.00m;
            _line.OrdreAntal = 0.00m;
            _line.LevAntal = 0.00m;
            _line.RestAntal = 0.00m;
            _line.FakAntal = 0.00m;
            _line.FlgseddelAntal = 0.00m;
            _line.LevAntal_tmp = 0.00m;
            _line.hidden = false;
            _line.note = "";
            _line.came_from = "";
            _line.c_date = System.DateTime.Now;
            _line.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
        }
    }
}
