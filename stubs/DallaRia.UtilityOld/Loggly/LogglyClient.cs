// Plain stand-in for the DallaRia utility library's Loggly client: it sends nothing, and writes
// each event as JSON to the console.
using System;
using Newtonsoft.Json;

namespace DallaRia.UtilityOld.Loggly
{
    public static class LogglyClient
    {
        public static void Log(string token, object data, string[] tags)
        {
            Console.WriteLine("Loggly event (not sent), tags {0}: {1}", string.Join(",", tags), JsonConvert.SerializeObject(data));
        }
    }
}
