/*
 * Groups one record of string settings and three int counters, keyed by an id and a company
 * number, as mutable properties over private fields. There is no logic beyond storing and
 * returning values. The user text and definition fields come in six numbered pairs. A new instance
 * has null strings and zero ints until each property is set, and nothing here validates one value
 * or links it to another.
 */
namespace Landaro.Utilities
{
    public class FasteKonti
    {
        int _id;
        int _company;
        string _kasse;
        string _bank;
        string _giro;
        string _gebyrsalg;
        /// <summary>
        /// The field and its property contain the non-ASCII letter ø. C# accepts it in identifiers,
        /// but any code that builds the member name as text must match it exactly.
        /// </summary>
        string _gebyrkøb;
        string _medsamle;
        string _medkontingent;
        string _udgmoms;
        string _indgmoms;
        string _momsafr;
        string _ovfres;
        string _fejlkonto;
        /// <summary>
        /// _usertxtN and _userdefN are declared in numbered pairs from 1 to 6. Each member is
        /// stored independently, so setting one member of a pair leaves the other untouched.
        /// </summary>
        string _usertxt1;
        string _userdef1;
        string _usertxt2;
        string _userdef2;
        string _usertxt3;
        string _userdef3;
        string _usertxt4;
        string _userdef4;
        string _usertxt5;
        string _userdef5;
        string _usertxt6;
        string _userdef6;
        /// <summary>
        /// _FinBilagNr, _FakNr and _OrdNr are plain ints that default to zero. The class never
        /// increments them, so callers advance any numbering by writing new values back.
        /// </summary>
        int _FinBilagNr;
        int _FakNr;
        int _OrdNr;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The properties from here on are capitalised, unlike the lowercase id above, and
        /// Gebyrsalg uses a lowercase s. Name-based lookups such as reflection are case sensitive
        /// by default, so they must use these exact spellings.
        /// </summary>
        public int Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public string Kasse
        {
            get { return _kasse; }
            set { _kasse = value; }
        }

        public string Bank
        {
            get { return _bank; }
            set { _bank = value; }
        }

        public string Giro
        {
            get { return _giro; }
            set { _giro = value; }
        }

        public string Gebyrsalg
        {
            get { return _gebyrsalg; }
            set { _gebyrsalg = value; }
        }

        public string Gebyrkøb
        {
            get { return _gebyrkøb; }
            set { _gebyrkøb = value; }
        }

        public string MedSamle
        {
            get { return _medsamle; }
            set { _medsamle = value; }
        }

        public string MedKontingent
        {
            get { return _medkontingent; }
            set { _medkontingent = value; }
        }

        public string UdgMoms
        {
            get { return _udgmoms; }
            set { _udgmoms = value; }
        }

        public string IndgMoms
        {
            get { return _indgmoms; }
            set { _indgmoms = value; }
        }

        public string MomsAfr
        {
            get { return _momsafr; }
            set { _momsafr = value; }
        }

        public string OvfRes
        {
            get { return _ovfres; }
            set { _ovfres = value; }
        }

        public string Fejlkonto
        {
            get { return _fejlkonto; }
            set { _fejlkonto = value; }
        }

        public string UserTxt1
        {
            get { return _usertxt1; }
            set { _usertxt1 = value; }
        }

        public string UserDef1
        {
            get { return _userdef1; }
            set { _userdef1 = value; }
        }

        public string UserTxt2
        {
            get { return _usertxt2; }
            set { _usertxt2 = value; }
        }

        public string UserDef2
        {
            get { return _userdef2; }
            set { _userdef2 = value; }
        }

        public string UserTxt3
        {
            get { return _usertxt3; }
            set { _usertxt3 = value; }
        }

        public string UserDef3
        {
            get { return _userdef3; }
            set { _userdef3 = value; }
        }

        public string UserTxt4
        {
            get { return _usertxt4; }
            set { _usertxt4 = value; }
        }

        public string UserDef4
        {
            get { return _userdef4; }
            set { _userdef4 = value; }
        }

        public string UserTxt5
        {
            get { return _usertxt5; }
            set { _usertxt5 = value; }
        }

        public string UserDef5
        {
            get { return _userdef5; }
            set { _userdef5 = value; }
        }

        public string UserTxt6
        {
            get { return _usertxt6; }
            set { _usertxt6 = value; }
        }

        public string UserDef6
        {
            get { return _userdef6; }
            set { _userdef6 = value; }
        }

        /// <summary>
        /// These counters are int and cannot hold null, unlike the Nullable&lt;int&gt; properties
        /// of the same names in FasteKonti_class, so converting from that class needs a rule for
        /// null.
        /// </summary>
        public int FinBilagNr
        {
            get { return _FinBilagNr; }
            set { _FinBilagNr = value; }
        }

        public int FakNr
        {
            get { return _FakNr; }
            set { _FakNr = value; }
        }

        public int OrdNr
        {
            get { return _OrdNr; }
            set { _OrdNr = value; }
        }
    }
}
