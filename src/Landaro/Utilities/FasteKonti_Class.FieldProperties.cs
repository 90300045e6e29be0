/*
 * Stores one record of account settings for a company as a mutable object. It holds an integer id
 * and company, a set of string-valued account fields, six UserTxt and UserDef pairs, and three
 * further integer fields. Every public property is a plain getter and setter over its own private
 * field, with no validation, conversion or side effect, so reading a value returns exactly what
 * was last assigned. Integer fields start at 0 and string fields start as null, so a caller that
 * reads a property before setting it must handle null.
 */
using System.Data.Odbc;
using GlobalCacheAll;


namespace Landaro.Utilities {
    public class FasteKonti_Class {
        /// <summary>
        /// None of the backing fields is initialized, so they take their type defaults and a new
        /// instance holds only zeros and nulls.
        /// </summary>
        private int _id;
        private int _company;
        private string _kasse;
        private string _bank;
        private string _giro;
        private string _gebyrsalg;
        private string _gebyrkøb;
        private string _medsamle;
        private string _medkontingent;
        private string _udgmoms;
        private string _indgmoms;
        private string _momsafr;
        private string _ovfres;
        private string _fejlkonto;
        /// <summary>
        /// The user fields come in numbered pairs from 1 to 6; each pair is just two separate
        /// strings, and the class does not relate UserTxt to UserDef in any way.
        /// </summary>
        private string _usertxt1;
        private string _userdef1;
        private string _usertxt2;
        private string _userdef2;
        private string _usertxt3;
        private string _userdef3;
        private string _usertxt4;
        private string _userdef4;
        private string _usertxt5;
        private string _userdef5;
        private string _usertxt6;
        private string _userdef6;

        /// <summary>
        /// These three fields hold integers rather than strings; like the other fields, they are
        /// exposed unchanged through the properties at the end of the class.
        /// </summary>
        private int _FinBilagNr;
        private int _FakNr;
        private int _OrdNr;




        /// <summary>
        /// This property name is lower-case while every other property starts with a capital, so
        /// code that binds or maps by name must use id exactly as written.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        /// <summary>
        /// The property name and its backing field both contain the letter ø, so any code that maps
        /// columns or serializes by name must keep that character.
        /// </summary>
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
        /// These properties differ from the string settings only in type; setting one does not
        /// change the others or any string field.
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
