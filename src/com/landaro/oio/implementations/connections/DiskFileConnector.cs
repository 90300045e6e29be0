using System.IO;
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations.connections
{
    /// <summary>
    /// Writes each document as documentID.xml into the outbound folder named in the configuration
    /// section (key "outbound"), where the sending jobs pick the files up.
    /// </summary>
    public class DiskFileConnector : ITransportConnector
    {
        public string Outbound { get; set; }

        public void Send(XmlDocument document, string documentID)
        {
            if (string.IsNullOrEmpty(Outbound))
                throw new GatewayException("diskfileconnector: outbound folder is not set");
            Directory.CreateDirectory(Outbound);
            document.Save(Path.Combine(Outbound, documentID + ".xml"));
        }
    }
}
