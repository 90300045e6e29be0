/*
 * Converts one order record between a delimited text line and typed fields. The constructor strips
 * double quotes, splits on one separator character and copies values by fixed index, choosing the
 * 52- or 53-field layout by count. The static return_line reads the public properties back out in
 * the same index order and quotes each text field. Instances share no state, so a property set
 * between reading and writing is what gets exported. The private _bruges_ikke value is the one
 * field that passes from the constructor to return_line without a property.
 */
using System;
using System.Linq;

namespace Landaro.Utilities
{
    /// <summary>
    /// Holds one order record of the exchange format, with record type 2 by default. Field
    /// positions must match both the constructor and return_line.
    /// </summary>
    public class reeft_ordre
    {
        #region Properties

        /// <summary>
        /// Read from index 0 in both layouts and written first, unquoted. A non-numeric value at
        /// index 0 sets 0 rather than keeping the default of 2, because Int32.TryParse writes 0 to
        /// its out field on failure.
        /// </summary>
        public int Record_type
        {
            get { return _Record_type; }
            set { _Record_type = value; }
        }
        /// <summary>
        /// Read from index 1, but return_line never writes it. Index 1 of an exported line holds
        /// the BilagsNr argument, so a line that is read and then written again loses this value.
        /// </summary>
        public string Sagsnummer
        {
            get { return _Sagsnummer; }
            set { _Sagsnummer = value; }
        }
        /// <summary>
        /// As with every string property here, a null set by a caller is exported as an empty pair
        /// of quotes, because return_line uses ?. and string concatenation turns null into an empty
        /// string.
        /// </summary>
        public string Project
        {
            get { return _Project; }
            set { _Project = value; }
        }
        /// <summary>
        /// Index 3, written unquoted. Non-numeric input gives 0, the same as the initial value, so
        /// a failed parse and a real 0 cannot be told apart.
        /// </summary>
        public int Reeft_ID
        {
            get { return _Reeft_ID; }
            set { _Reeft_ID = value; }
        }
        public string Debitorkonto
        {
            get { return _Debitorkonto; }
            set { _Debitorkonto = value; }
        }
        public string Medarbejder
        {
            get { return _Medarbejder; }
            set { _Medarbejder = value; }
        }
        public string Rekvisitionsnr
        {
            get { return _Rekvisitionsnr; }
            set { _Rekvisitionsnr = value; }
        }
        /// <summary>
        /// Has no initializer. An instance whose line was not parsed, or whose index 7 did not
        /// parse, keeps DateTime.MinValue, and return_line writes that value in yyyy.MM.dd form.
        /// </summary>
        public DateTime Oprettet
        {
            get { return _Oprettet; }
            set { _Oprettet = value; }
        }
        public DateTime Start_dato
        {
            get { return _Start_dato; }
            set { _Start_dato = value; }
        }
        /// <summary>
        /// TimeSpan.TryParse reads a bare number as days, so "8" at index 9 becomes eight days, not
        /// eight hours, while "08:30" becomes 8 hours 30 minutes. The export uses the default
        /// TimeSpan text, which shows days as a prefix, for example 1.02:00:00.
        /// </summary>
        public TimeSpan Start_tid
        {
            get { return _Start_tid; }
            set { _Start_tid = value; }
        }
        /// <summary>
        /// Index 10, parsed and written the same way as Start_tid, so a duration of 90 minutes is
        /// exported as 01:30:00.
        /// </summary>
        public TimeSpan Varighed
        {
            get { return _Varighed; }
            set { _Varighed = value; }
        }

        public string Kontaktperson
        {
            get { return _Kontaktperson; }
            set { _Kontaktperson = value; }
        }
        public string Afdeling
        {
            get { return _Afdeling; }
            set { _Afdeling = value; }
        }
        public string Adresse_1
        {
            get { return _Adresse_1; }
            set { _Adresse_1 = value; }
        }
        public string Adresse_2
        {
            get { return _Adresse_2; }
            set { _Adresse_2 = value; }
        }
        public string Post_nr
        {
            // Kept as a string, so a postal code with a leading zero such as "0800" is read and
            // written back unchanged.
            get { return _Post_nr; }
            set { _Post_nr = value; }
        }
        public string By
        {
            get { return _By; }
            set { _By = value; }
        }
        public string AktivitetsType
        {
            get { return _AktivitetsType; }
            set { _AktivitetsType = value; }
        }
        public string Jobnavn
        {
            get { return _Jobnavn; }
            set { _Jobnavn = value; }
        }
        public string Prioritet
        {
            get { return _Prioritet; }
            set { _Prioritet = value; }
        }
        public string Job_type
        {
            get { return _Job_type; }
            set { _Job_type = value; }
        }
        /// <summary>
        /// Starts at 1, yet any parsed line with a non-numeric value at index 21, including an
        /// empty one, sets it to 0.
        /// </summary>
        public int EksportType
        {
            get { return _EksportType; }
            set { _EksportType = value; }
        }

        public string JobBeskrivelse
        {
            get { return _JobBeskrivelse; }
            set { _JobBeskrivelse = value; }
        }
        public string Kommentar
        {
            get { return _Kommentar; }
            set { _Kommentar = value; }
        }
        public string Sagsansvarlig
        {
            get { return _Sagsansvarlig; }
            set { _Sagsansvarlig = value; }
        }
        /// <summary>
        /// Still read from index 25 and written back quoted at the same index, so removing it would
        /// shift every later position in both the constructor and return_line.
        /// </summary>
        public string Deprecated
        {
            get { return _Deprecated; }
            set { _Deprecated = value; }
        }
        /// <summary>
        /// Index 26, written unquoted like the other int fields. A non-numeric value becomes 0.
        /// </summary>
        public int Medarbejdertype
        {
            get { return _Medarbejdertype; }
            set { _Medarbejdertype = value; }
        }

        public string Telefonnr
        {
            get { return _Telefonnr; }
            set { _Telefonnr = value; }
        }
        public string Mobilnr
        {
            get { return _Mobilnr; }
            set { _Mobilnr = value; }
        }
        /// <summary>
        /// Index 29. Non-numeric input becomes 0, and the value is written without quotes.
        /// </summary>
        public int Kritisk_start
        {
            get { return _Kritisk_start; }
            set { _Kritisk_start = value; }
        }
        public string Adressenavn
        {
            get { return _Adressenavn; }
            set { _Adressenavn = value; }
        }
        public string Kontaktperson_2
        {
            get { return _Kontaktperson_2; }
            set { _Kontaktperson_2 = value; }
        }

        public string Telefonnr_2
        {
            get { return _Telefonnr_2; }
            set { _Telefonnr_2 = value; }
        }
        public string Mobilnummer_2
        {
            get { return _Mobilnummer_2; }
            set { _Mobilnummer_2 = value; }
        }
        public string Oprettet_af
        {
            get { return _Oprettet_af; }
            set { _Oprettet_af = value; }
        }
        public string Ekstrafelt_1
        {
            get { return _Ekstrafelt_1; }
            set { _Ekstrafelt_1 = value; }
        }
        public string Ekstrafelt_2
        {
            get { return _Ekstrafelt_2; }
            set { _Ekstrafelt_2 = value; }
        }
        public string Ekstrafelt_3
        {
            get { return _Ekstrafelt_3; }
            set { _Ekstrafelt_3 = value; }
        }
        public string Ekstrafelt_4
        {
            get { return _Ekstrafelt_4; }
            set { _Ekstrafelt_4 = value; }
        }
        public string Ekstrafelt_5
        {
            get { return _Ekstrafelt_5; }
            set { _Ekstrafelt_5 = value; }
        }
        public string Ekstrafelt_6
        {
            get { return _Ekstrafelt_6; }
            set { _Ekstrafelt_6 = value; }
        }
        public string Ekstrafelt_7
        {
            get { return _Ekstrafelt_7; }
            set { _Ekstrafelt_7 = value; }
        }
        public string Ekstrafelt_8
        {
            get { return _Ekstrafelt_8; }
            set { _Ekstrafelt_8 = value; }
        }

        public string Ekstrafelt_9
        {
            get { return _Ekstrafelt_9; }
            set { _Ekstrafelt_9 = value; }
        }
        public string Ekstrafelt_10
        {
            get { return _Ekstrafelt_10; }
            set { _Ekstrafelt_10 = value; }
        }
        public string Land
        {
            get { return _Land; }
            set { _Land = value; }
        }

        /// <summary>
        /// Without a parsed line this stays DateTime.MinValue. A parsed line sets it to today's
        /// date unless index 46 holds text.
        /// </summary>
        public DateTime Afsluttet_dato
        {
            get { return _Afsluttet_dato; }
            set { _Afsluttet_dato = value; }
        }
        /// <summary>
        /// Follows the same rule as Afsluttet_dato, using index 47 and the current time of day as
        /// the default.
        /// </summary>
        public TimeSpan Afsluttet_tid
        {
            get { return _Afsluttet_tid; }
            set { _Afsluttet_tid = value; }
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string email_2
        {
            get { return _email_2; }
            set { _email_2 = value; }
        }

        /// <summary>
        /// Filled only from index 52 of the 53-field layout and written as the last field. A
        /// 52-field line leaves it empty.
        /// </summary>
        public string intern_text
        {
            get { return _intern_text; }
            set { _intern_text = value; }
        }
        
        /// <summary>
        /// The value 2 survives only when the line has neither 52 nor 53 fields or when the
        /// constructor's branch is skipped, because both branches overwrite it from index 0.
        /// </summary>
        private int _Record_type = 2;
        private string _Sagsnummer = "";
        private string _Project = "";
        private int _Reeft_ID = 0;
        private string _Debitorkonto = "";
        private string _Medarbejder = "";
        private string _Rekvisitionsnr = "";
        private DateTime _Oprettet;
        private DateTime _Start_dato;
        private TimeSpan _Start_tid;
        private TimeSpan _Varighed;

        private string _Kontaktperson = "";
        private string _Afdeling = "";
        private string _Adresse_1 = "";
        private string _Adresse_2 = "";
        private string _Post_nr = "";
        private string _By = "";
        private string _AktivitetsType = "";
        private string _Jobnavn = "";
        private string _Prioritet = "";
        private string _Job_type = "";
        /// <summary>
        /// The value 1 is exported only for an instance whose line was not parsed, because both
        /// parsing branches assign index 21 through TryParse.
        /// </summary>
        private int _EksportType = 1;
        private string _JobBeskrivelse = "";
        private string _Kommentar = "";
        private string _Sagsansvarlig = "";
        private string _Deprecated = "";
        private int _Medarbejdertype = 0;

        private string _Telefonnr = "";
        private string _Mobilnr = "";
        private int _Kritisk_start = 0;
        private string _Adressenavn = "";
        private string _Kontaktperson_2 = "";
        private string _Telefonnr_2 = "";
        private string _Mobilnummer_2 = "";
        private string _Oprettet_af = "";
        private string _Ekstrafelt_1 = "";
        private string _Ekstrafelt_2 = "";
        private string _Ekstrafelt_3 = "";
        private string _Ekstrafelt_4 = "";
        private string _Ekstrafelt_5 = "";
        private string _Ekstrafelt_6 = "";
        private string _Ekstrafelt_7 = "";
        private string _Ekstrafelt_8 = "";
        private string _Ekstrafelt_9 = "";
        private string _Ekstrafelt_10 = "";
        private string _Land = "";

        /// <summary>
        /// Has no initializer. The current date and time are assigned only inside the two parsing
        /// branches, so an unparsed instance exports DateTime.MinValue and a zero TimeSpan here.
        /// </summary>
        private DateTime _Afsluttet_dato;
        private TimeSpan _Afsluttet_tid;

        private string _email = "";
        private string _email_2 = "";
        private string _intern_text = "";
        /// <summary>
        /// Has no property. The 52-field branch fills it and return_line writes it at indexes 50
        /// and 51. The 53-field branch never touches it, so a record read that way exports two
        /// empty quoted fields there.
        /// </summary>
        private string _bruges_ikke = "";
        #endregion 

        /// <summary>
        /// Only lines with exactly 52 or 53 fields are parsed. Any other count leaves every field
        /// at its default without reporting an error.
        /// </summary>
        public reeft_ordre(string ordre_array, char separator)
        {
            // Every double quote is removed before splitting, including quotes inside a value, so
            // the field count depends only on separator characters. A 53-field line where one text
            // field contains the separator splits into 54 parts and neither branch runs. A null
            // ordre_array throws NullReferenceException at the Replace call.
            string[] line_array = ordre_array.Replace("\"", "").Split(separator);
            
            // In the 52-field layout, positions 50 and 51 are read into a discarded field and
            // intern_text stays empty.
            if(line_array.Count() == 52)
            {
                // Fields are copied strictly by index with no trimming, so surrounding spaces
                // remain part of each string value.
                Int32.TryParse(line_array[0], out _Record_type);
                _Sagsnummer = line_array[1];
                _Project = line_array[2];
                Int32.TryParse(line_array[3], out _Reeft_ID);
                _Debitorkonto = line_array[4];
                _Medarbejder = line_array[5];
                _Rekvisitionsnr = line_array[6];
                // A date that fails to parse becomes DateTime.MinValue, not the previous value.
                DateTime.TryParse(line_array[7], out _Oprettet);
                // Parsed with the current culture's date rules, like index 7. On failure it
                // becomes DateTime.MinValue.
                DateTime.TryParse(line_array[8], out _Start_dato);
                TimeSpan.TryParse(line_array[9], out _Start_tid);
                TimeSpan.TryParse(line_array[10], out _Varighed);

                _Kontaktperson = line_array[11];
                _Afdeling = line_array[12];
                _Adresse_1 = line_array[13];
                _Adresse_2 = line_array[14];
                _Post_nr = line_array[15];
                _By = line_array[16];
                _AktivitetsType = line_array[17];
                _Jobnavn = line_array[18];
                _Prioritet = line_array[19];
                _Job_type = line_array[20];
                Int32.TryParse(line_array[21], out _EksportType);
                // Any quote characters the description held in the source line are already gone
                // after the Replace above, and return_line writes the value back without them.
                _JobBeskrivelse = line_array[22];
                _Kommentar = line_array[23];
                _Sagsansvarlig = line_array[24];
                _Deprecated = line_array[25];
                Int32.TryParse(line_array[26], out _Medarbejdertype);
                _Telefonnr = line_array[27];
                _Mobilnr = line_array[28];
                Int32.TryParse(line_array[29], out _Kritisk_start);
                _Adressenavn = line_array[30];
                _Kontaktperson_2 = line_array[31];
                _Telefonnr_2 = line_array[32];
                _Mobilnummer_2 = line_array[33];
                _Oprettet_af = line_array[34];
                _Ekstrafelt_1 = line_array[35];
                _Ekstrafelt_2 = line_array[36];
                _Ekstrafelt_3 = line_array[37];
                _Ekstrafelt_4 = line_array[38];
                _Ekstrafelt_5 = line_array[39];
                _Ekstrafelt_6 = line_array[40];
                _Ekstrafelt_7 = line_array[41];
                _Ekstrafelt_8 = line_array[42];
                _Ekstrafelt_9 = line_array[43];
                _Ekstrafelt_10 = line_array[44];
                _Land = line_array[45];

                // The completion date and time default to now, so an empty field means "completed
                // now". A non-empty value that fails to parse becomes MinValue or zero instead,
                // because TryParse overwrites the out field.
                _Afsluttet_dato = DateTime.Now.Date;
                // TimeOfDay keeps fractions of a second, so a record with an empty index 47
                // exports a time with seven fractional digits, for example 14:05:09.1234567.
                _Afsluttet_tid = DateTime.Now.TimeOfDay;

                // Split never yields null elements, so only an empty string skips the parse. A
                // value of a single space is not empty, so it fails TryParse and gives
                // DateTime.MinValue.
                if (!String.IsNullOrEmpty(line_array[46]))
                    DateTime.TryParse(line_array[46].ToString(), out _Afsluttet_dato);
                if (!String.IsNullOrEmpty(line_array[47]))
                        TimeSpan.TryParse(line_array[47].ToString(), out _Afsluttet_tid);

                _email = line_array[48];
                _email_2 = line_array[49];
                // Both positions go into the same unused field, so only the value from position 51
                // is kept. return_line writes that single value twice.
                _bruges_ikke = line_array[50];
                _bruges_ikke = line_array[51];
                this._intern_text = "";
            }
            else if (line_array.Length == 53) 
            {
                // This branch repeats the 52-field assignments for indexes 0 through 49, so a
                // change of position has to be made in both branches and in return_line.
                Int32.TryParse(line_array[0], out _Record_type);
                _Sagsnummer = line_array[1];
                _Project = line_array[2];
                Int32.TryParse(line_array[3], out _Reeft_ID);
                _Debitorkonto = line_array[4];
                _Medarbejder = line_array[5];
                _Rekvisitionsnr = line_array[6];
                DateTime.TryParse(line_array[7], out _Oprettet);
                DateTime.TryParse(line_array[8], out _Start_dato);
                TimeSpan.TryParse(line_array[9], out _Start_tid);
                TimeSpan.TryParse(line_array[10], out _Varighed);

                _Kontaktperson = line_array[11];
                _Afdeling = line_array[12];
                _Adresse_1 = line_array[13];
                _Adresse_2 = line_array[14];
                _Post_nr = line_array[15];
                _By = line_array[16];
                _AktivitetsType = line_array[17];
                _Jobnavn = line_array[18];
                _Prioritet = line_array[19];
                _Job_type = line_array[20];
                Int32.TryParse(line_array[21], out _EksportType);
                _JobBeskrivelse = line_array[22];
                _Kommentar = line_array[23];
                _Sagsansvarlig = line_array[24];
                _Deprecated = line_array[25];
                Int32.TryParse(line_array[26], out _Medarbejdertype);
                _Telefonnr = line_array[27];
                _Mobilnr = line_array[28];
                Int32.TryParse(line_array[29], out _Kritisk_start);
                _Adressenavn = line_array[30];
                _Kontaktperson_2 = line_array[31];
                _Telefonnr_2 = line_array[32];
                _Mobilnummer_2 = line_array[33];
                _Oprettet_af = line_array[34];
                _Ekstrafelt_1 = line_array[35];
                _Ekstrafelt_2 = line_array[36];
                _Ekstrafelt_3 = line_array[37];
                _Ekstrafelt_4 = line_array[38];
                _Ekstrafelt_5 = line_array[39];
                _Ekstrafelt_6 = line_array[40];
                _Ekstrafelt_7 = line_array[41];
                _Ekstrafelt_8 = line_array[42];
                _Ekstrafelt_9 = line_array[43];
                _Ekstrafelt_10 = line_array[44];
                _Land = line_array[45];

                _Afsluttet_dato = DateTime.Now.Date;
                _Afsluttet_tid = DateTime.Now.TimeOfDay;
                
                if (!String.IsNullOrEmpty(line_array[46]))
                    DateTime.TryParse(line_array[46].ToString(), out _Afsluttet_dato);
                if (!String.IsNullOrEmpty(line_array[47]))
                        TimeSpan.TryParse(line_array[47].ToString(), out _Afsluttet_tid);

                _email = line_array[48];
                _email_2 = line_array[49];

                // Indexes 50 and 51 are skipped in this layout, which keeps _bruges_ikke at its
                // initial empty string.
                _intern_text = line_array[52];
            }
        }


        /// <summary>
        /// Writes 53 fields, matching the 53-field layout the constructor reads. The second field
        /// is BilagsNr in place of Sagsnummer. The constructor splits on the separator inside
        /// quotes too, so a separator in a text field is written as a space.
        /// </summary>
        public static string return_line(int BilagsNr, reeft_ordre data, string separator)
        {


            // Dates are written as yyyy.MM.dd. TimeSpan values use their default format, for
            // example 08:30:00, and are left unquoted along with the numbers.
            string line = data.Record_type + separator + "\"" + BilagsNr + "\"" + separator + "\"" + data.Project?.Replace(separator, " ") + "\"" +
                separator + data.Reeft_ID + separator + "\"" + data.Debitorkonto?.Replace(separator, " ") + "\"" + separator + "\"" + data.Medarbejder?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Rekvisitionsnr?.Replace(separator, " ") + "\"" + separator + data.Oprettet.ToString("yyyy.MM.dd") + separator +
                data.Start_dato.ToString("yyyy.MM.dd") + separator + data.Start_tid + separator + data.Varighed + separator +
                "\"" + data.Kontaktperson?.Replace(separator, " ") + "\"" + separator + "\"" + data.Afdeling?.Replace(separator, " ") + "\"" + separator + "\"" + data.Adresse_1?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Adresse_2?.Replace(separator, " ") + "\"" + separator + "\"" + data.Post_nr?.Replace(separator, " ") + "\"" + separator + "\"" + data.By?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.AktivitetsType?.Replace(separator, " ") + "\"" + separator + "\"" + data.Jobnavn?.Replace(separator, " ") + "\"" + separator + "\"" + data.Prioritet?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Job_type?.Replace(separator, " ") + "\"" + separator + data.EksportType + separator + "\"" + data.JobBeskrivelse?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Kommentar?.Replace(separator, " ") + "\"" + separator + "\"" + data.Sagsansvarlig?.Replace(separator, " ") + "\"" + separator + "\"" + data.Deprecated?.Replace(separator, " ") +
                "\"" + separator + data.Medarbejdertype + separator + "\"" + data.Telefonnr?.Replace(separator, " ") + "\"" + separator + "\"" + data.Mobilnr?.Replace(separator, " ") +
                "\"" + separator + data.Kritisk_start + separator + "\"" + data.Adressenavn?.Replace(separator, " ") + "\"" + separator + "\"" + data.Kontaktperson_2?.Replace(separator, " ") + "\"" + separator + "\"" + data.Telefonnr_2?.Replace(separator, " ") + "\"" + separator + "\"" + data.Mobilnummer_2?.Replace(separator, " ") + "\"" + separator +
                "\"" + data.Oprettet_af?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_1?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_2?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Ekstrafelt_3?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_4?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_5?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Ekstrafelt_6?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_7?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_8?.Replace(separator, " ") + "\"" +
                separator + "\"" + data.Ekstrafelt_9?.Replace(separator, " ") + "\"" + separator + "\"" + data.Ekstrafelt_10?.Replace(separator, " ") + "\"" + separator + "\"" + data.Land?.Replace(separator, " ") + "\"" +
                separator + data.Afsluttet_dato.ToString("yyyy.MM.dd") + separator + data.Afsluttet_tid + separator + "\"" + 
                data.email?.Replace(separator, " ") + "\"" + separator + "\"" + data.email_2?.Replace(separator, " ") + "\"" + separator + "\"" + data._bruges_ikke?.Replace(separator, " ") + "\"" + separator + "\"" + data._bruges_ikke?.Replace(separator, " ") + "\"" + separator + "\"" + data.intern_text?.Replace(separator, " ") + "\"";

            // The line has no trailing separator or line break, so the caller adds line endings
            // when writing several records.
            return line;

            
        }
    }
}
