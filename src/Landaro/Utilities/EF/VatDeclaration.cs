/*
 * Holds one declaration record: an id and company, nullable c_ and m_ fields, a declaration_id
 * string, a period_start to period_end range with a declaration_deadline, and seventeen int?
 * amounts.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class VatDeclaration
    {
        public int id { get; set; }
        public int company { get; set; }
        public DateTime? c_date { get; set; }
        public int? c_by { get; set; }
        public DateTime? m_date { get; set; }
        public int? m_by { get; set; }
        public string declaration_id { get; set; }
        public DateTime? period_start { get; set; }
        public DateTime? period_end { get; set; }
        public DateTime? declaration_deadline { get; set; }
        /// <summary>
        /// Amounts are int?, so they hold whole numbers only; assigning a decimal needs an explicit
        /// cast, which truncates toward zero, e.g. (int)1234.56m gives 1234 and (int)-0.9m gives 0,
        /// so round first if that matters.
        /// </summary>
        public int? SalgsMomsBeloeb { get; set; }
        public int? KoebsMomsBeloeb { get; set; }
        public int? MomsEUYdelserBeloeb { get; set; }
        public int? MomsEUKoebBeloeb { get; set; }
        public int? EUKoebBeloeb { get; set; }
        public int? EUKoebYdelseBeloeb { get; set; }
        public int? EUSalgBeloebVarerBeloeb { get; set; }
        public int? IkkeEUSalgBeloebVarerBeloeb { get; set; }
        public int? EUSalgYdelseBeloeb { get; set; }
        public int? EksportOmsaetningBeloeb { get; set; }
        public int? OlieAfgiftBeloeb { get; set; }
        public int? ElAfgiftBeloeb { get; set; }
        public int? GasAfgiftBeloeb { get; set; }
        public int? KulAfgiftBeloeb { get; set; }
        public int? CO2AfgiftBeloeb { get; set; }
        public int? VandAfgiftBeloeb { get; set; }
        public int? AfgiftTilsvarBeloeb { get; set; }
    }
}
