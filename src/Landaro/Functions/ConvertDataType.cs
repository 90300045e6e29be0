using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using LandaroUtilities = Landaro.Utilities;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Functions
{
    public class ConvertDataType
    {

        /// <summary>
        /// Converts a database value (object) to a decimal type safely.
        /// </summary>
        /// <param name="val">The value from the database.</param>
        /// <returns>The converted value.</returns>
        public static decimal SafeConvertDecimal(object val)
        {
            // A missing value becomes zero rather than an error. Types not tested below, such as
            // long, short and float, also fall through to zero.
            if (val == null)
                return decimal.Zero;

            if (val is decimal)
                return (decimal)val;

            if (val is int)
                return (int)val;

            if (val is double)
                return (decimal)(double)val;

            string strVal = val as string;

            // The text is parsed with the current thread culture, so "1,5" and "1.5" can give
            // different results on different machines.
            if (strVal != null && decimal.TryParse(strVal, out decimal result))
                return result;

            return decimal.Zero;
        }

        /// <summary>
        /// Converts a database value (object) to an integer type safely.
        /// </summary>
        /// <param name="val">The value from the database.</param>
        /// <returns>The converted value.</returns>
        public static int SafeConvertInt(object val)
        {
            // Null, unsupported types and unreadable text all give 0, so 0 does not show whether
            // the conversion succeeded.
            if (val == null)
                return 0;

            if (val is int intVal)
                return intVal;

            if (val is long longVal)
                return (longVal >= int.MinValue && longVal <= int.MaxValue) ? (int)longVal : 0;

            if (val is decimal decimalVal)
                return (decimalVal >= int.MinValue && decimalVal <= int.MaxValue) ? (int)decimalVal : 0;

            // NaN fails both comparisons and gives 0. Values in range are truncated toward zero,
            // so 2.9 becomes 2 and -2.9 becomes -2.
            if (val is double doubleVal)
                return (doubleVal >= int.MinValue && doubleVal <= int.MaxValue) ? (int)doubleVal : 0;

            // The text must be a whole number in the current culture's format. "12.0" fails and
            // gives 0.
            if (val is string strVal && int.TryParse(strVal, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Converts a database value (object) to a short type safely.
        /// </summary>
        /// <param name="val">The value from the database.</param>
        /// <returns>The converted value.</returns>
        public static short SafeConvertShort(object val)
        {
            if (val == null)
                return 0;

            if (val is short shortVal)
                return shortVal;

            // An out-of-range value gives 0 rather than wrapping. For example, 40000 gives 0, not
            // -25536.
            if (val is int intVal)
                return (intVal >= short.MinValue && intVal <= short.MaxValue) ? (short)intVal : (short)0;

            if (val is long longVal)
                return (longVal >= short.MinValue && longVal <= short.MaxValue) ? (short)longVal : (short)0;

            if (val is decimal decimalVal)
                return (decimalVal >= short.MinValue && decimalVal <= short.MaxValue) ? (short)decimalVal : (short)0;

            // As with int, the fraction is dropped toward zero and NaN gives 0.
            if (val is double doubleVal)
                return (doubleVal >= short.MinValue && doubleVal <= short.MaxValue) ? (short)doubleVal : (short)0;

            if (val is string strVal && short.TryParse(strVal, out short result))
                return result;

            return 0;
        }




        /// <summary>
        /// Converts a database value (object) to a DateTime type safely.
        /// Supports string, UNIX timestamp, and .NET binary representations.
        /// Returns DateTime.MinValue if conversion is not possible.
        /// </summary>
        /// <param name="val">The value from the database or elsewhere.</param>
        /// <returns>The converted DateTime value.</returns>
        public static DateTime SafeConvertDateTime(object val)
        {
            // DateTime.MinValue marks a missing or unreadable date, so callers must test for it
            // rather than for null.
            if (val == null)
                return DateTime.MinValue;

            // Already DateTime
            if (val is DateTime dt)
                return dt;

            // STRING to DateTime
            if (val is string strVal && DateTime.TryParse(strVal, out DateTime dtResult))
                return dtResult;

            // LONG (could be UNIX timestamp or .NET binary date)
            if (val is long longVal)
            {
                // Try .NET binary date
                if (longVal > DateTime.MinValue.Ticks && longVal < DateTime.MaxValue.Ticks)
                    return new DateTime(longVal);

                // Try Unix timestamp (seconds)
                if (longVal > 0 && longVal < 4102444800L) // Valid until year 2100
                    return DateTimeOffset.FromUnixTimeSeconds(longVal).DateTime;
            }

            // DOUBLE (possible Unix timestamp with fractions)
            if (val is double doubleVal)
            {
                // The cast drops any fraction of the double before the range checks.
                long datalong = (long)doubleVal;

                // Try .NET binary date
                if (datalong > DateTime.MinValue.Ticks && datalong < DateTime.MaxValue.Ticks)
                    return new DateTime(datalong);

                // Try Unix timestamp
                if (datalong > 0 && datalong < 4102444800L)
                    return DateTimeOffset.FromUnixTimeSeconds(datalong).DateTime;
            }

            // INT (could be Unix timestamp)
            if (val is int intVal)
            {
                // An int is only read as Unix seconds and never as ticks. Zero and negative values
                // give DateTime.MinValue. The result is the UTC clock time with
                // DateTimeKind.Unspecified, for example 86400 gives 2 January 1970 00:00.
                if (intVal > 0 && intVal < 4102444800L)
                    return DateTimeOffset.FromUnixTimeSeconds(intVal).DateTime;
            }

            // Unrecognized, return minimum
            return DateTime.MinValue;
        }






    }
}
