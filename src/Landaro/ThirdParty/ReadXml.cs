/*
 * Turns SOAP response envelopes into plain result objects for two services: a company calendar
 * lookup and a preliminary VAT return submission. Each static method finds the SOAP Body and reads
 * the shared header fields and any FejlStruktur error entries into HovedOplysningerSvar. Only when
 * no error entry exists does it go on to read the service-specific payload. Element lookups use
 * Descendants, so each value is the first matching element at any depth under Body, in document
 * order. The nested classes are plain property holders that both parsers fill, and nothing is
 * shared between calls.
 */
using Landaro.Functions;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Xml.Linq;
using System.Web;
using System.Security.Cryptography;


namespace Landaro.ThirdParty
{
    public class ReadXml
    {
        /// <summary>
        /// When XMLContent is null, returns a VirksomhedKalenderHent_O with every property null.
        /// Otherwise it fills the header, then either the error list or the SE number, PligtKode
        /// and one frequency entry with its deadlines.
        /// </summary>
        public static VirksomhedKalenderHent_O VirksomhedKalenderHentBody(XElement XMLContent)
        {
            VirksomhedKalenderHent_O ReturnObj = new VirksomhedKalenderHent_O();
            if (XMLContent != null)
            {
                // s0 is the standard SOAP 1.1 envelope namespace, and the others qualify the
                // header, company and calendar elements read below. A name matches only when both
                // its namespace and its local name agree.
                XNamespace s0 = "http://schemas.xmlsoap.org/soap/envelope/";
                XNamespace urn = "urn:oio:skat:nemvirksomhed:ws:1.0.0";
                XNamespace ns1 = "http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/";
                XNamespace ns2 = "http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/";
                XNamespace urn1 = "urn:oio:skat:nemvirksomhed:1.0.0";

                try
                {
                    XName BodyNodeName = s0 + "Body";
                    XElement Body = XMLContent.Descendants().Where(node => node.Name == BodyNodeName).FirstOrDefault();

                    HovedOplysningerSvar You = new HovedOplysningerSvar();

                    // The three header values are read before the error check, so they appear in
                    // both the error result and the success result.
                    You.TransaktionIdentifikator = Body.Descendants().Where(node => node.Name == ns1 + "TransaktionIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                    You.ServiceIdentifikator = Body.Descendants().Where(node => node.Name == ns1 + "ServiceIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                    You.TransaktionTid = Body.Descendants().Where(node => node.Name == ns1 + "TransaktionTid").FirstOrDefault().Value.ToString() ?? "";

                    List<FejlStruktur> L1 = new List<FejlStruktur>();
                    // The list is attached before it is filled, so a response without errors
                    // yields an empty list rather than null.
                    You.FejlStruktur = L1;

                    List<XElement> L2 = Body.Descendants().Where(node => node.Name == ns1 + "FejlStruktur").ToList();

                    // Any FejlStruktur element at all selects the error branch, and the payload
                    // properties then stay null. Callers can test the count of
                    // HovedOplysningerSvar.FejlStruktur to tell the two outcomes apart.
                    if (L2.Count != 0)
                    {
                        foreach (XElement ErrorNode in L2)
                        {
                            FejlStruktur ZL1 = new FejlStruktur();

                            ZL1.FejlIdentifikator = ErrorNode.Descendants().Where(node => node.Name == ns1 + "FejlIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                            ZL1.FejlTekst = ErrorNode.Descendants().Where(node => node.Name == ns1 + "FejlTekst").FirstOrDefault().Value.ToString() ?? "";

                            L1.Add(ZL1);
                        }

                        ReturnObj.HovedOplysningerSvar = You;
                    }
                    else
                    {
                        ReturnObj.HovedOplysningerSvar = You;
                        ReturnObj.VirksomhedSENummerIdentifikator = Body.Descendants().Where(node => node.Name == ns2 + "VirksomhedSENummerIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                        ReturnObj.PligtKode = Body.Descendants().Where(node => node.Name == urn1 + "PligtKode").FirstOrDefault().Value.ToString() ?? "";

                        List<AngivelseFrekvens> L3 = new List<AngivelseFrekvens>();
                        ReturnObj.AngivelseFrekvensListe = L3;

                        // Exactly one AngivelseFrekvens is built, from the first frequency date
                        // and the first type code under Body, even if the response contains
                        // several.
                        AngivelseFrekvens ZL1 = new AngivelseFrekvens();
                        L3.Add(ZL1);

                        ZL1.AngivelseFrekvensForholdGyldigFraDate = Body.Descendants().Where(node => node.Name == urn1 + "AngivelseFrekvensForholdGyldigFraDate").FirstOrDefault().Value.ToString() ?? "";
                        ZL1.AngivelseFrekvensTypeCode = Body.Descendants().Where(node => node.Name == urn1 + "AngivelseFrekvensTypeCode").FirstOrDefault().Value.ToString() ?? "";

                        // Deadline nodes are gathered from the whole Body, not from inside a
                        // frequency element. With two frequency blocks holding two deadlines each,
                        // all four end up under the single entry built above.
                        List<XElement> L4 = Body.Descendants().Where(node => node.Name == urn + "AngivelseBetalingFristDato").ToList();

                        List<AngivelseBetalingFristDato> L5 = new List<AngivelseBetalingFristDato>();
                        ZL1.AngivelseBetalingFristDatoListe = L5;
                        foreach (XElement AngivelseBetalingFristNode in L4)
                        {
                            AngivelseBetalingFristDato ZL2 = new AngivelseBetalingFristDato();

                            // These dates are searched inside each deadline node, so each pair
                            // comes from the same AngivelseBetalingFristDato element.
                            ZL2.AngivelseFristKalenderFristDato = AngivelseBetalingFristNode.Descendants().Where(node => node.Name == urn1 + "AngivelseFristKalenderFristDato").FirstOrDefault().Value.ToString() ?? "";
                            ZL2.AngivelseFristKalenderBetalingDato = AngivelseBetalingFristNode.Descendants().Where(node => node.Name == urn1 + "AngivelseFristKalenderBetalingDato").FirstOrDefault().Value.ToString() ?? "";

                            L5.Add(ZL2);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    
                }
            }

            return ReturnObj;
        }

        /// <summary>
        /// Holds the result of VirksomhedKalenderHentBody; only HovedOplysningerSvar is set when
        /// the response carries errors.
        /// </summary>
        public class VirksomhedKalenderHent_O
        {
            public HovedOplysningerSvar HovedOplysningerSvar { get; set; }
            public string VirksomhedSENummerIdentifikator { get; set; }
            public string PligtKode { get; set; }
            public List<AngivelseFrekvens> AngivelseFrekvensListe { get; set; }
        }

        /// <summary>
        /// Uses the same header and error handling as VirksomhedKalenderHentBody, but on success it
        /// reads only the TransaktionIdentifier returned for the submitted preliminary return.
        /// </summary>
        public static ModtagMomsangivelseForeloebig_O ModtagMomsangivelseForeloebigBody(XElement XMLContent)
        {
            ModtagMomsangivelseForeloebig_O ReturnObj = new ModtagMomsangivelseForeloebig_O();
            if (XMLContent != null)
            {
                XNamespace s0 = "http://schemas.xmlsoap.org/soap/envelope/";
                XNamespace urn = "urn:oio:skat:nemvirksomhed:ws:1.0.0";
                XNamespace ns1 = "http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/";
                XNamespace ns2 = "http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/";
                XNamespace urn1 = "urn:oio:skat:nemvirksomhed:1.0.0";

                try
                {
                    XName BodyNodeName = s0 + "Body";
                    XElement Body = XMLContent.Descendants().Where(node => node.Name == BodyNodeName).FirstOrDefault();

                    HovedOplysningerSvar You = new HovedOplysningerSvar();

                    You.TransaktionIdentifikator = Body.Descendants().Where(node => node.Name == ns1 + "TransaktionIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                    You.ServiceIdentifikator = Body.Descendants().Where(node => node.Name == ns1 + "ServiceIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                    You.TransaktionTid = Body.Descendants().Where(node => node.Name == ns1 + "TransaktionTid").FirstOrDefault().Value.ToString() ?? "";

                    List<FejlStruktur> L1 = new List<FejlStruktur>();
                    You.FejlStruktur = L1;

                    List<XElement> L2 = Body.Descendants().Where(node => node.Name == ns1 + "FejlStruktur").ToList();

                    if (L2.Count != 0)
                    {
                        foreach (XElement ErrorNode in L2)
                        {
                            FejlStruktur ZL1 = new FejlStruktur();

                            ZL1.FejlIdentifikator = ErrorNode.Descendants().Where(node => node.Name == ns1 + "FejlIdentifikator").FirstOrDefault().Value.ToString() ?? "";
                            ZL1.FejlTekst = ErrorNode.Descendants().Where(node => node.Name == ns1 + "FejlTekst").FirstOrDefault().Value.ToString() ?? "";

                            L1.Add(ZL1);
                        }

                        ReturnObj.HovedOplysningerSvar = You;
                    }
                    else
                    {
                        ReturnObj.HovedOplysningerSvar = You;

                        // This local name ends in "Identifier" and sits in the urn1 namespace,
                        // unlike the header's TransaktionIdentifikator in ns1, so the two are
                        // separate values.
                        XName NodeName = urn1 + "TransaktionIdentifier";
                        XElement Node = Body.Descendants().Where(node => node.Name == NodeName).FirstOrDefault();
                        // Unlike the header reads, this element is optional. When it is absent,
                        // TransaktionIdentifier stays null while HovedOplysningerSvar is still
                        // set.
                        if (Node != null)
                        {
                            ReturnObj.TransaktionIdentifier = Node.Value.ToString() ?? "";
                        }
                    }
                }
                catch (Exception Ex)
                {
                    
                }
            }

            return ReturnObj;
        }

        /// <summary>
        /// Holds the result of ModtagMomsangivelseForeloebigBody; TransaktionIdentifier is null on
        /// error or when the element is absent.
        /// </summary>
        public class ModtagMomsangivelseForeloebig_O
        {
            public HovedOplysningerSvar HovedOplysningerSvar { get; set; }
            public string TransaktionIdentifier { get; set; }
        }

        /// <summary>
        /// Header shared by both responses; FejlStruktur holds one entry per error element, in
        /// document order.
        /// </summary>
        public class HovedOplysningerSvar
        {
            public string TransaktionIdentifikator { get; set; }
            public string ServiceIdentifikator { get; set; }
            public string TransaktionTid { get; set; }

            public List<FejlStruktur> FejlStruktur { get; set; }
        }

        public class FejlStruktur
        {
            public string FejlIdentifikator { get; set; }
            public string FejlTekst { get; set; }
        }

        /// <summary>
        /// One reporting frequency, together with the deadline pairs read for it.
        /// </summary>
        public class AngivelseFrekvens
        {
            public string AngivelseFrekvensForholdGyldigFraDate { get; set; }
            public string AngivelseFrekvensTypeCode { get; set; }

            public List<AngivelseBetalingFristDato> AngivelseBetalingFristDatoListe { get; set; }

        }

        public class AngivelseBetalingFristDato
        {
            public string AngivelseFristKalenderFristDato { get; set; }
            public string AngivelseFristKalenderBetalingDato { get; set; }
        }
    }
}
