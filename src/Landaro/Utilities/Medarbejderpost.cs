/*
 * Holds one record of sixteen values in private fields, each exposed by a public property named
 * like the field without the underscore. The getters and setters only read and write the field,
 * with no checks, so null strings and negative amounts are stored as given. A new instance starts
 * with the numbers at 0, closed false, the strings null and dato at DateTime.MinValue.
 */
using System;

namespace Landaro.Utilities
{
    public class Medarbejderpost
    {
        private int _id;
        private int _company;
        private DateTime _dato;
        private int _bilagsnr;
        private string _tekst;
        private string _kontonr;
        /// <summary>
        /// The belobrv and belobval pairs are stored separately; nothing here converts one into the
        /// other through kurs.
        /// </summary>
        private decimal _belobrv;
        private decimal _momsbelobrv;
        private string _valuta;
        private decimal _belobval;
        private decimal _momsbelobval;
        /// <summary>
        /// Defaults to 0, so multiplying an amount by an unset kurs gives 0 rather than the amount.
        /// </summary>
        private decimal _kurs;
        private string _dim;
        private string _bilagstype;
        private int _udligningsid;
        private bool _closed;

        public int id { get { return _id; } set { _id = value; } }
        public int company { get { return _company; } set { _company = value; } }
        public DateTime dato { get { return _dato; } set { _dato = value; } }
        public int bilagsnr { get { return _bilagsnr; } set { _bilagsnr = value; } }
        public string tekst { get { return _tekst; } set { _tekst = value; } }
        public string kontonr { get { return _kontonr; } set { _kontonr = value; } }
        public decimal belobrv { get { return _belobrv; } set { _belobrv = value; } }
        public decimal momsbelobrv { get { return _momsbelobrv; } set { _momsbelobrv = value; } }
        public string valuta { get { return _valuta; } set { _valuta = value; } }
        public decimal belobval { get { return _belobval; } set { _belobval = value; } }
        public decimal momsbelobval { get { return _momsbelobval; } set { _momsbelobval = value; } }
        public decimal kurs { get { return _kurs; } set { _kurs = value; } }
        public string dim { get { return _dim; } set { _dim = value; } }
        public string bilagstype { get { return _bilagstype; } set { _bilagstype = value; } }
        public int udligningsid { get { return _udligningsid; } set { _udligningsid = value; } }
        /// <summary>
        /// False on a new instance until the caller sets it.
        /// </summary>
        public bool closed { get { return _closed; } set { _closed = value; } }
    }
}
