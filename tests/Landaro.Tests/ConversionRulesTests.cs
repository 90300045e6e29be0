/*
 * Pins the fallback rules of the ConvertDataType helpers, the OIO output culture and the Modulus10
 * check-digit helpers, each with literal inputs and expected outputs. Unusable input gives a
 * neutral value (0, DateTime.MinValue or an empty string) instead of an exception. The one
 * exception is Modulus10.Add on a too-short id.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using Landaro.Utilities;
using com.landaro.oio.implementations;
using Xunit;

namespace Landaro.Tests
{
    // The safe conversions every data class reads its columns through (Landaro.Utilities ConvertDataType).
    public class ConversionRulesTests
    {
        [Fact]
        public void Decimal_reads_invariant_text_first_and_falls_back_to_zero()
        {
            Assert.Equal(1.5m, ConvertDataType.SafeConvertDecimal("1.5"));
            Assert.Equal(12.25m, ConvertDataType.SafeConvertDecimal(new XElement("a", "12.25")));
            Assert.Equal(0m, ConvertDataType.SafeConvertDecimal("abc"));
            // Null also falls back to 0 rather than throwing.
            Assert.Equal(0m, ConvertDataType.SafeConvertDecimal(null));
        }

        [Fact]
        public void Int_and_short_give_zero_out_of_range_and_truncate_fractions()
        {
            Assert.Equal(2, ConvertDataType.SafeConvertInt(2.9d));
            // long.MaxValue does not fit in an int, so the result is 0, not a wrapped value or an
            // overflow exception.
            Assert.Equal(0, ConvertDataType.SafeConvertInt(long.MaxValue));
            // As text, "1.5" is not an integer and gives 0. The double 2.9 above is truncated to 2
            // instead.
            Assert.Equal(0, ConvertDataType.SafeConvertInt("1.5"));
            // 40000 is above short.MaxValue (32767), so it also falls back to 0.
            Assert.Equal((short)0, ConvertDataType.SafeConvertShort(40000));
            Assert.Equal((short)-7, ConvertDataType.SafeConvertShort("-7"));
        }

        [Fact]
        public void DateTime_takes_small_numbers_as_unix_seconds_and_min_value_for_unusable_input()
        {
            // 1000000000 is read as seconds after the Unix epoch, and the expected value shows
            // that no local time-zone offset is added.
            Assert.Equal(new DateTime(2001, 9, 9, 1, 46, 40), ConvertDataType.SafeConvertDateTime(1000000000L));
            // Zero does not give the epoch; it counts as unusable and gives DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, ConvertDataType.SafeConvertDateTime(0));
            Assert.Equal(DateTime.MinValue, ConvertDataType.SafeConvertDateTime("not a date"));
        }

        [Fact]
        public void Intern_returns_the_first_stored_instance_of_an_equal_string()
        {
            // Both strings are built at run time, so they are distinct objects with equal content;
            // plain literals could already share one instance.
            string first = new string('x', 3) + "-pool-test";
            string second = new string('x', 3) + "-pool-test";
            // Assert.Same checks reference identity, so the second call must hand back the
            // instance stored by the first.
            Assert.Same(ConvertDataType.InternString(first), ConvertDataType.InternString(second));
            Assert.Equal("", ConvertDataType.SafeConvertIntern(null));
        }

        [Fact]
        public void Oio_culture_writes_dot_decimals_dash_dates_and_no_grouping()
        {
            var culture = OIOFormatting.GetCulture;
            // N2 would normally insert group separators; the OIO culture gives a dot decimal and
            // no grouping, hence 1234567.50.
            Assert.Equal("1234567.50", 1234567.5m.ToString("N2", culture));
            // In a custom format the slash stands for the culture's date separator, which this
            // culture sets to a dash.
            Assert.Equal("2024-03-05", new DateTime(2024, 3, 5).ToString("yyyy/MM/dd", culture));
            // This is the contrast case: the Danish culture uses a comma, which the OIO culture
            // must not inherit.
            Assert.Equal(",", CultureInfo.GetCultureInfo("da-DK").NumberFormat.NumberDecimalSeparator);
        }

        [Fact]
        public void Payment_ids_get_their_modulus_10_check_digit_and_a_short_id_is_refused()
        {
            // Add returns the input left-padded to 15 characters with one check digit appended.
            Assert.Equal("000000001234566", new Modulus10().Add("00000000123456"));
            // AdmBetID turns 8 digits into 9 by appending the check digit; an all-zero id gets the
            // digit 0.
            Assert.Equal("000010421", Modulus10.AdmBetID("00001042"));
            Assert.Equal("000000000", Modulus10.AdmBetID("00000000"));
            // Three digits are too few, and Add throws IndexOutOfRangeException instead of
            // returning a fallback value.
            Assert.Throws<IndexOutOfRangeException>(() => new Modulus10().Add("123"));
        }
    }
}
