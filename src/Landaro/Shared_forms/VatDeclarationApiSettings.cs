namespace Landaro.Shared_forms
{
    /// <summary>
    /// The settings and endpoints of the tax authority's VAT return service that VatDeclarationApi reads from
    /// Certifikat\MomsAPI\appsettings.json or the environment (sections "Settings" and "Endpoints").
    /// </summary>
    public class Settings
    {
        /// <summary>The company's certificate (PKCS#12) and its password.</summary>
        public string PathPKCS12 { get; set; }
        public string PasswordPKCS12 { get; set; }
        /// <summary>The same certificate as PEM.</summary>
        public string PathPEM { get; set; }
    }

    public class Endpoints
    {
        public string VirksomhedKalenderHent { get; set; }
        public string ModtagMomsangivelseForeloebig { get; set; }
        public string MomsangivelseKvitteringHent { get; set; }
    }
}
