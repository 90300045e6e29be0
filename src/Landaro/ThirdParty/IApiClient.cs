/*
 * Defines an XML service call contract: a payload writer writes the request into an XmlTextWriter,
 * and CallService asynchronously returns an XElement for an endpoint.
 */
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace Landaro.ThirdParty
{
    public interface IApiClient
    {
        Task<XElement> CallService(IPayloadWriter payloadWriter, string endpoint);
    }

    public interface IPayloadWriter
    {
        void Write(XmlTextWriter writer);
    }
}
