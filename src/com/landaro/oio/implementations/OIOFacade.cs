using System.Configuration;
using System.IO;
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// Builds the OIOUBL document of a booked sales document and hands it to the connector named in
    /// oioubl.config beside the program.
    /// </summary>
    public class OIOFacade
    {
        /// <summary>
        /// documentType 5 gives a credit note, any other type an invoice. paymentType 1 adds the
        /// FI card 71 payment means. documentID names the sent document; attachment is an optional
        /// base64 PDF embedded in it. Throws when no connector is configured.
        /// </summary>
        public void CreateDocument(int documentType, string documentNo, string userName, int paymentType, string documentID, string attachment = "")
        {
            NES5Document document;
            if (documentType == 5)
                document = new NES5Creditnote(documentNo, userName, documentType);
            else
                document = new NES5Invoice(documentNo, userName, paymentType == 1 ? new FICardType71() : new PaymentMeans(), documentType);
            document.Attachment = attachment;
            XmlDocument xml = document.CreateDocument();

            ITransportConnector connector = TransportConnectorFactory.Create(OpenConfiguration());
            if (connector == null)
                throw new GatewayException("No OIOUBL connector is configured");
            connector.Send(xml, documentID);
        }

        private static Configuration OpenConfiguration()
        {
            Configuration exeConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = Path.Combine(Path.GetDirectoryName(exeConfig.FilePath), "oioubl.config");
            return ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }
    }
}
