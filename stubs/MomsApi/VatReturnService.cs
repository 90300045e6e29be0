// Stand-in for the tax authority's VAT return web service (VirksomhedKalenderHent, ModtagMomsangivelseForeloebig,
// MomsangivelseKvitteringHent, SOAP over HTTP). It knows the companies (SE numbers) it was given, all quarterly
// filers: the calendar lists the quarters of the period asked for with their deadlines (the 1st of the third month
// after the quarter), a preliminary return for a quarter of a known company is kept under a new transaction id,
// and a receipt is given for a kept return. Anything else is answered with an error entry (FejlStruktur).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MomsApi
{
    public sealed class VatReturnService : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:5481/";
        public const string QuarterlyCode = "1";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ws = "urn:oio:skat:nemvirksomhed:ws:1.0.0";
        private static readonly XNamespace Kontekst = "http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/";
        private static readonly XNamespace Virksomhed = "http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/";
        private static readonly XNamespace Moms = "urn:oio:skat:nemvirksomhed:1.0.0";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        /// <summary>The SE numbers of the companies registered for VAT.</summary>
        public HashSet<string> Companies { get; } = new HashSet<string>();

        /// <summary>The preliminary returns received, by the transaction id they were given.</summary>
        public ConcurrentDictionary<string, XElement> Returns { get; } = new ConcurrentDictionary<string, XElement>();

        /// <summary>The transaction ids that receipts were given for, in order.</summary>
        public ConcurrentQueue<string> Receipts { get; } = new ConcurrentQueue<string>();

        public string Prefix { get; }

        public VatReturnService(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "VatReturnService" };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                string reply;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    reply = Answer(XElement.Parse(reader.ReadToEnd())).ToString();
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private XElement Answer(XElement envelope)
        {
            XElement request = envelope.Element(Soap + "Body").Elements().First();
            string service = request.Name.LocalName.Replace("_I", "");
            string se = (string)request.Element(Virksomhed + "VirksomhedSENummerIdentifikator");
            var head = new XElement(Kontekst + "HovedOplysningerSvar",
                new XElement(Kontekst + "TransaktionIdentifikator", (string)request.Descendants(Kontekst + "TransaktionIdentifikator").FirstOrDefault()),
                new XElement(Kontekst + "ServiceIdentifikator", service),
                new XElement(Kontekst + "TransaktionTid", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")));
            var answer = new XElement(Ws + (service + "_O"), head);
            if (!Companies.Contains(se))
                return Envelope(answer, head, "SE-nummer " + se + " er ikke registreret for moms");
            switch (service)
            {
                case "VirksomhedKalenderHent":
                    DateTime from = Date(request, "AngivelsePeriodeFraDato"), to = Date(request, "AngivelsePeriodeTilDato");
                    var deadlines = new XElement(Ws + "AngivelseBetalingFristDatoListe");
                    for (DateTime q = new DateTime(from.Year, (from.Month - 1) / 3 * 3 + 1, 1); q <= to; q = q.AddMonths(3))
                    {
                        string deadline = q.AddMonths(5).ToString("yyyy-MM-dd");
                        deadlines.Add(new XElement(Ws + "AngivelseBetalingFristDato",
                            new XElement(Moms + "AngivelseFristKalenderFristDato", deadline),
                            new XElement(Moms + "AngivelseFristKalenderBetalingDato", deadline)));
                    }
                    answer.Add(new XElement(Virksomhed + "VirksomhedSENummerIdentifikator", se),
                        new XElement(Moms + "PligtKode", "MOMS"),
                        new XElement(Ws + "AngivelseFrekvensListe",
                            new XElement(Moms + "AngivelseFrekvensForholdGyldigFraDate", from.ToString("yyyy-MM-dd")),
                            new XElement(Moms + "AngivelseFrekvensTypeCode", QuarterlyCode), deadlines));
                    break;
                case "ModtagMomsangivelseForeloebig":
                    DateTime start = Date(request, "AngivelsePeriodeFraDato"), end = Date(request, "AngivelsePeriodeTilDato");
                    if (start.Day != 1 || (start.Month - 1) % 3 != 0 || end != start.AddMonths(3).AddDays(-1))
                        return Envelope(answer, head, "Perioden " + start.ToString("yyyy-MM-dd") + " - " + end.ToString("yyyy-MM-dd") + " er ikke en angivelsesperiode");
                    string id = Guid.NewGuid().ToString();
                    Returns[id] = request;
                    answer.Add(new XElement(Moms + "TransaktionIdentifier", id));
                    break;
                case "MomsangivelseKvitteringHent":
                    string transaction = (string)request.Element(Moms + "TransaktionIdentifier");
                    if (transaction == null || !Returns.TryGetValue(transaction, out XElement kept))
                        return Envelope(answer, head, "Ingen angivelse med transaktion " + transaction);
                    Receipts.Enqueue(transaction);
                    answer.Add(kept.Elements().Where(e => e.Name.Namespace == Moms));
                    break;
                default:
                    return Envelope(answer, head, "Ukendt service " + service);
            }
            return Envelope(answer, head, null);
        }

        private static DateTime Date(XElement request, string name) =>
            DateTime.TryParse((string)request.Element(Moms + name), out DateTime d) ? d : DateTime.MinValue;

        private static XElement Envelope(XElement answer, XElement head, string error)
        {
            if (error != null)
                head.Add(new XElement(Kontekst + "FejlStruktur",
                    new XElement(Kontekst + "FejlIdentifikator", "1"),
                    new XElement(Kontekst + "FejlTekst", error)));
            return new XElement(Soap + "Envelope", new XElement(Soap + "Body", answer));
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
