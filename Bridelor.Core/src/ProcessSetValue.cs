using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Value of one input control in a process set values file. The file keeps the variable's
    /// name, controller address, value (with its type) and time stamp; read back, Variable is an
    /// ItemIntern holding them, and restoring writes its value to the registered variable with the
    /// same name and controller address.
    /// </summary>
    public class ProcessSetValue
    {
        public string VarControlName { get; set; }

        public string VarControlGroup { get; set; }

        [JsonConverter(typeof(VariableConverter))]
        public ItemVariable Variable { get; set; }

        private class VariableConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return typeof(ItemVariable).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                ItemVariable variable = (ItemVariable)value;
                object current = variable.Value;
                new JObject
                {
                    ["Name"] = variable.Name,
                    ["ControllerAddress"] = variable.ControllerAddress,
                    ["ValueType"] = current.GetType().FullName,
                    ["Value"] = JToken.FromObject(current),
                    ["ValueTimeStamp"] = variable.ValueTimeStamp
                }.WriteTo(writer);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return null;

                JObject stored = JObject.Load(reader);
                Type valueType = Type.GetType((string)stored["ValueType"]) ?? typeof(object);
                ItemIntern variable = new ItemIntern((string)stored["Name"], stored["Value"].ToObject(valueType), false);
                variable.ControllerAddress = (string)stored["ControllerAddress"];
                variable.ValueTimeStamp = (DateTime)stored["ValueTimeStamp"];
                return variable;
            }
        }
    }
}
