// Part of the stand-in for the OPC Foundation's Opc.Ua library; it is not that library.
// Starts the in-process stand-in server of an endpoint URL from a seed file; it opens no network port.
//
// Seed file: StandInOpcUa.json beside the program (the application's base directory), read once when
// a session first reaches an endpoint URL at which no server runs. It is a JSON array; each entry names
// an endpoint URL, a namespace index and the variable nodes of that namespace by their string
// identifiers, with their start values. A plain JSON value gives the node's built-in type (true/false a
// Boolean, an integer an Int32, a number with a fraction a Double, a text a String); any other type is
// given with the value:
//   [
//     { "EndpointUrl": "opc.tcp://localhost:4840", "NamespaceIndex": 4,
//       "Nodes": { "MAIN.xReady": true, "MAIN.diCount": 3, "MAIN.iStep": { "Type": "Int16", "Value": 2 } } }
//   ]
// Entries with the same URL feed one server.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Opc.Ua.StandIn
{
    internal static class StandInSeed
    {
        public const string FileName = "StandInOpcUa.json";

        private static readonly object s_lock = new object();
        private static JArray s_seed;

        /// <summary>
        /// The server running at the URL, started with its seeded nodes when none runs there and the
        /// seed names the URL; else null.
        /// </summary>
        internal static StandInServer Start(string endpointUrl)
        {
            lock (s_lock)
            {
                StandInServer server = StandInServer.Find(endpointUrl);
                if (server != null)
                {
                    return server;
                }
                JToken[] entries = Load().Where(e => string.Equals(((string)e["EndpointUrl"])?.Trim().TrimEnd('/'), endpointUrl.Trim().TrimEnd('/'), StringComparison.OrdinalIgnoreCase)).ToArray();
                if (entries.Length == 0)
                {
                    return null;
                }
                server = new StandInServer(endpointUrl);
                foreach (JToken entry in entries)
                {
                    ushort namespaceIndex = (ushort?)entry["NamespaceIndex"] ?? 0;
                    foreach (JProperty node in ((JObject)entry["Nodes"]).Properties())
                    {
                        server.SetValue(new NodeId(node.Name, namespaceIndex), StartValue(node.Value));
                    }
                }
                return server;
            }
        }

        private static object StartValue(JToken token)
        {
            if (token is JObject typed)
            {
                BuiltInType builtInType = (BuiltInType)Enum.Parse(typeof(BuiltInType), (string)typed["Type"]);
                return Convert.ChangeType(typed["Value"].ToObject<object>(), TypeInfo.GetSystemType(builtInType), CultureInfo.InvariantCulture);
            }
            object value = token.ToObject<object>();
            return value is long integer ? (object)Convert.ToInt32(integer) : value;
        }

        private static JArray Load()
        {
            if (s_seed == null)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
                s_seed = File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
            }
            return s_seed;
        }
    }
}
