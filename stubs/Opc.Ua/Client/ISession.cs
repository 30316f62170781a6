// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections.Generic;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A session with an OPC UA server.
    /// </summary>
    public interface ISession
    {
        event KeepAliveEventHandler KeepAlive;

        bool Connected { get; }

        int OutstandingRequestCount { get; }

        int DefunctRequestCount { get; }

        Subscription DefaultSubscription { get; }

        NamespaceTable NamespaceUris { get; }

        bool AddSubscription(Subscription subscription);

        void Browse(RequestHeader requestHeader, object view, NodeId nodeToBrowse, uint maxResultsToReturn, BrowseDirection browseDirection, NodeId referenceTypeId,
            bool includeSubtypes, uint nodeClassMask, out byte[] continuationPoint, out ReferenceDescriptionCollection references);

        IList<object> Call(NodeId objectId, NodeId methodId, params object[] inputArguments);

        void CloseSession(RequestHeader requestHeader, bool deleteSubscriptions);

        void Close();

        ReferenceDescription ReadNode(NodeId nodeId);

        DataValue ReadValue(NodeId nodeId);

        StatusCode Write(RequestHeader requestHeader, WriteValueCollection nodesToWrite, out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos);
    }
}
