// Plain stand-in for the DallaRia utility library's Certificate Propagation service helper: that
// service exists only on Windows, so off Windows there is no such service to stop.
namespace DallaRia.UtilityOld.Windows
{
    public static class CertPropSvc
    {
        /// <summary>
        /// Finds no Certificate Propagation service, so it stops nothing.
        /// </summary>
        public static void TryStopService()
        {
        }
    }
}
