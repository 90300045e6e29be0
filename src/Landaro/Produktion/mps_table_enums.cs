using Landaro.Utilities;

namespace Landaro.Produktion
{
    /// <summary>
    /// The tabs of the production table by index: 0 the list, 1 the production with its lines.
    /// </summary>
    public enum lines
    {
        liste = 0,
        linjer = 1,
    }

    /// <summary>
    /// Line action of the stock line that a production head creates, by the numbers of Inven_trans_line_action.
    /// </summary>
    public enum Hvd_line_action
    {
        skabelse = Inven_trans_line_action.Mps,
    }
}
