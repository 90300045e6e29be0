// Stand-in for the receiving side of the Nets e-invoice gateway: the "inbound" setting of the
// netsreceiveconnector section names a folder on this machine from which documents are read.
// It receives only, so sending through it fails with a GatewayException.
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations.connections
{
    public class NetsReceiveConnector : ITransportConnector
    {
        public string Inbound { get; set; }

        public void Send(XmlDocument document, string documentID)
        {
            throw new GatewayException("netsreceiveconnector only receives documents (" + Inbound + "); " + documentID + " was not sent");
        }
    }
}
