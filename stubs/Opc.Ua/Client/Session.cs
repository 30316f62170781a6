// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.StandIn;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A session with the in-process stand-in server found by its endpoint URL; no network is used.
    /// Every five seconds it raises KeepAlive, with a bad status while the server is gone.
    /// </summary>
    public class Session : ISession
    {
        private const int KeepAliveInterval = 5000;

        private readonly string m_endpointUrl;
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();
        private readonly Timer m_keepAliveTimer;
        private StandInServer m_server;
        private bool m_closed;

        private Session(StandInServer server)
        {
            m_server = server;
            m_endpointUrl = server.EndpointUrl;
            server.Attach(this);
            m_keepAliveTimer = new Timer(OnKeepAlive, null, KeepAliveInterval, KeepAliveInterval);
        }

        public event KeepAliveEventHandler KeepAlive;

        /// <summary>
        /// Opens a session with the server of the endpoint; fails with BadNotConnected when no server
        /// runs at its URL. Identity and certificates are accepted as given.
        /// </summary>
        public static Task<Session> Create(ApplicationConfiguration configuration, ConfiguredEndpoint endpoint, bool updateBeforeConnect, string sessionName,
            uint sessionTimeout, UserIdentity identity, IList<string> preferredLocales)
        {
            return Task.Run(() => new Session(StandInServer.Reach(endpoint.Description.EndpointUrl)));
        }

        public bool Connected
        {
            get { return !m_closed && m_server.IsRunning; }
        }

        // Requests run synchronously in process, so none is ever left outstanding or defunct.
        public int OutstandingRequestCount
        {
            get { return 0; }
        }

        public int DefunctRequestCount
        {
            get { return 0; }
        }

        public Subscription DefaultSubscription { get; } = new Subscription(null);

        public NamespaceTable NamespaceUris { get; } = new NamespaceTable();

        /// <summary>
        /// The server, for a request; throws BadNotConnected when the session cannot reach it.
        /// </summary>
        internal StandInServer Server
        {
            get
            {
                if (!Connected)
                {
                    throw new ServiceResultException(StatusCodes.BadNotConnected, "The session is not connected to " + m_endpointUrl + ".");
                }
                return m_server;
            }
        }

        public bool AddSubscription(Subscription subscription)
        {
            lock (m_subscriptions)
            {
                if (subscription.Session != null)
                {
                    return false;
                }
                subscription.Session = this;
                m_subscriptions.Add(subscription);
                return true;
            }
        }

        internal void RemoveSubscription(Subscription subscription)
        {
            lock (m_subscriptions)
            {
                m_subscriptions.Remove(subscription);
            }
        }

        /// <summary>
        /// All references of the node at once (no continuation point).
        /// </summary>
        public void Browse(RequestHeader requestHeader, object view, NodeId nodeToBrowse, uint maxResultsToReturn, BrowseDirection browseDirection, NodeId referenceTypeId,
            bool includeSubtypes, uint nodeClassMask, out byte[] continuationPoint, out ReferenceDescriptionCollection references)
        {
            references = Server.Browse(nodeToBrowse, nodeClassMask);
            continuationPoint = null;
        }

        public IList<object> Call(NodeId objectId, NodeId methodId, params object[] inputArguments)
        {
            return Server.Call(objectId, methodId);
        }

        public void CloseSession(RequestHeader requestHeader, bool deleteSubscriptions)
        {
            if (deleteSubscriptions)
            {
                foreach (Subscription subscription in Snapshot())
                {
                    subscription.Dispose();
                }
            }
            m_closed = true;
            m_server.Detach(this);
        }

        public void Close()
        {
            m_closed = true;
            m_keepAliveTimer.Dispose();
            m_server.Detach(this);
        }

        public ReferenceDescription ReadNode(NodeId nodeId)
        {
            return Server.ReadNode(nodeId);
        }

        public DataValue ReadValue(NodeId nodeId)
        {
            return Server.Read(nodeId);
        }

        /// <summary>
        /// Writes each value; results holds one status code per value, and no diagnostics are given.
        /// </summary>
        public StatusCode Write(RequestHeader requestHeader, WriteValueCollection nodesToWrite, out StatusCodeCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            StandInServer server = Server;
            results = new StatusCodeCollection();
            foreach (WriteValue nodeToWrite in nodesToWrite)
            {
                results.Add(server.Write(nodeToWrite));
            }
            diagnosticInfos = new DiagnosticInfoCollection();
            return StatusCodes.Good;
        }

        internal void Publish(NodeId nodeId, DataValue value)
        {
            foreach (Subscription subscription in Snapshot())
            {
                subscription.Publish(nodeId, value);
            }
        }

        /// <summary>
        /// Joins the server now running at the session's URL, if any, and sends the current values
        /// of the monitored items again.
        /// </summary>
        internal bool Reactivate()
        {
            StandInServer server = StandInServer.Find(m_endpointUrl);
            if (m_closed || server == null)
            {
                return false;
            }
            m_server = server;
            server.Attach(this);
            foreach (Subscription subscription in Snapshot())
            {
                subscription.Republish();
            }
            return true;
        }

        private Subscription[] Snapshot()
        {
            lock (m_subscriptions)
            {
                return m_subscriptions.ToArray();
            }
        }

        private void OnKeepAlive(object state)
        {
            if (!m_closed)
            {
                KeepAlive?.Invoke(this, new KeepAliveEventArgs(Connected
                    ? new ServiceResult(StatusCodes.Good, null)
                    : new ServiceResult(StatusCodes.BadNotConnected, "The server at " + m_endpointUrl + " is gone.")));
            }
        }
    }
}
