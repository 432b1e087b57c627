// Plain stand-in for the DallaRia utility library's Google Analytics Measurement Protocol client:
// it sends nothing, and writes each hit it builds to the console.
using System;
using System.Threading.Tasks;

namespace DallaRia.UtilityOld.Google
{
    public class MeasurementProtocol
    {
        private readonly string endpoint;
        private readonly Guid clientId;

        public MeasurementProtocol(string endpoint, Guid clientId)
        {
            this.endpoint = endpoint;
            this.clientId = clientId;
        }

        public enum SessionStatus
        {
            None,
            Begin,
            End,
        }

        public string AppName { get; set; }

        public string AppVersion { get; set; }

        public int ScreenWidth { get; set; }

        public int ScreenHeight { get; set; }

        /// <summary>
        /// A screen view hit; Begin and End start and end the session. The meaning of the flag is
        /// not known, and it is unused.
        /// </summary>
        public Task TrackScreenAsync(string screenName, bool flag, SessionStatus sessionStatus = SessionStatus.None)
        {
            var hit = "t=screenview&cd=" + Escape(screenName);
            if (sessionStatus != SessionStatus.None)
            {
                hit += "&sc=" + (sessionStatus == SessionStatus.Begin ? "start" : "end");
            }

            return Send(hit);
        }

        public Task TrackEventAsync(string screenName, string category, string action, string label = null, int? value = null)
        {
            var hit = "t=event&cd=" + Escape(screenName) + "&ec=" + Escape(category) + "&ea=" + Escape(action);
            if (label != null)
            {
                hit += "&el=" + Escape(label);
            }

            if (value != null)
            {
                hit += "&ev=" + value;
            }

            return Send(hit);
        }

        private Task Send(string hit)
        {
            Console.WriteLine("Analytics hit for {0} (not sent): v=1&cid={1}&an={2}&av={3}&sr={4}x{5}&{6}",
                endpoint, clientId, Escape(AppName), Escape(AppVersion), ScreenWidth, ScreenHeight, hit);
            return Task.CompletedTask;
        }

        private static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
