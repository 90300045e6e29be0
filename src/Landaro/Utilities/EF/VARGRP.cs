/*
 * Holds one group record with Company, GruppeNr, Navn, Bemærkning, seven string fields whose names
 * contain FinansNr, a nullable Avance, an int Id and a Guid api_id; the class only stores these
 * values and checks none of them.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class VARGRP
    {
        public int Company { get; set; }
        public int GruppeNr { get; set; }
        public string Navn { get; set; }
        public string Bemærkning { get; set; }
        public string VareForbrugFinansNr { get; set; }
        public string LagerFinansNrAfgang { get; set; }
        public string LagerFinansNrTilgang { get; set; }
        public string VareSalgFinansNr { get; set; }
        public string VareKobFinansNr { get; set; }
        public string LagRegFinansNrAfgang { get; set; }
        public string LagRegFinansNrTilgang { get; set; }
        public decimal? Avance { get; set; }
        public int Id { get; set; }
        public Guid api_id { get; set; }
    }
}
