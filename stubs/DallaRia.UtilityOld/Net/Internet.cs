// Plain stand-in for the DallaRia utility library's Internet helper: it makes no outside call, so
// it reports no connection and no public address.
namespace DallaRia.UtilityOld.Net
{
    public static class Internet
    {
        public static bool HasInternet(string[] hosts)
        {
            return false;
        }

        /// <summary>
        /// Always null: no address service is asked.
        /// </summary>
        public static string GetPublicIPAddress(bool flag)
        {
            return null;
        }
    }
}
