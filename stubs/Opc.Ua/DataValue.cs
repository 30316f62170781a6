// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua
{
    /// <summary>
    /// A value with its status and time stamps.
    /// </summary>
    public class DataValue
    {
        public object Value
        {
            get { return WrappedValue.Value; }
            set { WrappedValue = new Variant(value); }
        }

        public Variant WrappedValue { get; private set; }

        public StatusCode StatusCode { get; set; }

        public DateTime SourceTimestamp { get; set; }

        public DateTime ServerTimestamp { get; set; }

        internal DataValue Copy()
        {
            return (DataValue)MemberwiseClone();
        }
    }
}
