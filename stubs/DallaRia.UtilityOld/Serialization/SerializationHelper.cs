// Stand-in for the DallaRia utility library's SerializationHelper: JSON through Newtonsoft.Json,
// and a round trip through XmlSerializer as a self-test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DallaRia.UtilityOld.Serialization
{
    public static class SerializationHelper
    {
        public static string ToJson(object value, bool indented)
        {
            return JsonConvert.SerializeObject(value, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Serializes a list to XML and back, and prints whether it came back unchanged.
        /// </summary>
        public static void TestXmlSerialization()
        {
            var serializer = new XmlSerializer(typeof(List<string>));
            var writer = new StringWriter();
            serializer.Serialize(writer, new List<string> { "Test" });
            var result = (List<string>)serializer.Deserialize(new StringReader(writer.ToString()));
            Console.WriteLine(result.Count == 1 && result[0] == "Test" ? "XML serialization works." : "XML serialization failed.");
        }
    }
}
