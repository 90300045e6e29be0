/*
 * Two form kinds, each with a second alias name.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum FormsUsingCashRegisterNo
    {
        [Description("Dallelix Kasse")]
        CashRegister = 0,

        [Description("Kasseopgørelse")]
        DailyCashStatements = 1,

        /// <summary>
        /// Aliases share values with CashRegister and DailyCashStatements, so Enum.ToString on 0 or
        /// 1 may return either name.
        /// </summary>
        LandaroPosCashRegister = CashRegister,
        LandaroDailyCashStatements = DailyCashStatements
    }
}
