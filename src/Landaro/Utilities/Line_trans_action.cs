namespace Landaro.Utilities
{
    /// <summary>
    /// Line action of an inventory transaction, by the numbers of Inven_trans_line_action.
    /// </summary>
    public enum Line_trans_action
    {
        UdgaaendeLevering_Salg = Inven_trans_line_action.Sale,
        Indgang = Inven_trans_line_action.Purch,
    }
}
