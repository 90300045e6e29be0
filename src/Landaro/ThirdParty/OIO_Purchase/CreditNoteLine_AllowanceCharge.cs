/*
 * Holds one allowance or charge of a credit-note line as string fields that default to empty
 * strings. Equality and hashing look only at AllowanceChargeReasonCode, so entries with the same
 * code are equal whatever their amounts or tax fields.
 */
namespace Landaro.ThirdParty.OIO_Purchase
{
    using System;

	public class CreditNoteLine_AllowanceCharge : IEquatable<CreditNoteLine_AllowanceCharge>
	{
		public string ID { get; set; } = "";
        public string ChargeIndicator { get; set; } = "";
        public string AllowanceChargeReasonCode { get; set; } = "";
        public string AllowanceChargeReason { get; set; } = "";
        public string MultiplierFactorNumeric { get; set; } = "";
        public string Amount { get; set; } = "";
        public string BaseAmount { get; set; } = "";

        public string TaxCategory_ID { get; set; } = "";
        public string TaxCategory_Percent { get; set; } = "";
        public string TaxScheme_ID { get; set; } = "";
        public string TaxScheme_Name { get; set; } = "";

		public override string ToString()
		{
			// Fields are joined in declaration order, each after its name, with three spaces
			// between them.
			return "ID: " + ID + "   ChargeIndicator: " + ChargeIndicator + "   AllowanceChargeReasonCode: " + AllowanceChargeReasonCode + "   AllowanceChargeReason: " + AllowanceChargeReason + "   MultiplierFactorNumeric: " + MultiplierFactorNumeric + "   Amount: " + Amount + "   BaseAmount: " + BaseAmount + "   TaxCategory_ID: " + TaxCategory_ID + "   TaxCategory_Percent: " + TaxCategory_Percent + "   TaxScheme_ID: " + TaxScheme_ID + "   TaxScheme_Name: " + TaxScheme_Name;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			// An object of another type becomes null here and so compares unequal.
			CreditNoteLine_AllowanceCharge o = obj as CreditNoteLine_AllowanceCharge;

			if (o == null)
				return false;

			return Equals(o);
		}

		public override int GetHashCode()
		{
			// Hashes the only field Equals compares, so equal entries share a hash; a null code
			// gives 0.
			return AllowanceChargeReasonCode?.GetHashCode() ?? 0;
		}

		public bool Equals(CreditNoteLine_AllowanceCharge other)
		{
			if (other == null)
				return false;
            
            // string.Equals is ordinal and case-sensitive, so "95" and "95 " differ.
            return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
        }
	}
}
