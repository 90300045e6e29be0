/*
 * Turns three enums into lists of EnumValueClass for dropdowns. Each method walks the enum's
 * members, copies the integer value into Id and the member name into Name, then picks Description
 * and Position in a switch on the value. The methods differ in filtering and ordering: Interval
 * keeps every member and sorts by a fixed position, RepOutputType keeps two members and sorts
 * them, and CsvType keeps three members in enum order. No state is shared; every call builds a
 * fresh list.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using GemBox.Spreadsheet;
    
    /// <summary>
    /// All members are static, so the class needs no instance, and callers get a new list on every
    /// call.
    /// </summary>
    public class SystemEnumsData
    {
        /// <summary>
        /// Builds the interval list in a fixed display order rather than enum value order.
        /// </summary>
        public static List<EnumValueClass> SortIntervalAbo()
        {
            List<EnumValueClass> _goodsList = new List<EnumValueClass>();

            // Enum.GetValues yields members in ascending value order, which is the order ties keep
            // after the stable sort below.
            foreach(Interval _intervalType in System.Enum.GetValues(typeof(Interval)))
            {
                EnumValueClass _varemodtagelsetype = new EnumValueClass();

                // Id holds the underlying integer, so a caller can cast it back to Interval.
                int _intType = (int)_intervalType;
                // Convert.ToString of an enum member gives its member name, not its number.
                string _string = Convert.ToString(_intervalType);

                _varemodtagelsetype.Id = _intType;
                _varemodtagelsetype.Name = _string;
                // Unlike DataCsvType, the display text comes from SystemEnums.GetDescription
                // rather than fixed strings.
                _varemodtagelsetype.Description = SystemEnums.GetDescription(_intervalType);

                // An enum member not listed here keeps Position 0 and sorts alongside Uge1.
                switch(_intType)
                {
                    case (int)Interval.Uge1:
                        _varemodtagelsetype.Position = 0;
                        break;
                    case (int)Interval.Uge2:
                        _varemodtagelsetype.Position = 1;
                        break;
                    case (int)Interval.Uge3:
                        _varemodtagelsetype.Position = 2;
                        break;
                    case (int)Interval.Måned:
                        _varemodtagelsetype.Position = 3;
                        break;
                    case (int)Interval.Måned2:
                        _varemodtagelsetype.Position = 4;
                        break;
                    case (int)Interval.Kvartårlig:
                        _varemodtagelsetype.Position = 5;
                        break;
                    // Example: Måned4 gets Position 6, so it lands between Kvartårlig (5) and
                    // Halvårlig (7) whatever its numeric value is.
                    case (int)Interval.Måned4:
                        _varemodtagelsetype.Position = 6;
                        break;
                    case (int)Interval.Halvårlig:
                        _varemodtagelsetype.Position = 7;
                        break;
                    case (int)Interval.Årlig:
                        _varemodtagelsetype.Position = 8;
                        break;
                    case (int)Interval.År2:
                        _varemodtagelsetype.Position = 9;
                        break;
                    case (int)Interval.År3:
                        _varemodtagelsetype.Position = 10;
                        break;
                }
                
                // Every member is added here, listed in the switch or not.
                _goodsList.Add(_varemodtagelsetype);
            }

            // OrderBy is stable, so items with equal Position keep their enum order.
            List<EnumValueClass> _returlist = _goodsList.OrderBy(o => o.Position).ToList();

            // ToList builds a new list, so the unsorted _goodsList is left behind.
            return _returlist;
        }

        /// <summary>
        /// Only Preview and Screen are offered; every other output type is left out of the list.
        /// </summary>
        public static List<EnumValueClass> SortOutputType()
        {
            List<EnumValueClass> _goodsList = new List<EnumValueClass>();

            foreach(RepOutputType _repoutType in System.Enum.GetValues(typeof(RepOutputType)))
            {
                // A new object is made for every member, but members matched by neither case are
                // dropped without being added.
                EnumValueClass _varemodtagelsetype = new EnumValueClass();

                int _intType = (int)_repoutType;
                string _string = Convert.ToString(_repoutType);

                switch(_intType)
                {
                    case (int)RepOutputType.Preview:
                        _varemodtagelsetype.Id = _intType;
                        _varemodtagelsetype.Name = _string;
                        _varemodtagelsetype.Description = SystemEnums.GetDescription(_repoutType);
                        // Positions 0 and 1 put Preview before Screen regardless of their enum
                        // values.
                        _varemodtagelsetype.Position = 0;
                        _goodsList.Add(_varemodtagelsetype);
                        break;
                    case (int)RepOutputType.Screen:
                        _varemodtagelsetype.Id = _intType;
                        _varemodtagelsetype.Name = _string;
                        _varemodtagelsetype.Description = SystemEnums.GetDescription(_repoutType);
                        _varemodtagelsetype.Position = 1;
                        _goodsList.Add(_varemodtagelsetype);
                        break;
                }
            }

            // Sorting is what applies the positions, since enum order alone could place Screen
            // first.
            List<EnumValueClass> _returlist = _goodsList.OrderBy(o => o.Position).ToList();

            return _returlist;
        }

        /// <summary>
        /// Descriptions are set here as fixed Danish text instead of coming from the enum.
        /// </summary>
        public static List<EnumValueClass> DataCsvType()
        {
            List<EnumValueClass> _goodsList = new List<EnumValueClass>();

            foreach(CsvType _csvType in System.Enum.GetValues(typeof(CsvType)))
            {
                EnumValueClass _varemodtagelsetype = new EnumValueClass();

                int _intType = (int)_csvType;
                string _string = Convert.ToString(_csvType);

                // Id and Name are filled before the switch, so objects for skipped members are
                // built and then dropped.
                _varemodtagelsetype.Id = _intType;
                _varemodtagelsetype.Name = _string;

                // Members other than the three delimiters are skipped, and the list keeps enum
                // order without sorting.
                switch(_intType)
                {
                    case (int)CsvType.CommaDelimited:
                        // Fixed text means a change to the enum's own description has no effect on
                        // this list.
                        _varemodtagelsetype.Description = "Komma";
                        _varemodtagelsetype.Position = 0;
                        _goodsList.Add(_varemodtagelsetype);
                        break;
                    case (int)CsvType.SemicolonDelimited:
                        _varemodtagelsetype.Description = "Semikolon";
                        _varemodtagelsetype.Position = 1;
                        _goodsList.Add(_varemodtagelsetype);
                        break;
                    case (int)CsvType.TabDelimited:
                        _varemodtagelsetype.Description = "Tab";
                        _varemodtagelsetype.Position = 2;
                        _goodsList.Add(_varemodtagelsetype);
                        break;
                }
            }

            // Positions 0 to 2 match list order only when the enum values ascend as comma,
            // semicolon, tab.
            return _goodsList;
        }
    }

    /// <summary>
    /// A plain holder for one enum entry as shown in a dropdown: value, name, display text and sort
    /// key.
    /// </summary>
    public class EnumValueClass
    {
        /// <summary>
        /// The enum member's integer value.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Text meant for display; may be null if the source gave none.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Sort key; stays 0 unless a method sets it.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Leaves Id and Position at 0 and both strings null until the caller fills them.
        /// </summary>
        public EnumValueClass()
        {

        }
    }
}
