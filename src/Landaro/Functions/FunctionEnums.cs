namespace Landaro.Functions
{
    /// <summary>
    /// Draft document types (BilagsType) that a work order number is drawn for.
    /// </summary>
    public enum GraabogsTypes
    {
        Faktura = 0,
        Kreditnota = 1,
        Salgsordre = 2,
        Tilbud = 3,
        Tilbudsfaktura = 4,
        Fakturakladde = 5,
    }

    /// <summary>
    /// Purchase order types (BilagsType) that a purchase number is drawn for.
    /// </summary>
    public enum FinansType
    {
        CredOrdInd = 0,
        CredOrdSal = 1,
        CredOrdSerie = 2,
        CredOrdService = 3,
        CredOrdArbejdsordre = 4,
        CredOrdProjekt = 5,
    }

    /// <summary>
    /// Module a stock transaction comes from.
    /// </summary>
    public enum InvenTransFrom
    {
        SalgsOrdre = 0,
    }

    /// <summary>
    /// Direction of a stock transaction.
    /// </summary>
    public enum InvenTransDir
    {
        Lager_Ud = 0,
    }

    /// <summary>
    /// line_action of an order line.
    /// </summary>
    public enum LineAction
    {
        Insert = 0,
    }

    public enum LineActionType
    {
        Nothing = 0,
        Update = 1,
        Klaret = 2,
    }

    public enum WorkorderLineAction
    {
        returned_from_invo = 0,
    }

    /// <summary>
    /// How a stock line is taken along at invoicing.
    /// </summary>
    public enum inven_line_action
    {
        tag_med_ved_fakturering = 0,
        taget_med_ved_fakturering = 1,
    }

    public enum inven_trans_model
    {
        Tjek = 0,
    }

    public enum inven_trans_formtype
    {
        Overview = 0,
    }

    public static class AddToLinesEditOptions
    {
        public const int i_receipt = 0;
    }

    public static class AddTransType
    {
        public const int Only_invent_tra = 0;
    }

    public enum order_docuements
    {
        WorkOrder = 0,
    }

    /// <summary>
    /// line_type of a stock transaction: a sale or a purchase return.
    /// </summary>
    public enum Inven_trans_line_types
    {
        salg = 0,
        indkobs_retur = 1,
    }

    /// <summary>
    /// What the margin is calculated from (sales_settings.cal_avance_from holds the name).
    /// </summary>
    public enum sales_price_calc_method
    {
        cost_price = 0,
        list_price = 1,
    }

    /// <summary>
    /// Offsets added to the next number of the subscription series for work orders per period.
    /// </summary>
    public enum NumberSeriesOffsetNr
    {
        Subscription_OpgaveH = 0,
        Subscription_OpgaveM = 1,
        Subscription_OpgaveQ = 2,
    }

    /// <summary>
    /// How a stock transaction was entered.
    /// </summary>
    public enum InvenTransactionsType
    {
        Users_entry = 0,
    }

    /// <summary>
    /// line_action of a stock transaction made by production (MPS).
    /// </summary>
    public enum Line_Action
    {
        mps_table = 0,
        mps_line = 1,
    }

    public enum LandaroModule
    {
        Sale = 0,
    }

    /// <summary>
    /// First column written by DbFunctionsAll.DoInsert for a table (1 skips the identity column).
    /// </summary>
    public enum TableIndex
    {
        Workorder = 1,
    }

    public class DbFunctions
    {
        /// <summary>
        /// Row written by DbFunctionsAll.DoInsert.
        /// </summary>
        public static class DbInsertType
        {
            public const int Defaultvalues = 0;
        }
    }
}
