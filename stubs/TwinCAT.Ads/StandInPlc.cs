// Stands in for a PLC runtime reached over ADS. Part of the replacement for Beckhoff's TwinCAT.Ads
// library in this folder, which is not that library.
//
// Seed file: StandInPlc.json beside the program (the application's base directory), read once when
// the first PLC is created. It is a JSON array with one entry per PLC; NetId "" or left out is the
// local PLC (an AdsController made with a port only):
//   [
//     { "NetId": "", "Port": 851, "Symbols": { "MAIN.bFault": true, "MAIN.udiCode": 3, "MAIN.sText": "abc" } }
//   ]
// A seeded symbol answers reads with its value until it is written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace TwinCAT.Ads
{
    /// <summary>
    /// In-memory PLC: one symbol table per AMS net id and port, shared by every AdsClient in the
    /// process. It keeps what is written and answers reads with it, converted to the asked type, or
    /// with the type's default for a symbol never written. Symbol names ignore case. Tests and the
    /// HMI change a symbol the way the PLC program would through Get(address).Write(symbol, value);
    /// every change is announced to the clients' notifications.
    /// </summary>
    public sealed class StandInPlc
    {
        public const string SeedFileName = "StandInPlc.json";

        private static readonly Dictionary<AmsAddress, StandInPlc> s_plcs = new Dictionary<AmsAddress, StandInPlc>();
        private static JArray s_seed;

        private readonly Dictionary<string, object> m_symbols = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private StandInPlc()
        {
        }

        /// <summary>
        /// Raised after a symbol was written with another value: name, new value, time.
        /// </summary>
        internal event Action<string, object, DateTime> SymbolChanged;

        /// <summary>
        /// The PLC at the address, created and seeded on first use.
        /// </summary>
        public static StandInPlc Get(AmsAddress address)
        {
            AmsAddress key = new AmsAddress(address.NetId ?? string.Empty, address.Port);
            lock (s_plcs)
            {
                if (!s_plcs.TryGetValue(key, out StandInPlc plc))
                {
                    plc = new StandInPlc();
                    foreach (JToken entry in LoadSeed())
                    {
                        if (((string)entry["NetId"] ?? string.Empty) == key.NetId && (int?)entry["Port"] == key.Port && entry["Symbols"] is JObject symbols)
                        {
                            foreach (JProperty symbol in symbols.Properties())
                                plc.m_symbols[symbol.Name] = symbol.Value.ToObject<object>();
                        }
                    }
                    s_plcs.Add(key, plc);
                }
                return plc;
            }
        }

        /// <summary>
        /// The symbol's value as the given type.
        /// </summary>
        public object Read(string symbol, Type type)
        {
            object value;
            lock (m_symbols)
                m_symbols.TryGetValue(symbol, out value);
            return ConvertTo(value, type);
        }

        /// <summary>
        /// Stores the value (a byte[] is kept raw and decoded by the reads); another value than the
        /// stored one is announced to every notification on the symbol.
        /// </summary>
        public void Write(string symbol, object value)
        {
            bool changed;
            lock (m_symbols)
            {
                m_symbols.TryGetValue(symbol, out object old);
                changed = !Equals(old, value);
                m_symbols[symbol] = value;
            }
            if (changed)
                SymbolChanged?.Invoke(symbol, value, DateTime.Now);
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value is byte[] bytes && type != typeof(byte[]))
                return FromBytes(bytes, type);
            if (value == null)
                return type == typeof(string) ? string.Empty : (type.IsValueType ? Activator.CreateInstance(type) : null);
            if (type.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Decodes raw little-endian PLC memory; a string ends at its first zero byte.
        /// </summary>
        private static object FromBytes(byte[] raw, Type type)
        {
            byte[] b = new byte[Math.Max(raw.Length, 8)];
            Array.Copy(raw, b, raw.Length);
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return b[0] != 0;
                case TypeCode.Byte: return b[0];
                case TypeCode.SByte: return (sbyte)b[0];
                case TypeCode.Int16: return BitConverter.ToInt16(b, 0);
                case TypeCode.UInt16: return BitConverter.ToUInt16(b, 0);
                case TypeCode.Int32: return BitConverter.ToInt32(b, 0);
                case TypeCode.UInt32: return BitConverter.ToUInt32(b, 0);
                case TypeCode.Int64: return BitConverter.ToInt64(b, 0);
                case TypeCode.UInt64: return BitConverter.ToUInt64(b, 0);
                case TypeCode.Single: return BitConverter.ToSingle(b, 0);
                case TypeCode.Double: return BitConverter.ToDouble(b, 0);
                case TypeCode.String:
                    int end = Array.IndexOf(raw, (byte)0);
                    return Encoding.UTF8.GetString(raw, 0, end < 0 ? raw.Length : end);
                default: throw new NotSupportedException("Cannot read " + type + " from raw bytes.");
            }
        }

        private static JArray LoadSeed()
        {
            if (s_seed == null)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SeedFileName);
                s_seed = File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
            }
            return s_seed;
        }
    }
}
