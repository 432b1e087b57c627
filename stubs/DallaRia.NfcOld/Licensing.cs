// Stand-in for the DallaRia NFC library's licensing: keeps the key the program hands it.
namespace DallaRia.NfcOld
{
    public static class Licensing
    {
        private static string licenseKey;

        public static void Unlock(string licenseKey)
        {
            Licensing.licenseKey = licenseKey;
        }
    }
}
