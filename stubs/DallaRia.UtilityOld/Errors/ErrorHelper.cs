// Stand-in for the DallaRia utility library's ErrorHelper: turns every handled exception into an
// AppException and hands it to the AppExceptionThrown subscribers.
using System;
using DallaRia.UtilityOld.Exceptions;

namespace DallaRia.UtilityOld.Errors
{
    public static class ErrorHelper
    {
        public static event EventHandler<AppExceptionEventArgs> AppExceptionThrown;

        /// <summary>
        /// An AppException is passed on as it is; any other exception is wrapped as an Error.
        /// </summary>
        public static void HandleException(object sender, Exception ex)
        {
            var appException = ex as AppException ?? new AppException(Severity.Error, ex.GetType().Name, ex.Message, ex);
            AppExceptionThrown?.Invoke(sender, new AppExceptionEventArgs(appException));
        }
    }

    public class AppExceptionEventArgs : EventArgs
    {
        public AppExceptionEventArgs(AppException appException)
        {
            AppException = appException;
        }

        public AppException AppException { get; }
    }
}
