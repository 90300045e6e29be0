/*
 * Parses one item line of a separator-delimited text file into a record of twelve fields. The
 * constructor removes all double quotes, splits on the given character and assigns the parts by
 * position. It converts the record type, quantity and Reeft_ID to numbers and the delivery text to
 * a date. No method writes the record back.
 */
using System;
using System.Linq;
using System.Globalization;

namespace Landaro.Utilities
{
    public class reeft_vare
    {
        #region Properties

        public int Record_type
        {
            get { return _Record_type; }
            set { _Record_type = value; }
        }
        public string Sagsnummer
        {
            get { return _Sagsnummer; }
            set { _Sagsnummer = value; }
        }
        public string Varenummer
        {
            get { return _Varenummer; }
            set { _Varenummer = value; }
        }
        public string Beskrivelse
        {
            get { return _Beskrivelse; }
            set { _Beskrivelse = value; }
        }
        public decimal Antal
        {
            get { return _Antal; }
            set { _Antal = value; }
        }
        public string RecId
        {
            get { return _RecId; }
            set { _RecId = value; }
        }

        public string Subnummer
        {
            get { return _Subnummer; }
            set { _Subnummer = value; }
        }

        public int Reeft_ID
        {
            get { return _Reeft_ID; }
            set { _Reeft_ID = value; }
        }

        public string Lager
        {
            get { return _Lager; }
            set { _Lager = value; }
        }
        public string Medarbejder
        {
            get { return _Medarbejder; }
            set { _Medarbejder = value; }
        }
        public DateTime LeveringsDato
        {
            get { return _LeveringsDato; }
            set { _LeveringsDato = value; }
        }

        public string Kommentar
        {
            get { return _Kommentar; }
            set { _Kommentar = value; }
        }
        
        private int _Record_type = 3;
        private string _Sagsnummer = "";
        private string _Varenummer = "";
        private string _Beskrivelse = "";
        private decimal _Antal = 0.00m;
        private string _RecId = "";
        private string _Subnummer = "";
        private int _Reeft_ID = 0;
        private string _Lager = "";
        private string _Medarbejder = "";
        private DateTime _LeveringsDato = DateTime.Now;
        private string _Kommentar = "";

        #endregion

        /// <summary>
        /// The line must have at least twelve fields, or indexing throws IndexOutOfRangeException.
        /// Any numeric field that fails to parse becomes 0. An unreadable LeveringsDato becomes
        /// DateTime.MinValue rather than keeping the DateTime.Now set when the object is created.
        /// </summary>
        public reeft_vare(string vare_array, char separator)
        {
            string[] line_array = vare_array.Replace("\"", "").Split(separator);

            Int32.TryParse(line_array[0], out _Record_type);
            _Sagsnummer = line_array[1];
            _Varenummer = line_array[2];
            _Beskrivelse = line_array[3];

            // A comma is turned into a dot and the quantity is parsed with the invariant culture,
            // so "2.5" and "2,5" are both read as 2.5 whatever the machine culture.
            string qty = line_array[4];
            // A value that uses both marks, such as "1,234.5", becomes "1.234.5", which does not
            // parse, so Antal becomes 0.
            if (qty.Contains(","))
                qty = qty.Replace(",", ".");
            // NumberStyles.Number allows surrounding whitespace and a leading or trailing sign, so
            // " -2.5 " reads as -2.5.
            decimal.TryParse(qty, NumberStyles.Number, CultureInfo.InvariantCulture, out _Antal);
            _RecId = line_array[5];
            _Subnummer = line_array[6];
            Int32.TryParse(line_array[7], out _Reeft_ID);
            _Lager = line_array[8];
            _Medarbejder = line_array[9];
            // DateTime.TryParse uses the current culture, so how a date text is read depends on
            // the machine's settings.
            DateTime.TryParse(line_array[10].ToString(), out _LeveringsDato);
            _Kommentar = line_array[11];
        }

    }
}
