/*
 * Holds one user record with Guid ids and api_key, login and contact strings, a role byte limited
 * to 0 to 255, an optional photo byte array and a hashed flag; the class has no logic.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class users
    {
        public int id { get; set; }
        public Guid user_id { get; set; }
        public Guid company_id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public Guid api_key { get; set; }
        public string key_id { get; set; }
        public byte role { get; set; }
        public byte[] photo { get; set; }
        public string parameter { get; set; }
        public bool hashed { get; set; }
    }
}
