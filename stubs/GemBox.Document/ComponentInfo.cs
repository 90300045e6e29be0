// Stand-in for GemBox.Document (no registry serves it). The program only makes the component's licence call and
// builds no document with it; the key is kept as given and unlocks nothing.
namespace GemBox.Document
{
    public static class ComponentInfo
    {
        public static string LicenseKey { get; private set; }

        public static void SetLicense(string serialKey)
        {
            LicenseKey = serialKey;
        }
    }
}
