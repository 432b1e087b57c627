/*
 * Base JSON payload for analytics events, serialized through Newtonsoft property names into "app"
 * and "device" sections. Each property in those sections is computed on every read, so values such
 * as OS name, admin status and public IP are gathered when the object is serialized, not when it
 * is built. Subclasses add one more section beside these two.
 */
using System.Globalization;
using Newtonsoft.Json;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Net;

namespace DallaRia.WindowsApp.Analytics
{
    internal class AnalyticsEvent
    {
        public AnalyticsEvent()
        {
            // Both sections are created here so subclasses always serialize non-null app and
            // device objects.
            App = new AppClass();
            Device = new DeviceClass();
        }

        [JsonProperty("app")]
        public AppClass App { get; private set; }
        [JsonProperty("device")]
        public DeviceClass Device { get; private set; }

        internal class AppClass
        {
            [JsonProperty("version")]
            public string Version { get { return AssemblyHelper.GetVersionString(); } }
            /// <summary>
            /// Always reports "Production"; nothing here varies it.
            /// </summary>
            [JsonProperty("environment")]
            public string Environment { get { return "Production"; } }
            [JsonProperty("command_line")]
            public string CommandLine { get { return System.Environment.CommandLine; } }
        }

        internal class DeviceClass
        {
            [JsonProperty("windows_os")]
            public string WindowsOS { get { return SystemInfo.GetFullWindowsProductName(); } }
            [JsonProperty("net_version")]
            public string NET { get { return SystemInfo.GetDotNet4Version(); } }
            [JsonProperty("is_admin")]
            public bool IsAdmin { get { return SystemInfo.IsUserAdministrator(); } }
            [JsonProperty("machine_name")]
            public string MachineName { get { return System.Environment.MachineName; } }
            [JsonProperty("culture")]
            public string Culture { get { return CultureInfo.InstalledUICulture.EnglishName; } }
            /// <summary>
            /// Looked up on every read, so each serialization may make a network request.
            /// </summary>
            [JsonProperty("ip")]
            public string IP { get { return Internet.GetPublicIPAddress(true); } }
        }
    }
}
