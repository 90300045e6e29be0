/*
 * Property bag pairing a source field's name, type and file data with a target field's name and
 * type, plus two flags.
 */
using System;

namespace form_library
{
    public class ColumnSettings
    {
       public  string FromFeltNavn { get; set; }
       public  string FromFeltType { get; set; }
        public string DataFromFile { get; set; }
        public  Boolean DataToColoumn { get; set; }

        public  string ToFeltNavn { get; set; }
        public string ToFeltType { get; set; }
        public Boolean ActionColoumn { get; set; }

        /// <summary>
        /// Strings start null, flags false.
        /// </summary>
        public ColumnSettings()
        {
        }

    }
}
