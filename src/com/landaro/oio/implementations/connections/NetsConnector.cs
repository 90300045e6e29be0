// Stand-in for the Nets e-invoice gateway, which this machine cannot reach: the "outbound"
// setting of the netsconnector section points it at a folder on this machine, and each sent
// document is delivered there as documentID.xml.
using System.IO;
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations.connections
{
    public class NetsConnector : ITransportConnector
    {
        public string Outbound { get; set; }

        public void Send(XmlDocument document, string documentID)
        {
            if (string.IsNullOrEmpty(Outbound))
                throw new GatewayException("netsconnector: outbound is not set");
            Directory.CreateDirectory(Outbound);
            document.Save(Path.Combine(Outbound, documentID + ".xml"));
        }
    }
}
