namespace Landaro.Utilities
{
    /// <summary>
    /// Enums of the sales order screen: the document type stored in BilagsType, and the scope a
    /// number series is drawn in.
    /// </summary>
    public static class _varEnums
    {
        /// <summary>Values of FAKHVD_TMP.BilagsType (as the screen's document type list shows them).</summary>
        public enum EnumBilagsTypes
        {
            Offer_DB = 1,
            Order_DB = 2,
            Invoice_DB = 4,
            Delivery_Note_DB = 6,
        }

        public enum ActiveOperationSpecificSerial
        {
            opSpecificSerial_Off,
            opSpeficicSerial_ActivitysType,
            opSpeficicSerial_Operation_Employee,
            opSpeficicSerial_Operation_Computer,
            opSpeficicSerial_MetaActivity,
            opSpeficicSerial_Operation,
        }
    }
}
