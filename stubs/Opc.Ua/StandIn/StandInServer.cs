// Part of the stand-in for the OPC Foundation's Opc.Ua library; it is not that library.
// A plain in-memory OPC UA server standing in for a PLC's server; it opens no network port.
using System;
using System.Collections.Generic;
using System.Linq;
using Opc.Ua.Client;

namespace Opc.Ua.StandIn
{
    /// <summary>
    /// In-process OPC UA server standing in for a PLC's server, reached by its endpoint URL: a table
    /// of variable nodes (node id to value with its built-in type). Whoever plays the PLC (a test or
    /// a run) seeds nodes and changes their values with SetValue; sessions read, write, browse and
    /// subscribe. Node ids with string identifiers form a tree below the Objects folder, split at '.'
    /// and '/'. Disposing it takes it off its URL, as a server that went away.
    /// </summary>
    public class StandInServer : IDisposable
    {
        private static readonly Dictionary<string, StandInServer> s_servers = new Dictionary<string, StandInServer>(StringComparer.OrdinalIgnoreCase);
        private static readonly char[] s_separators = { '.', '/' };

        private readonly Dictionary<NodeId, DataValue> m_nodes = new Dictionary<NodeId, DataValue>();
        private readonly List<Session> m_sessions = new List<Session>();
        private readonly object m_lock = new object();

        /// <summary>
        /// Starts a server at the URL, e.g. opc.tcp://localhost:4840.
        /// </summary>
        public StandInServer(string endpointUrl)
        {
            EndpointUrl = endpointUrl.Trim().TrimEnd('/');
            lock (s_servers)
            {
                if (s_servers.ContainsKey(EndpointUrl))
                {
                    throw new InvalidOperationException("A server already runs at " + EndpointUrl + ".");
                }
                s_servers.Add(EndpointUrl, this);
            }
            IsRunning = true;
        }

        public string EndpointUrl { get; }

        public string ProductUri { get; set; }

        internal bool IsRunning { get; private set; }

        /// <summary>
        /// Seeds a node or changes its value, as the PLC does. The first value fixes the node's type;
        /// a change is reported to the subscriptions watching the node.
        /// </summary>
        public void SetValue(NodeId nodeId, object value)
        {
            TypeInfo typeInfo = TypeInfo.Construct(value);
            if (typeInfo == null)
            {
                throw new ArgumentException("The server holds no value of type " + value?.GetType() + ".");
            }
            BuiltInType? builtInType = GetBuiltInType(nodeId);
            if (builtInType != null && builtInType != typeInfo.BuiltInType)
            {
                throw new ArgumentException(nodeId + " holds a " + builtInType + ".");
            }
            Store(nodeId, value);
        }

        public void Dispose()
        {
            IsRunning = false;
            lock (s_servers)
            {
                StandInServer server;
                if (s_servers.TryGetValue(EndpointUrl, out server) && server == this)
                {
                    s_servers.Remove(EndpointUrl);
                }
            }
        }

        /// <summary>
        /// The server running at the URL, or null.
        /// </summary>
        internal static StandInServer Find(string endpointUrl)
        {
            StandInServer server;
            lock (s_servers)
            {
                s_servers.TryGetValue(endpointUrl.Trim().TrimEnd('/'), out server);
            }
            return server;
        }

        /// <summary>
        /// The server running at the URL, or the one the seed file starts there; throws
        /// BadNotConnected when there is none.
        /// </summary>
        internal static StandInServer Reach(string endpointUrl)
        {
            StandInServer server = Find(endpointUrl) ?? StandInSeed.Start(endpointUrl);
            if (server == null)
            {
                throw new ServiceResultException(StatusCodes.BadNotConnected, "No server runs at " + endpointUrl + ".");
            }
            return server;
        }

        internal void Attach(Session session)
        {
            lock (m_lock)
            {
                if (!m_sessions.Contains(session))
                {
                    m_sessions.Add(session);
                }
            }
        }

        internal void Detach(Session session)
        {
            lock (m_lock)
            {
                m_sessions.Remove(session);
            }
        }

        /// <summary>
        /// The node's value, or null when the server does not hold the node.
        /// </summary>
        internal DataValue TryRead(NodeId nodeId)
        {
            lock (m_lock)
            {
                DataValue value;
                return nodeId != null && m_nodes.TryGetValue(nodeId, out value) ? value.Copy() : null;
            }
        }

        internal DataValue Read(NodeId nodeId)
        {
            DataValue value = TryRead(nodeId);
            if (value == null)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown, nodeId + " is unknown.");
            }
            return value;
        }

        /// <summary>
        /// Writes the Value attribute of a variable node; the value must be of the node's type.
        /// </summary>
        internal StatusCode Write(WriteValue nodeToWrite)
        {
            if (nodeToWrite.AttributeId != Attributes.Value)
            {
                return StatusCodes.BadAttributeIdInvalid;
            }
            BuiltInType? builtInType = GetBuiltInType(nodeToWrite.NodeId);
            if (builtInType == null)
            {
                return StatusCodes.BadNodeIdUnknown;
            }
            if (nodeToWrite.Value?.WrappedValue.TypeInfo?.BuiltInType != builtInType)
            {
                return StatusCodes.BadTypeMismatch;
            }
            Store(nodeToWrite.NodeId, nodeToWrite.Value.Value);
            return StatusCodes.Good;
        }

        /// <summary>
        /// The nodes one level below a node whose class is in the mask (0 for all).
        /// </summary>
        internal ReferenceDescriptionCollection Browse(NodeId nodeId, uint nodeClassMask)
        {
            bool isObjectsFolder = nodeId == ObjectIds.ObjectsFolder;
            string prefix = nodeId?.Identifier as string;
            bool known = isObjectsFolder;
            ReferenceDescriptionCollection references = new ReferenceDescriptionCollection();
            lock (m_lock)
            {
                foreach (NodeId id in m_nodes.Keys)
                {
                    string path = id.Identifier as string;
                    string rest;
                    if (isObjectsFolder)
                    {
                        rest = path ?? string.Empty;
                    }
                    else if (prefix != null && path != null && id.NamespaceIndex == nodeId.NamespaceIndex && path.Length > prefix.Length
                        && path.StartsWith(prefix, StringComparison.Ordinal) && s_separators.Contains(path[prefix.Length]))
                    {
                        rest = path.Substring(prefix.Length + 1);
                    }
                    else
                    {
                        known |= id == nodeId;
                        continue;
                    }
                    known = true;
                    int end = rest.IndexOfAny(s_separators);
                    NodeId child = end < 0 ? id : new NodeId(path.Substring(0, path.Length - rest.Length + end), id.NamespaceIndex);
                    string name = end >= 0 ? rest.Substring(0, end) : path == null ? id.Identifier.ToString() : rest;
                    NodeClass nodeClass = m_nodes.ContainsKey(child) ? NodeClass.Variable : NodeClass.Object;
                    if ((nodeClassMask == 0 || (nodeClassMask & (uint)nodeClass) != 0) && !references.Exists(r => (NodeId)r.NodeId == child))
                    {
                        references.Add(new ReferenceDescription(child, name, nodeClass));
                    }
                }
            }
            if (!known)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdUnknown, nodeId + " is unknown.");
            }
            return references;
        }

        /// <summary>
        /// Name and class of a node: a variable of the table or a folder above some.
        /// </summary>
        internal ReferenceDescription ReadNode(NodeId nodeId)
        {
            NodeClass nodeClass = GetBuiltInType(nodeId) != null ? NodeClass.Variable : NodeClass.Object;
            if (nodeClass == NodeClass.Object)
            {
                Browse(nodeId, 0);
            }
            string path = nodeId.Identifier.ToString();
            return new ReferenceDescription(nodeId, path.Substring(path.LastIndexOfAny(s_separators) + 1), nodeClass);
        }

        /// <summary>
        /// The table holds variables only, so every method call finds no method.
        /// </summary>
        internal IList<object> Call(NodeId objectId, NodeId methodId)
        {
            throw new ServiceResultException(StatusCodes.BadNodeIdUnknown, "The server holds no method " + methodId + ".");
        }

        private BuiltInType? GetBuiltInType(NodeId nodeId)
        {
            DataValue value = TryRead(nodeId);
            return value?.WrappedValue.TypeInfo.BuiltInType;
        }

        private void Store(NodeId nodeId, object value)
        {
            DataValue dataValue = new DataValue { Value = value, StatusCode = StatusCodes.Good, SourceTimestamp = DateTime.UtcNow };
            dataValue.ServerTimestamp = dataValue.SourceTimestamp;
            DataValue old;
            Session[] sessions;
            lock (m_lock)
            {
                m_nodes.TryGetValue(nodeId, out old);
                m_nodes[nodeId] = dataValue;
                sessions = m_sessions.ToArray();
            }
            if (old == null || !Equals(old.Value, value))
            {
                foreach (Session session in sessions)
                {
                    session.Publish(nodeId, dataValue);
                }
            }
        }
    }
}
