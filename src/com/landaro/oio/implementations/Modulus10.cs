using System;
using System.Linq;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// Appends modulus-10 check digits to payment identifiers.
    /// </summary>
    public class Modulus10 : ICheckDigits
    {
        /// <summary>
        /// Alternating weights 1,2 by position from the left; only the first 14 positions are
        /// weighted.
        /// </summary>
        private int[] weight = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

        #region ICheckDigits Members
        /// <summary>
        /// Needs at least 14 characters, or arr[i] throws; characters past position 13 add nothing,
        /// and the loop runs down to index 0, so the first character counts too.
        /// </summary>
        public string Add(string paymentID)
        {
            char[] arr = paymentID.ToCharArray();
            int[] result = new int[arr.Length];
            double strSum, div;

            //Weighting, FIK 75
            for (int i = weight.Length - 1; (i >= 0); i--)
            {
                int r = (Int16)weight[i] * (Int16)Char.GetNumericValue(arr[i]);
                // A two-digit product is reduced to its digit sum, e.g. 2 x 8 = 16 becomes 1 + 6 =
                // 7.
                if (r > 9)
                    r = Convert.ToInt16(r.ToString().Substring(0, 1)) + Convert.ToInt16(r.ToString().Substring(1, 1));
                result[i] = r;
            }

            //Summing
            strSum = 0;
            for (int i = 0; i < result.Length; i++)
            {
                strSum += result[i];
            }

            //Divide by 10            
            div = strSum / 10.0;

            //Take modulus and substract from 10;
            strSum = Convert.ToInt16((div - Math.Floor(div)) * 10);
            if (strSum != 0)
                return paymentID + Convert.ToString(10 - Convert.ToInt16(strSum));
            else
                return (paymentID + "0");
         }
        #endregion

        /// <summary>
        /// Computes the modulus 10 check digit
        /// </summary>
        private static Int32 GetMod10Digit(String data)
        {
            Int32 sum = 0;
            Boolean odd = true;

            for (int i = data.Length - 1; i >= 0; i--)
            {
                if (odd == true)
                {
                    Int32 tot = (Convert.ToInt32(data[i].ToString()) * 2);

                    if (tot >= 10)
                    {
                        string totstring = tot.ToString();
                        tot = Convert.ToInt32(totstring[0].ToString()) + Convert.ToInt32(totstring[1].ToString());
                    }
                    sum += tot;
                }
                else
                    sum += Convert.ToInt32(data[i].ToString());

                odd = !odd;
            }

            // Rounds the sum up to the next multiple of 10 and takes the difference, so a sum
            // already divisible by 10 gives 0.
            return ((((sum / 10) + 1) * 10) - sum) % 10;
        }
        /// <summary>
        /// Method for creating ADM - BETID (Used for NETS account)
        /// </summary>
        /// <param name="paymentID">Fakturanr on 8 positions zero padding</param>
        /// <returns>ADM - BETID </returns>
        public static string AdmBetID(string paymentID)
        {
            double tot =  GetMod10Digit(paymentID);

            // Both branches append the single check digit, so the result is always one character
            // longer than the input.
            if (tot != 0)
                return (paymentID + Convert.ToString(Convert.ToInt16(tot)));
            else
                return (paymentID + "0");
        }   
        
    }
}
