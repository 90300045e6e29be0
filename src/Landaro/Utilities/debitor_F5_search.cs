/*
 * Holds one row of string values for a search result as auto-properties with no logic, all null
 * until set.
 */
namespace Landaro.Utilities
{
    public class debitor_F5_search
    {
		public string DebitorNr{get;set;}
		public string Navn{get;set;}
		public string Adresse1{get;set;}
		public string PostNr{get;set;}
		public string Bynavn{get;set;}
		public string secvr{get;set;}
		public string Mobil{get;set;}
		public string DebitorNr_02{get;set;}
		public string EANNr{get;set;}
		public string KundeReference {get;set;}
		public string Search_content {get;set;}
    }
}
