/*
 * Holds one group row in which GruppeNr is a short and Id is a separate int.
 */
namespace Landaro.Utilities.EF
{
    public class DEBGRP
    {
        public short GruppeNr { get; set; }
        public int Company { get; set; }
        public string Navn { get; set; }
        public string Bemærkning { get; set; }
        public string SamleFinansNr { get; set; }
        public int Id { get; set; }
    }
}
