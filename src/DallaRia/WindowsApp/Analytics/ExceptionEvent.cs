/*
 * Adds an "exception" section to the base analytics payload, built from an AppException at
 * construction time. Fields are copied once, so later changes to the exception do not affect the
 * event.
 */
using Newtonsoft.Json;
using DallaRia.UtilityOld.Exceptions;

namespace DallaRia.WindowsApp.Analytics
{
    internal class ExceptionEvent : AnalyticsEvent
    {
        public ExceptionEvent(AppException appException)
        {
            Exception = new ExceptionClass(appException);
        }

        [JsonProperty("exception")]
        public ExceptionClass Exception { get; private set; }

        internal class ExceptionClass
        {
            public ExceptionClass(AppException appException)
            {
                // Prefers the inner exception for message and stack trace, since that is where the
                // underlying failure is recorded; e.g. an AppException wrapping an IOException
                // reports the IOException's message and trace.
                var exception = appException.InnerException != null
                            ? appException.InnerException
                            : appException;

                // Title, severity and the reporting flag still come from the outer AppException,
                // never from the inner one.
                Title = appException.Title;
                // Stored as the enum's name rather than its number.
                Severity = appException.Severity.ToString();
                Message = exception.Message;
                StackTrace = exception.StackTrace;
                AllowErrorReporting = appException.AllowErrorReporting;
            }

            [JsonProperty("title")]
            public string Title { get; private set; }
            [JsonProperty("severity")]
            public string Severity { get; private set; }
            [JsonProperty("message")]
            public string Message { get; private set; }
            [JsonProperty("stack_trace")]
            public string StackTrace { get; private set; }
            [JsonProperty("allow_error_reporting")]
            public bool AllowErrorReporting { get; private set; }
        }
    }
}
