/*
 * Builds SOAP requests for three VAT operations and posts them with a client certificate. Each
 * request class passes its operation name and company number to MomsApiRequest, whose Write emits
 * the shared header and then calls the subclass's WriteContent for the operation fields.
 * ApiClient.CallService wraps whatever an IPayloadWriter emits in a soap Envelope and Body, posts
 * it as UTF-8 text/xml and parses the reply into an XElement.
 */
using Landaro.Utilities.EF;
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace Landaro.ThirdParty
{
    /// <summary>
    /// The tax authority's VAT return service (VirksomhedKalenderHent, ModtagMomsangivelseForeloebig,
    /// MomsangivelseKvitteringHent): the client that posts a request in a SOAP
    /// envelope with the company's certificate, and the writers of the three requests.
    /// </summary>
    public enum AngivelseFrekvensTypeKode
    {
        /// <summary>
        /// No member has the value 0, so default(AngivelseFrekvensTypeKode) is none of the named
        /// codes.
        /// </summary>
        Kvartalsvis = 1,
        Maanedlig = 2,
        Halvårlig = 3,
        Halvaars = 4,
        Aarligt = 5,
        UdenAngivelsePligt = 6,
        Ukendt = 7
    }

    public class ApiClient : IApiClient
    {
        /// <summary>
        /// SOAP 1.1 envelope namespace, bound to the prefix "soap" on the Envelope element.
        /// </summary>
        public const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly Shared_forms.Settings _settings;

        public ApiClient(Shared_forms.Settings settings)
        {
            _settings = settings;
        }

        /// <summary>Posts the request in a SOAP envelope to the endpoint and returns the reply's envelope.</summary>
        public async Task<XElement> CallService(IPayloadWriter payloadWriter, string endpoint)
        {
            // The envelope is built in memory, and the writer's using block must end before
            // text.ToString() so the closing tags are flushed into the StringWriter.
            var text = new System.IO.StringWriter();
            using (var writer = new XmlTextWriter(text))
            {
                writer.WriteStartElement("soap", "Envelope", Soap);
                writer.WriteStartElement("soap", "Body", Soap);
                payloadWriter.Write(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            var handler = new HttpClientHandler { ClientCertificateOptions = ClientCertificateOption.Manual };
            // The certificate is read from the PKCS#12 file on every call, and a null password is
            // passed as an empty string. A wrong path or password makes the X509Certificate2
            // constructor throw before anything is sent.
            handler.ClientCertificates.Add(new X509Certificate2(_settings.PathPKCS12, _settings.PasswordPKCS12 ?? ""));
            using (var http = new HttpClient(handler))
            {
                // Each call creates its own handler and HttpClient, so the certificate is attached
                // to this request only.
                var response = await http.PostAsync(endpoint, new StringContent(text.ToString(), Encoding.UTF8, "text/xml"));
                // XElement.Parse throws an XmlException when the reply body is not well-formed
                // XML.
                return XElement.Parse(await response.Content.ReadAsStringAsync());
            }
        }
    }

    /// <summary>The head and company that every request starts with.</summary>
    public abstract class MomsApiRequest : IPayloadWriter
    {
        /// <summary>
        /// Namespace of the operation element; the next three are the namespaces of the header, the
        /// company number and the operation fields.
        /// </summary>
        public const string Ws = "urn:oio:skat:nemvirksomhed:ws:1.0.0";
        public const string Kontekst = "http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/";
        public const string Virksomhed = "http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/";
        public const string Moms = "urn:oio:skat:nemvirksomhed:1.0.0";

        private readonly string _name;
        private readonly string _cvrNr;

        protected MomsApiRequest(string name, string cvrNr)
        {
            _name = name;
            _cvrNr = cvrNr;
        }

        public void Write(XmlTextWriter writer)
        {
            // The root is the operation name plus "_I", e.g. "VirksomhedKalenderHent_I" for
            // VirksomhedKalenderHentWriter.
            writer.WriteStartElement("urn", _name + "_I", Ws);
            writer.WriteStartElement("ns", "HovedOplysninger", Kontekst);
            // A new GUID on each Write, so writing the same request object twice gives two
            // transaction ids.
            writer.WriteElementString("TransaktionIdentifikator", Kontekst, Guid.NewGuid().ToString());
            // Local time with no offset and no fractional seconds.
            writer.WriteElementString("TransaktionTid", Kontekst, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            writer.WriteEndElement();
            writer.WriteElementString("VirksomhedSENummerIdentifikator", Virksomhed, _cvrNr);
            // Operation fields follow the header and company number inside the same root element.
            WriteContent(writer);
            writer.WriteEndElement();
        }

        protected abstract void WriteContent(XmlTextWriter writer);
    }

    public class VirksomhedKalenderHentWriter : MomsApiRequest
    {
        private readonly string _fra, _til;

        /// <summary>
        /// Both dates are kept as strings and written unchanged, so no format check happens here.
        /// </summary>
        public VirksomhedKalenderHentWriter(string cvrNr, string angivelsePeriodeFraDato, string angivelsePeriodeTilDato) : base("VirksomhedKalenderHent", cvrNr)
        {
            _fra = angivelsePeriodeFraDato;
            _til = angivelsePeriodeTilDato;
        }

        protected override void WriteContent(XmlTextWriter writer)
        {
            writer.WriteElementString("AngivelsePeriodeFraDato", Moms, _fra);
            writer.WriteElementString("AngivelsePeriodeTilDato", Moms, _til);
        }
    }

    public class ModtagMomsangivelseForeloebig : MomsApiRequest
    {
        private readonly string _start, _slut;
        private readonly VatDeclaration _declaration;

        public ModtagMomsangivelseForeloebig(string cvrNr, string angivelsePeriodeStart, string angivelsePeriodeSlut, VatDeclaration declaration) : base("ModtagMomsangivelseForeloebig", cvrNr)
        {
            _start = angivelsePeriodeStart;
            _slut = angivelsePeriodeSlut;
            _declaration = declaration;
        }

        protected override void WriteContent(XmlTextWriter writer)
        {
            writer.WriteElementString("AngivelsePeriodeFraDato", Moms, _start);
            writer.WriteElementString("AngivelsePeriodeTilDato", Moms, _slut);
            var d = _declaration;
            // The array order is the order in which the 17 amount elements are written.
            var amounts = new (string, int?)[]
            {
                ("SalgsMomsBeloeb", d.SalgsMomsBeloeb), ("KoebsMomsBeloeb", d.KoebsMomsBeloeb), ("MomsEUYdelserBeloeb", d.MomsEUYdelserBeloeb),
                ("MomsEUKoebBeloeb", d.MomsEUKoebBeloeb), ("EUKoebBeloeb", d.EUKoebBeloeb), ("EUKoebYdelseBeloeb", d.EUKoebYdelseBeloeb),
                ("EUSalgBeloebVarerBeloeb", d.EUSalgBeloebVarerBeloeb), ("IkkeEUSalgBeloebVarerBeloeb", d.IkkeEUSalgBeloebVarerBeloeb),
                ("EUSalgYdelseBeloeb", d.EUSalgYdelseBeloeb), ("EksportOmsaetningBeloeb", d.EksportOmsaetningBeloeb), ("OlieAfgiftBeloeb", d.OlieAfgiftBeloeb),
                ("ElAfgiftBeloeb", d.ElAfgiftBeloeb), ("GasAfgiftBeloeb", d.GasAfgiftBeloeb), ("KulAfgiftBeloeb", d.KulAfgiftBeloeb),
                ("CO2AfgiftBeloeb", d.CO2AfgiftBeloeb), ("VandAfgiftBeloeb", d.VandAfgiftBeloeb), ("AfgiftTilsvarBeloeb", d.AfgiftTilsvarBeloeb)
            };
            foreach (var (name, value) in amounts)
                writer.WriteElementString(name, Moms, Convert.ToString(value ?? 0));
        }
    }

    public class MomsangivelseKvitteringHent : MomsApiRequest
    {
        private readonly string _transaktionIdentifier;

        public MomsangivelseKvitteringHent(string cvrNr, string transaktionIdentifier) : base("MomsangivelseKvitteringHent", cvrNr)
        {
            _transaktionIdentifier = transaktionIdentifier;
        }

        protected override void WriteContent(XmlTextWriter writer)
        {
            writer.WriteElementString("TransaktionIdentifier", Moms, _transaktionIdentifier);
        }
    }
}
