/*
 * Holds per-account VAT figures as a plain data object with no logic of its own: every property
 * only stores what a caller assigns. Nothing here computes one value from another, so VatDiff,
 * VatAmountCalc and the amount fields stay at zero until whoever fills the object sets them.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using SplashScreen;

namespace db_finance_poster_CL
{
    public class VatDetailAccount
    {
        /// <summary>
        /// Every backing field starts at 0 or an empty string, so a new instance returns no null
        /// string unless a caller assigns one.
        /// </summary>
        private int _VatType = 0;
        private string _AccountNo = "";
        private string _AccountName = "";
        private decimal _Amount = 0;
        private decimal _AmountWrongVatCode = 0;
        private decimal _VatPct = 0;
        private string _VatCode = "";
        private decimal _VatAmount = 0;
        private decimal _VatAmountCalc = 0;
        private decimal _VatDiff = 0;
        private int _VatInReport = 0;
        //
        public VatDetailAccount()
        {
        }//public VatDetailAccount()
        //
        public int VatType
        {
            get { return _VatType; }
            set { _VatType = value; }
        }//public int VatType
        //
        public string AccountNo
        {
            get { return _AccountNo; }
            set { _AccountNo = value; }
        }//public string AccountNo
         //
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }//public string AccountName
         //
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }//public decimal Amount
         //
        public decimal AmountWrongVatCode
        {
            get { return _AmountWrongVatCode; }
            set { _AmountWrongVatCode = value; }
        }//public decimal AmountWrongVatCode
         //
        public decimal VatPct
        {
            get { return _VatPct; }
            set { _VatPct = value; }
        }//public decimal VatPct
         //
        public string VatCode
        {
            get { return _VatCode; }
            set { _VatCode = value; }
        }//public string VatCode
         //
        public decimal VatAmount
        {
            get { return _VatAmount; }
            set { _VatAmount = value; }
        }//public decimal VatAmount
         //
        public decimal VatAmountCalc
        {
            get { return _VatAmountCalc; }
            set { _VatAmountCalc = value; }
        }//public decimal VatAmountCalc
         //
        public decimal VatDiff
        {
            get { return _VatDiff; }
            set { _VatDiff = value; }
        }//public decimal VatDiff
         //
        public int VatInReport
        {
            get { return _VatInReport; }
            set { _VatInReport = value; }
        }//public int VatInReport
         //
        public string AccountVatCode { get; set; } = "";
        public decimal AmountVatCode { get; set; } = 0;
        public int VatGeographic { get; set; } = 0;
    }//public class VatDetailAccount
}//namespace db_finance_poster_CL
