// Stand-in for the DallaRia utility library's AppException and Severity.
using System;

namespace DallaRia.UtilityOld.Exceptions
{
    public enum Severity
    {
        Warning,
        Error,
        Severe,
    }

    /// <summary>
    /// An error for the user, with a title and a severity. The message and inner exception are the
    /// Exception's own.
    /// </summary>
    public class AppException : Exception
    {
        public AppException(Severity severity, string title, string message, Exception innerException, bool allowErrorReporting = true)
            : base(message, innerException)
        {
            Severity = severity;
            Title = title;
            AllowErrorReporting = allowErrorReporting;
        }

        public Severity Severity { get; }

        public string Title { get; }

        public bool AllowErrorReporting { get; }
    }
}
