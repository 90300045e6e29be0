namespace Landaro.Functions
{
    /// <summary>Payment terms (BETALBET).</summary>
    public class Betalingsbetingelser : RegisterForm
    {
        public Betalingsbetingelser() : base("BETALBET", "id", true, true) { Name = "Betalingsbetingelser"; }
    }

    /// <summary>Postal codes and cities (ZIP), shared by all companies.</summary>
    public class zipcodes : RegisterForm
    {
        public zipcodes() : base("ZIP", "PostNr", false, false) { Name = "zipcodes"; }
    }

    /// <summary>Countries, shared by all companies.</summary>
    public class countries : RegisterForm
    {
        public countries() : base("Countries", "Country_ID", true, false) { Name = "countries"; }
    }

    /// <summary>Fixed texts (TextArchiv) of one module and form.</summary>
    public class TextArchiv : RegisterForm
    {
        public TextArchiv(string modul, string form) : base("TextArchiv", "id", true, true)
        {
            Name = "TextArchiv";
            FixedValues["modul"] = modul;
            FixedValues["Form"] = form;
        }
    }

    /// <summary>Number series (NummerSerie).</summary>
    public class NumSeries : RegisterForm
    {
        public NumSeries() : base("NummerSerie", "Id", true, true) { Name = "NumSeries"; }
    }

    /// <summary>Sales posting accounts by item and customer group (KONTSALE).</summary>
    public class Salgskontering : RegisterForm
    {
        public Salgskontering() : base("KONTSALE", "Id", true, true) { Name = "Salgskontering"; }
    }

    /// <summary>Customer margin groups (DebitorAvanceGroup).</summary>
    public class DebitorAvanceGroup : RegisterForm
    {
        public DebitorAvanceGroup() : base("DebitorAvanceGroup", "id", true, true) { Name = "DebitorAvanceGroup"; }
    }

    /// <summary>Customer discount groups (DebitorDiscountGroup).</summary>
    public class DebitorDiscountGroup : RegisterForm
    {
        public DebitorDiscountGroup() : base("DebitorDiscountGroup", "Id", true, true) { Name = "DebitorDiscountGroup"; }
    }

    /// <summary>Currencies and rates (VALUTA).</summary>
    public class Valutakartotek : RegisterForm
    {
        public Valutakartotek() : base("VALUTA", "Id", true, true) { Name = "Valutakartotek"; }
    }
}

namespace Landaro.Functions
{
    /// <summary>Document templates: the documents (Documents) kept under master data (Stamdata).</summary>
    public class DocumentsTemplates : RegisterForm
    {
        public DocumentsTemplates() : base("Documents", "DocumentId", true, true)
        {
            Name = "DocumentsTemplates";
            Text = "Dokumentskabeloner";
            FixedValues["FromModule"] = (int)Landaro.Utilities.DocumentFromModule.modMasterData;
        }
    }
}
