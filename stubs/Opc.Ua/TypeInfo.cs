// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Built-in type of a value.
    /// </summary>
    public class TypeInfo
    {
        private static readonly Dictionary<Type, BuiltInType> s_types = new Dictionary<Type, BuiltInType>
        {
            { typeof(bool), BuiltInType.Boolean },
            { typeof(sbyte), BuiltInType.SByte },
            { typeof(byte), BuiltInType.Byte },
            { typeof(short), BuiltInType.Int16 },
            { typeof(ushort), BuiltInType.UInt16 },
            { typeof(int), BuiltInType.Int32 },
            { typeof(uint), BuiltInType.UInt32 },
            { typeof(long), BuiltInType.Int64 },
            { typeof(ulong), BuiltInType.UInt64 },
            { typeof(float), BuiltInType.Float },
            { typeof(double), BuiltInType.Double },
            { typeof(string), BuiltInType.String },
            { typeof(DateTime), BuiltInType.DateTime },
            { typeof(Guid), BuiltInType.Guid },
        };

        private TypeInfo(BuiltInType builtInType)
        {
            BuiltInType = builtInType;
        }

        public BuiltInType BuiltInType { get; }

        /// <summary>
        /// The .NET type that holds values of the built-in type.
        /// </summary>
        internal static Type GetSystemType(BuiltInType builtInType)
        {
            foreach (KeyValuePair<Type, BuiltInType> type in s_types)
            {
                if (type.Value == builtInType)
                {
                    return type.Key;
                }
            }
            throw new ArgumentException("The server holds no values of type " + builtInType + ".");
        }

        /// <summary>
        /// The type of a value; null for null and for types that have no built-in type here.
        /// </summary>
        internal static TypeInfo Construct(object value)
        {
            BuiltInType builtInType;
            if (value != null && s_types.TryGetValue(value.GetType(), out builtInType))
            {
                return new TypeInfo(builtInType);
            }
            return null;
        }
    }
}
