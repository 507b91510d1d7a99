// Stand-in for Syncfusion.Licensing (not to be had on these machines): registering a
// license key does nothing.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string key)
        {
        }
    }
}
