/*
 * Carries one posting record as a mutable data object with ten private fields, each exposed
 * through a lowercase property that returns or stores it without checks. Nothing here computes,
 * links or persists values.
 */
using System;
namespace Landaro.Utilities
{
    public class UdlignPost
    {
        /// <summary>
        /// id, transAkt and postRef are long while company and postType are int, so narrowing any
        /// of the long values to int needs an explicit cast.
        /// </summary>
        long _id;
        int _company;
        int _postType;
        string _kontoNr;
        long _transAkt;
        /// <summary>
        /// _dato defaults to DateTime.MinValue when it is never set, which callers may need to
        /// treat as no date.
        /// </summary>
        DateTime _dato;
        /// <summary>
        /// The two amounts are independent decimals; neither is derived from the other, so both
        /// must be set.
        /// </summary>
        decimal _belobrv;
        decimal _belobval;
        /// <summary>
        /// _ophaevet defaults to false and changes only when its setter is called.
        /// </summary>
        bool _ophaevet;
        long _postRef;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }
        public int postType
        {
            get
            {
                return _postType;
            }
            set
            {
                _postType = value;
            }
        }
        public string kontoNr
        {
            get
            {
                return _kontoNr;
            }
            set
            {
                _kontoNr = value;
            }
        }
        public long transAkt
        {
            get
            {
                return _transAkt;
            }
            set
            {
                _transAkt = value;
            }
        }
        public DateTime dato
        {
            get
            {
                return _dato;
            }
            set
            {
                _dato = value;
            }
        }
        public decimal belobrv
        {
            get
            {
                return _belobrv;
            }
            set
            {
                _belobrv = value;
            }
        }
        public decimal belobval
        {
            get
            {
                return _belobval;
            }
            set
            {
                _belobval = value;
            }
        }
        public bool ophaevet
        {
            get
            {
                return _ophaevet;
            }
            set
            {
                _ophaevet = value;
            }
        }
        public long postRef
        {
            get
            {
                return _postRef;
            }
            set
            {
                _postRef = value;
            }
        }
    }
}
