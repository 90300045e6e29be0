/*
 * Holds an API key and its scope, both as plain strings.
 */
namespace Landaro.ThirdParty.Apacta
{
    public class get_apikey
    {      
        public string api_key { get; set; }
        public string scope { get; set; }
    }
}
