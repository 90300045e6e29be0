/*
 * Holds one record's values as plain mutable properties, each reading and writing its own private
 * backing field with no checks, conversion or side effects. There is no constructor, so a new
 * instance starts with the language defaults: zero for the int and decimal members, false for the
 * bools and null for every string. Callers fill it by setting properties in any order and read it
 * back the same way, and nothing in the class ties one property to another.
 */
namespace Landaro.Utilities
{
    public class Debitors
    {
        /// <summary>
        /// _id and _company are plain ints, so zero is both the unset default and a value a caller
        /// could set, and the class cannot tell the two apart.
        /// </summary>
        int _id;
        int _company;
        /// <summary>
        /// Every string field, starting with _debitornr, is null until its property is set, so
        /// readers must handle null before calling string methods on it.
        /// </summary>
        string _debitornr;
        string _navn;
        string _adresse1;
        string _adresse2;
        string _postnr;
        string _bynavn;
        string _telefon;
        string _secvr;
        string _email;
        string _homepage;
        string _valuta;
        string _kontakt;
        /// <summary>
        /// _gruppe, _momskode, _betalingskode and _rykkerkode are bare ints with no range or lookup
        /// check here, so any int, negative ones included, is accepted.
        /// </summary>
        int _gruppe;
        int _momskode;
        bool _inclmoms;
        string _eannr;
        string _eankontakt;
        string _fakturertil;
        int _betalingskode;
        int _rykkerkode;
        /// <summary>
        /// _rentesats and _kreditmax use decimal, which stores base-ten digits exactly, so a value
        /// such as 0.1 is kept without the rounding a double would add.
        /// </summary>
        decimal _rentesats;
        bool _udskrivkontoudtog;
        decimal _kreditmax;
        /// <summary>
        /// _checkkreditmax is only a stored flag, and the class never compares anything with
        /// _kreditmax, so any limit check belongs to the code that reads these properties.
        /// </summary>
        bool _checkkreditmax;
        string _dim;

        
				    /// <summary>
				    /// Each property is a direct get/set pair over the field of the same name, so a
				    /// read returns exactly what was last written, or the default if nothing was.
				    /// </summary>
				    public int id
        {
            get { return _id; }
            set {  _id = value; }
        }

        public int company
        {
            get { return _company; }
            set {  _company = value; }
        }

        public string debitornr
        {
            get { return _debitornr; }
            set {  _debitornr = value; }
        }

        public string navn
        {
            get { return _navn; }
            set {  _navn = value; }
        }

        public string adresse1
        {
            get { return _adresse1; }
            set {  _adresse1 = value; }
        }

        public string adresse2
        {
            get { return _adresse2; }
            set {  _adresse2 = value; }
        }

        public string postnr
        {
            get { return _postnr; }
            set {  _postnr = value; }
        }

        public string bynavn
        {
            get { return _bynavn; }
            set {  _bynavn = value; }
        }

        public string telefon
        {
            get { return _telefon; }
            set {  _telefon = value; }
        }

        public string secvr
        {
            get { return _secvr; }
            set {  _secvr = value; }
        }

        public string email
        {
            get { return _email; }
            set {  _email = value; }
        }

        public string homepage
        {
            get { return _homepage; }
            set {  _homepage = value; }
        }

        public string valuta
        {
            get { return _valuta; }
            set {  _valuta = value; }
        }

        public string kontakt
        {
            get { return _kontakt; }
            set {  _kontakt = value; }
        }

        public int gruppe
        {
            get { return _gruppe; }
            set {  _gruppe = value; }
        }

        public int momskode
        {
            get { return _momskode; }
            set {  _momskode = value; }
        }

        public bool inclmoms
        {
            get { return _inclmoms; }
            set {  _inclmoms = value; }
        }

        public string eannr
        {
            get { return _eannr; }
            set {  _eannr = value; }
        }

        public string eankontakt
        {
            get { return _eankontakt; }
            set {  _eankontakt = value; }
        }

        public string fakturertil
        {
            get { return _fakturertil; }
            set {  _fakturertil = value; }
        }

        public int betalingskode
        {
            get { return _betalingskode; }
            set {  _betalingskode = value; }
        }

        public int rykkerkode
        {
            get { return _rykkerkode; }
            set {  _rykkerkode = value; }
        }

        public decimal rentesats
        {
            get { return _rentesats; }
            set {  _rentesats = value; }
        }

        public bool udskrivkontoudtog
        {
            get { return _udskrivkontoudtog; }
            set {  _udskrivkontoudtog = value; }
        }

        public decimal kreditmax
        {
            get { return _kreditmax; }
            set {  _kreditmax = value; }
        }

        public bool checkkreditmax
        {
            get { return _checkkreditmax; }
            set {  _checkkreditmax = value; }
        }

        public string dim
        {
            get { return _dim; }
            set {  _dim = value; }
        }

    }
}
