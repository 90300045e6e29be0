/*
 * Maps an endpoint scheme and identifier type to an agency code, and builds the transport
 * connector named by the "connector" app setting. The factory logs that name, matches it
 * case-insensitively against three connector types, and loads the chosen one from the
 * configuration section of that name; an unknown name yields null.
 */
using System;

using com.landaro.oio.interfaces;
using com.landaro.oio.implementations.connections;
using com.landaro.oio.implementations;
using System.Configuration;
using com.landaro.diagnostics;

namespace com.landaro.oio.implementations
{
    public class RulesImpl : IRules
    {
        public string GetAgencyID(string schemeURL, string value)
        {
            // Only this scheme maps: GLN gives "9", DUNS gives "16", and any other value or scheme
            // falls through to the empty string.
            if (schemeURL.Equals("urn:oioubl:scheme:endpointid-1.1"))
                if (value.Equals("GLN"))
                    return "9";
                else if (value.Equals("DUNS"))
                    return "16";

            return "";
        }
    }

    public class TransportConnectorFactory
    {
        public static ITransportConnector Create(Configuration config)
        {
            Log log = new Log(Log.GetNewFileName("OIO"));
            string connector = config.AppSettings.Settings["connector"].Value;

            log.Write(LogType.Info, connector);
            // Matching is on the lowercased name, but the section lookup below passes the
            // setting's original casing.
            switch (connector.ToLower())
            {
                case "netsreceiveconnector":
                    return XmlSection<NetsReceiveConnector>.GetSection(connector, config);
                case "netsconnector":
                    return XmlSection<NetsConnector>.GetSection(connector, config);
                case "diskfileconnector":
                    return XmlSection<DiskFileConnector>.GetSection(connector, config);
                default:
                    return null;
            }
        }
    }
}
