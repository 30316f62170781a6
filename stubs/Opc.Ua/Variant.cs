// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// A value together with its built-in type.
    /// </summary>
    public struct Variant
    {
        internal Variant(object value)
        {
            Value = value;
            TypeInfo = TypeInfo.Construct(value);
        }

        public object Value { get; }

        /// <summary>
        /// Null while the value is null or of a type without a built-in type.
        /// </summary>
        public TypeInfo TypeInfo { get; }
    }
}
