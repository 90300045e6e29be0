/*
 * Turns loosely typed values from XML elements, strings or boxed numbers into decimal, int, short,
 * DateTime, string or float without throwing on bad input. Each converter falls back to a fixed
 * default (zero, empty string or DateTime.MinValue) for null, unparsable, unsupported or
 * out-of-range input. An XElement is unwrapped to its Value text and sent back through the same
 * converter. Strings can also be interned through a shared static pool, so equal values reuse one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Landaro.Utilities;

public class ConvertDataType
{
    /// <summary>
    /// Ordinal keys map each string to the first instance stored with that content; entries are
    /// only added, never removed.
    /// </summary>
    private static readonly Dictionary<string, string> _stringPool = new(StringComparer.Ordinal);

    /// <summary>
    /// Returns 0 for null, unparsable or unsupported types; a double that is NaN, infinite or
    /// outside the decimal range also gives 0.
    /// </summary>
    public static decimal SafeConvertDecimal(object? val)
    {
        if (val == null) return 0m;

        if (val is decimal d) return d;
        if (val is int i) return i;
        // Numbers within range cast directly; NaN fails the comparison and also gives 0.
        if (val is double dbl) return Math.Abs(dbl) < (double)decimal.MaxValue ? (decimal)dbl : 0m;

        if (val is string s)
        {
            // Invariant culture is tried first, and NumberStyles.Any allows thousands separators,
            // so "1,5" reads as 15; the current culture is used only when the invariant parse
            // fails.
            if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal tmp))
                return tmp;

            if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out decimal tmpCur))
                return tmpCur;
        }

        if (val is XElement xe)
            return SafeConvertDecimal(xe.Value);

        return 0m;
    }

    public static int SafeConvertInt(object? val)
    {
        if (val == null) return 0;

        if (val is int i) return i;

        // Values outside the int range become 0 rather than wrapping, so a long of 3000000000
        // gives 0.
        if (val is long l)
            return (l >= int.MinValue && l <= int.MaxValue) ? (int)l : 0;

        if (val is decimal dec)
            return (dec >= int.MinValue && dec <= int.MaxValue) ? (int)dec : 0;

        // The cast truncates toward zero, so 3.9 gives 3 and -3.9 gives -3.
        if (val is double dbl)
            return (dbl >= int.MinValue && dbl <= int.MaxValue) ? (int)dbl : 0;

        // Parsing uses the current culture and integer styles only, so "1,000" or "2.5" fails and
        // ends as 0.
        if (val is string s && int.TryParse(s, out int parsed))
            return parsed;

        if (val is XElement xe)
            return SafeConvertInt(xe.Value);

        return 0;
    }
    public static short SafeConvertShort(object? val)
    {
        if (val == null) return 0;

        if (val is short s) return s;

        // An int of 40000 is out of short range and gives 0.
        if (val is int i)
            return (i >= short.MinValue && i <= short.MaxValue) ? (short)i : (short)0;

        if (val is long l)
            return (l >= short.MinValue && l <= short.MaxValue) ? (short)l : (short)0;

        if (val is decimal dec)
            return (dec >= short.MinValue && dec <= short.MaxValue) ? (short)dec : (short)0;

        if (val is double d)
            return (d >= short.MinValue && d <= short.MaxValue) ? (short)d : (short)0;

        if (val is string str)
        {
            if (short.TryParse(str, out short parsed))
                return parsed;
            return 0;
        }

        if (val is XElement xe)
            return SafeConvertShort(xe.Value);

        return 0;
    }
    public static DateTime SafeConvertDateTime(object? val)
    {
        if (val == null)
            return DateTime.MinValue;

        // Direkt DateTime ise geri dön
        if (val is DateTime dt)
            return dt;

        // String parse
        if (val is string str)
        {
            // Parsing follows the current culture's date format.
            if (DateTime.TryParse(str, out DateTime parsed))
                return parsed;

            return DateTime.MinValue;
        }

        // Unix timestamp veya ticks
        if (val is long l)
        {
            // Small positive values are read as Unix seconds; for example 1700000000 becomes a UTC
            // time with Kind Unspecified.
            if (l > 0 && l < 4102444800L) // yaklaşık 2099
                return DateTimeOffset.FromUnixTimeSeconds(l).DateTime;

            // Larger values inside the tick range are read as ticks; zero or negative values fall
            // through to DateTime.MinValue.
            if (l > DateTime.MinValue.Ticks && l < DateTime.MaxValue.Ticks)
                return new DateTime(l);
        }

        if (val is double d)
        {
            // The fractional part is dropped before the same seconds-or-ticks test as for long.
            long lDouble = (long)d;

            if (lDouble > 0 && lDouble < 4102444800L)
                return DateTimeOffset.FromUnixTimeSeconds(lDouble).DateTime;

            if (lDouble > DateTime.MinValue.Ticks && lDouble < DateTime.MaxValue.Ticks)
                return new DateTime(lDouble);
        }

        if (val is int i)
        {
            // Any positive int is read as Unix seconds; zero or a negative int gives
            // DateTime.MinValue.
            if (i > 0 && i < 4102444800L) // saniye cinsinden epoch
                return DateTimeOffset.FromUnixTimeSeconds(i).DateTime;
        }

        if (val is XElement xe)
            return SafeConvertDateTime(xe.Value);

        return DateTime.MinValue;
    }

    public static string SafeConvertString(object? val)
    {
        if (val == null) return "";

        if (val is string s) return s;

        // XElement.Value joins all descendant text, so nested elements are flattened into one
        // string.
        if (val is XElement xe) return SafeConvertString(xe.Value);

        return val.ToString() ?? "";
    }
    /// <summary>
    /// Null input becomes "", and the pool then returns one shared instance for each distinct
    /// content.
    /// </summary>
    public static string SafeConvertIntern(object? val) => InternString(SafeConvertString(val));
    public static float SafeConvertFloat(object? val)
    {
        if (val == null) return 0f;

        if (val is float f) return f;
        if (val is int i) return (float)i;
        // A double beyond the float range becomes infinity rather than 0.
        if (val is double d) return (float)d;

        if (val is string s)
        {
            if (float.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out float tmp))
                return tmp;

            if (float.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out float tmpCur))
                return tmpCur;
        }

        if (val is XElement xe)
            return SafeConvertFloat(xe.Value);

        return 0f;
    }

    public static string InternString(string s)
    {
        if (s == null) return null;

        // already exists?
        if (_stringPool.TryGetValue(s, out var existing))
            return existing;

        _stringPool[s] = s;
        return s;
    }
}
