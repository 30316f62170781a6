/*
 * Connects a client to an OPC UA server, maps configured variable and alarm items to server nodes,
 * and keeps their values current through subscriptions. A session is built from a generated client
 * configuration and a selected endpoint. Connect then optionally browses the address space into a
 * flat reference list, which the Init and Add methods use to turn each item's relative path into a
 * NodeId before placing a monitored item on the newest subscription. CheckSubscriptions must run
 * before each item is placed, because it opens a fresh subscription once the last one is full.
 * Notifications run on thread-pool tasks and write each received DataValue into the item found
 * through the monitored item; alarm updates are then posted to the captured synchronization
 * context.
 */
#region Importsingen

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Opc.Ua;
using Opc.Ua.Client;
using PdfSharpCore.Drawing.BarCodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Xml.Serialization;
#endregion

namespace Bridelor.Core
{
    /// <summary>
    /// State is split between configuration properties, which are set before connecting, and the
    /// session, subscription list and reference list that Connect builds. OpcItems and
    /// OpcItemsAlarm must be filled before Connect for InitVariables and InitAlarms to register
    /// them.
    /// </summary>
    public class OpcController : IController, IDisposable
    {
        #region Properties
        /// <summary>
        /// Copied from the selected endpoint's server description at the end of every CreateSession
        /// call, including calls where the session itself could not be created.
        /// </summary>
        public string ServerProductUri { get; private set; }
        public string OpcUrl { get; set; }
        public string OpcUsername { get; set; } = string.Empty;
        public string OpcPassword { get; set; } = string.Empty;
        /// <summary>
        /// Used in milliseconds as the publishing interval of every new subscription and as the
        /// sampling interval of reporting variable and alarm items.
        /// </summary>
        public int UpdateRate { get; set; }
        public NetworkCredential RemoteCredential { get; set; }
        public OpcUaSecurityPolicies SecurityPolicy { get; set; }
        public OpcUaSecurityModes SecurityMode { get; set; }
        /// <summary>
        /// When false, connection, browsing and item errors become system alarms and methods return
        /// normally or return false. When true, OpcControllerInit, CreateSession and Connect
        /// rethrow, and for ServiceResultException they show a message box first.
        /// </summary>
        public bool ThrowExceptions { get; set; }
        /// <summary>
        /// Only AddVariable reads this flag; AddAlarm always attempts the immediate read.
        /// </summary>
        public bool ReadNodesDuringAddingVariables { get; set; } = true;
        /// <summary>
        /// When set, alarm notifications still store the new DataValue on the item but do not post
        /// the AlarmServer collection update.
        /// </summary>
        public bool SuspendAlarmNotification { get; set; }
        [DefaultValue(1000)]
        public int MonitoredItemsPerSubscription { get; set; } = 1000;
        /// <summary>
        /// BaseNamespaceIndex, BasePath and BaseDivider build string NodeIds when no browse results
        /// exist. ReadValue and WriteValue always use the first two.
        /// </summary>
        public ushort BaseNamespaceIndex { get; set; }
        public string BasePath { get; set; } = string.Empty;
        public string BaseDivider { get; set; } = ".";

        /// <summary>
        /// Skips browsing in Connect, leaving the reference list as it was. While that list is
        /// empty, every item NodeId is built from BasePath and BaseDivider.
        /// </summary>
        public bool DoNotBrowseVariables { get; set; }
        /// <summary>
        /// Substrings matched against each browsed node's identifier text. A match stops recursion
        /// below that node, although the node itself still lands in the reference list.
        /// </summary>
        public List<string> BrowseExceptions { get; private set; }
        #endregion

        #region Other Variables
        private int reconnections;
        private System.Timers.Timer timerServerStatus;
        /// <summary>
        /// Ordered list in which only the last entry receives new monitored items. Earlier entries
        /// are full and were applied when the next one was opened.
        /// </summary>
        private List<Subscription> subscriptions;
        /// <summary>
        /// Flat list of every reference collected by BrowseAllNodes, searched by identifier suffix
        /// to resolve item paths. Null or empty means path-based NodeIds are built instead.
        /// </summary>
        private List<ReferenceDescription> m_allReferenceDescriptions;
        private bool m_autoConnect;

        /// <summary>
        /// Variable items registered by InitVariables during Connect and read one by one in
        /// ReadAllNodes.
        /// </summary>
        public List<ItemVariable> OpcItems;
        /// <summary>
        /// Alarm items registered by InitAlarms. The alarm notification handler searches this list,
        /// and AddItemToAlarmList extends it, both under lockOpcItemsAlarmList.
        /// </summary>
        public List<ItemAlarm> OpcItemsAlarm;
        internal ISession _session;
        /// <summary>
        /// Non-null only while a reconnect is running; SessionKeepAlive checks it so that a second
        /// reconnect is not started.
        /// </summary>
        internal SessionReconnectHandler reconnectHandler;
        /// <summary>
        /// Selected on the first CreateSession and reused by later calls. Changes to OpcUrl,
        /// SecurityPolicy or SecurityMode made after that no longer reach the endpoint.
        /// </summary>
        internal EndpointDescription ServerEndpoint;

        /// <summary>
        /// Set to true once Connect has registered the items and applied the last subscription.
        /// </summary>
        internal bool ConnectIsDone;
        /// <summary>
        /// While true, AddVariable, InitAlarms and AddAlarm add items without calling ApplyChanges.
        /// This lets a caller batch many additions and send them together through
        /// RestoreApplyChanges.
        /// </summary>
        internal bool suspendApplyChanges;

        /// <summary>
        /// Captured on the first OpcControllerInit call; alarm collection updates coming from
        /// notification threads are posted to it.
        /// </summary>
        private SynchronizationContext syncContext;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="OpcController" /> class.
        /// </summary>
        public OpcController()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcController" /> class.
        /// </summary>
        /// <param name="opcUrl">The opc URL.</param>
        /// <param name="interval">The interval.</param>
        public OpcController(string opcUrl, int interval)
        {
            // Empty username and password make CreateSession use an anonymous identity, and no
            // message security is requested.
            OpcControllerInit(opcUrl, interval, OpcUaSecurityPolicies.None, OpcUaSecurityModes.None, string.Empty, string.Empty);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcController" /> class.
        /// </summary>
        /// <param name="opcUrl">The opc URL.</param>
        /// <param name="interval">The interval.</param>
        /// <param name="securityPolicy">The security policy.</param>
        /// <param name="securityMode">The security mode.</param>
        public OpcController(string opcUrl, int interval, OpcUaSecurityPolicies securityPolicy, OpcUaSecurityModes securityMode)
        {
            // Same as the two-argument form but with the chosen policy and mode, still with an
            // anonymous identity.
            OpcControllerInit(opcUrl, interval, securityPolicy, securityMode, string.Empty, string.Empty);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcController" /> class.
        /// </summary>
        /// <param name="opcUrl">The opc URL.</param>
        /// <param name="interval">The interval.</param>
        /// <param name="securityPolicy">The security policy.</param>
        /// <param name="securityMode">The security mode.</param>
        /// <param name="opcUsername">The opc username.</param>
        /// <param name="opcPassword">The opc password.</param>
        /// <param name="throwExceptions">if set to <c>true</c> then throw exceptions.</param>
        public OpcController(string opcUrl, int interval, OpcUaSecurityPolicies securityPolicy, OpcUaSecurityModes securityMode, string opcUsername, string opcPassword, bool throwExceptions = false)
        {
            OpcControllerInit(opcUrl, interval, securityPolicy, securityMode, opcUsername, opcPassword, throwExceptions);
        }

        /// <summary>
        /// Initializes the object that was created with the default constructor.
        /// </summary>
        /// <param name="opcUrl">The opc URL.</param>
        /// <param name="interval">The interval.</param>
        /// <param name="securityPolicy">The security policy.</param>
        /// <param name="securityMode">The security mode.</param>
        /// <param name="opcUsername">The opc username.</param>
        /// <param name="opcPassword">The opc password.</param>
        /// <param name="throwExceptions">if set to <c>true</c> then throw exceptions.</param>
        public void OpcControllerInit(string opcUrl, int interval, OpcUaSecurityPolicies securityPolicy, OpcUaSecurityModes securityMode, string opcUsername, string opcPassword, bool throwExceptions = false)
        {
            // The context is captured only once, so the thread that first calls this method
            // decides where later alarm updates run. If that thread has no context, the field
            // stays null and a later call may capture one.
            if (syncContext == null)
            {
                syncContext = SynchronizationContext.Current;
            }

            // Created only when missing, so exceptions added before init are kept.
            this.BrowseExceptions ??= [];

            try
            {
                this.ThrowExceptions = throwExceptions;
                this.OpcUrl = opcUrl;
                this.UpdateRate = interval;
                this.RemoteCredential = new NetworkCredential();
                this.SecurityPolicy = securityPolicy;
                this.SecurityMode = securityMode;
                this.OpcUsername = opcUsername;
                this.OpcPassword = opcPassword;

                // An existing session is kept. Calling this method again updates the properties
                // but does not reconnect with them.
                if (_session == null)
                {
                    CreateSession();
                }
            }
            catch (Exception ex)
            {
                // Without the override the error becomes a system alarm and the controller may be
                // left without a session, which Connect tries to create again.
                if (this.ThrowExceptions) // ThrowExceptions override
                {
                    throw;
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occured during init! Message: " + ex.Message);
                }
            }
        }

        #endregion
        #region Session-Methoden

        /// <summary>
        /// Builds the client configuration, selects the endpoint once and opens a session. It
        /// leaves _session null when session creation fails and exceptions are not rethrown.
        /// </summary>
        private void CreateSession()
        {
            // Step 1
            ApplicationConfiguration config = CreateClientConfiguration();
            // Step 2
            config.CertificateValidator.CertificateValidation += CertificateValidator_CertificateValidation;
            // Together with the validation handler, these settings let the connection continue
            // with untrusted, SHA-1 signed or revocation-unknown server certificates.
            config.CertificateValidator.AutoAcceptUntrustedCertificates = true;
            config.CertificateValidator.RejectSHA1SignedCertificates = false;
            config.CertificateValidator.RejectUnknownRevocationStatus = false;
            // Blocks the calling thread until the configuration has been validated for client use.
            config.Validate(ApplicationType.Client).GetAwaiter().GetResult();

            // Step 3
            if (ServerEndpoint == null)
            {
                // SelectEndpoint asks the server at OpcUrl for its endpoints, preferring a secured
                // one, with a 15000 ms operation timeout. The two switches below then overwrite
                // the chosen policy and mode with the configured values.
                this.ServerEndpoint = CoreClientUtils.SelectEndpoint($"{OpcUrl}", useSecurity: true, operationTimeout: 15000);
                ServerEndpoint.TransportProfileUri = Profiles.UaTcpTransport;

                // A policy value not listed falls to default and gives the None policy URI. The
                // mode switch below likewise defaults to MessageSecurityMode.None.
                switch (SecurityPolicy)
                {
                    case OpcUaSecurityPolicies.None:
                    default:
                        ServerEndpoint.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None";
                        break;

                    case OpcUaSecurityPolicies.Basic256:
                        ServerEndpoint.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#Basic256";
                        break;

                    case OpcUaSecurityPolicies.Basic256Sha256:
                        ServerEndpoint.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#Basic256Sha256";
                        break;

                    case OpcUaSecurityPolicies.Aes256Sha256RsaPss:
                        ServerEndpoint.SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#Aes256_Sha256_RsaPss";
                        break;
                }
                switch (SecurityMode)
                {
                    case OpcUaSecurityModes.None:
                    default:
                        ServerEndpoint.SecurityMode = MessageSecurityMode.None;
                        break;

                    case OpcUaSecurityModes.Sign:
                        ServerEndpoint.SecurityMode = MessageSecurityMode.Sign;
                        break;

                    case OpcUaSecurityModes.SignAndEncrypt:
                        ServerEndpoint.SecurityMode = MessageSecurityMode.SignAndEncrypt;
                        break;
                }
            }
            // Pauses 500 ms on every call, including calls where the endpoint was already
            // selected.
            Thread.Sleep(500);

            try
            {
                UserIdentity userIdentity= null;

                // A username identity is used when either value is non-empty. For example,
                // username "op" with an empty password still gives UserIdentity("op", ""), while
                // both empty gives an anonymous identity.
                if (!string.IsNullOrEmpty(OpcUsername) || !string.IsNullOrEmpty(OpcPassword))
                {
                    userIdentity = new UserIdentity(OpcUsername, OpcPassword);
                }
                else
                    userIdentity = new UserIdentity();

                EndpointConfiguration endpointCfg = EndpointConfiguration.Create(config);
                // Wraps the selected endpoint description with endpoint settings taken from the
                // client configuration.
                ConfiguredEndpoint endpoint = new ConfiguredEndpoint(null, this.ServerEndpoint, endpointCfg);

               // Passes no endpoint update before connecting, the session name, a requested
               // session timeout of 60000 ms, the chosen identity and no preferred locales.
               // .Result blocks until creation finishes.
               _session = Session.Create(
                  config,
                  endpoint,
                  false,
                  "Bridelor.Core",
                  60000,
                  userIdentity,
                  null).Result;

            }
            catch (ServiceResultException sre)
            {
                // The message box lists the exception message, then the inner exception and the
                // inner result when present, before the exception is rethrown.
                if (ThrowExceptions)
                {
                    string printOut = "Connection to OPC UA Server failed!"
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Exception Message: " + sre.Message
                        ;

                    if (sre.InnerException != null)
                    {
                        printOut = printOut
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Inner Exception Message: " + sre.InnerException.Message
                        ;
                    }
                    
                    if (sre.InnerResult != null)
                    {
                        printOut = printOut
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Inner Exception Message: " + sre.InnerResult.ToLongString()
                        ;
                    }

                    MessageBox.Show(printOut, "GarreZa", MessageBoxButton.OK, MessageBoxImage.Error);
                    throw;
                }
                else
                {
                    // Without ThrowExceptions the failure only becomes an alarm. Execution
                    // continues to the ProductUri assignment below with _session unchanged.
                    AlarmServer.AddSystemAlarm("OpcController: Error has occurred while connecting! " + sre.Message);

                }
            }
            catch (Exception exc)
            {
                if (this.ThrowExceptions) // ThrowExceptions override
                {
                    throw;
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occurred while creating session to OPC UA server! Message: " + exc.Message);

                }
            }

            // Runs after either outcome of the try block, because the endpoint was already
            // selected before it.
            this.ServerProductUri = this.ServerEndpoint.Server.ProductUri;
        }

        // Step 1
        public ApplicationConfiguration CreateClientConfiguration()
        {
            // build the application configuration.
            ApplicationConfiguration config = new ApplicationConfiguration();
            // Builds a client configuration with an application certificate from the current
            // user's store and creates a self-signed certificate when none is found. CreateSession
            // validates the result again and waits for that check.
            config.ApplicationName = "Bridelor.Core";
            config.ApplicationType = ApplicationType.Client;
            config.ApplicationUri = "http://localhost/VendorId/ApplicationId/InstanceId";
            config.ProductUri = "http://VendorId/ProductId/VersionId";

            // configure security information.
            config.SecurityConfiguration = new SecurityConfiguration();
            config.SecurityConfiguration.ApplicationCertificate = new CertificateIdentifier();
            config.SecurityConfiguration.ApplicationCertificate.StoreType = @"X509Store";
            config.SecurityConfiguration.ApplicationCertificate.StorePath = @"CurrentUser\My";
            // The certificate is looked up by subject name, which equals the application name.
            config.SecurityConfiguration.ApplicationCertificate.SubjectName = config.ApplicationName;

            // avoid using existing X509 Certificate Store
            config.SecurityConfiguration.TrustedPeerCertificates.StoreType = @"Directory";
            // Trusted peer and issuer certificates are kept in directory stores under the
            // machine-wide common application data folder, not in the Windows certificate store.
            config.SecurityConfiguration.TrustedPeerCertificates.StorePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OPC Foundation\CertificateStores\UA Applications");
            config.SecurityConfiguration.TrustedIssuerCertificates.StoreType = @"Directory";
            config.SecurityConfiguration.TrustedIssuerCertificates.StorePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OPC Foundation\CertificateStores\UA Certificate Authorities");
            config.SecurityConfiguration.AutoAcceptUntrustedCertificates = true;

            // Find(true) asks for a certificate that has a private key, and the call blocks until
            // the lookup completes.
            X509Certificate2 certificate = config.SecurityConfiguration.ApplicationCertificate.Find(true).GetAwaiter().GetResult();
            try
            {
                // check the certificate.
                if (certificate == null)
                {
                    // Creates a self-signed certificate in the same store. It has a 2048-bit key,
                    // is valid from today for 12 * 20 = 240 months, uses a 256-bit hash and is not
                    // a CA.
                    certificate = CertificateFactory.CreateCertificate(
                        config.SecurityConfiguration.ApplicationCertificate.StoreType,
                        config.SecurityConfiguration.ApplicationCertificate.StorePath,
                        "<certificate-password>",
                        config.ApplicationUri,
                        config.ApplicationName,
                        "Bridelor.Core",
                        null,
                        2048,
                        DateTime.Today,
                        12 * 20,
                        256,
                        false);
                }
            }
            catch (Exception)
            {
                // Without ThrowExceptions a failure to create the certificate is swallowed, and
                // configuration continues without one.
                if (ThrowExceptions)
                {
                    throw;
                }
            }

            config.ServerConfiguration = new ServerConfiguration();
            config.ClientConfiguration = new ClientConfiguration();
            // 360000 ms, six minutes, is the default session timeout in this configuration;
            // CreateSession separately passes 60000 ms when it creates the session.
            config.ClientConfiguration.DefaultSessionTimeout = 360000;
            config.Validate(ApplicationType.Client);

            return config;
        }

        /// <summary>
        /// Accepts every certificate for which the validator raises this event and adds that
        /// certificate to the current user's personal store. If adding fails, a Windows Forms
        /// message box is shown and the exception is rethrown into the validator.
        /// </summary>
        private void CertificateValidator_CertificateValidation(CertificateValidator sender, CertificateValidationEventArgs e)
        {
            e.Accept = true;
            e.AcceptAll = true;
            try
            {
                var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.MaxAllowed);
                store.Add(e.Certificate);
                store.Close();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Exception in CertificateValidator_CertificateValidation while add certificate to CurrentUser Store: " + exc.Message);
                throw;
            }

        }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
        public bool IsConnected
        {
            get
            {
                // Checks the reference first, so a controller without a session reports false
                // instead of throwing.
                return (_session != null && _session.Connected);
            }
        }

        /// <summary>
        /// Gets the connection address.
        /// </summary>
        /// <value>The connection address.</value>
        public string Address
        {
            get
            {
                return OpcUrl;
            }
        }

        public string FriendlyName { get; set; }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            // Creates a session if needed, browses the address space unless that is disabled,
            // registers all variable and alarm items and applies the last subscription. On failure
            // it raises an alarm and returns false, unless ThrowExceptions is set.
            try
            {
                if (null == _session)
                {
                    CreateSession();
                }

                // The keep-alive handler starts automatic reconnection when the server reports a
                // bad status.
                _session.KeepAlive += SessionKeepAlive;

                if (subscriptions == null)
                {
                    // Created once and reused; Disconnect empties it but keeps the list object.
                    subscriptions = new List<Subscription>();
                }

                if (_session.Connected)
                {

                    if (!DoNotBrowseVariables)
                    {
                        // The browser follows continuation points because Browser_MoreReferences
                        // sets ContinueUntilDone.
                        Browser m_browser = new Browser(_session);
                        m_browser.MoreReferences += new BrowserEventHandler(Browser_MoreReferences);
                        m_browser.ReferenceTypeId = ReferenceTypeIds.HierarchicalReferences;
                        m_browser.BrowseDirection = BrowseDirection.Forward;

                        ReferenceDescriptionCollection browseResults = m_browser.Browse(ObjectIds.ObjectsFolder);
                        this.m_allReferenceDescriptions = [];

                        // Browsing starts below a top-level node named Configuration when one
                        // exists; otherwise the first reference under the Objects folder is used.
                        // An empty result makes browseResults[0] throw, and the general catch
                        // turns that into an alarm and false.
                        int index = browseResults.FindIndex(delegate (ReferenceDescription b) { return b.BrowseName.Name == "Configuration"; });

                        this.m_allReferenceDescriptions = [];
                        if (index >= 0)
                        {
                            // Recursion fills the list depth-first. That order later decides which
                            // node wins when several identifiers end with the same item path.
                            this.BrowseAllNodes(browseResults[index], this.m_allReferenceDescriptions);
                        }
                        else
                        {
                            this.BrowseAllNodes(browseResults[0], this.m_allReferenceDescriptions);
                        }
                    }

                    // InitVariables adds items without applying them, so the ApplyChanges below is
                    // what creates the last subscription's items on the server. Earlier
                    // subscriptions were applied by CheckSubscriptions when they filled up.
                    InitVariables(this.OpcItems, this.UpdateRate);
                    InitAlarms(this.OpcItemsAlarm);

                    var subscription = this.subscriptions.LastOrDefault();
                    if (subscription != null)
                    {
                        subscription.ApplyChanges();
                    }

                    ConnectIsDone = true;

                    return true;
                }
                else
                {
                    // A session that exists but is not connected gives an alarm and false, and no
                    // items are registered.
                    AlarmServer.AddSystemAlarm("OpcController: Error has occurred while connecting!");
                    return false;
                }

            }
            catch (ServiceResultException sre)
            {
                // Reports the error as CreateSession does; without ThrowExceptions the method
                // returns false here.
                if (ThrowExceptions)
                {
                    string printOut = "Connection to OPC UA Server failed!"
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Exception Message: " + sre.Message
                        ;

                    if (sre.InnerException != null)
                    {
                        printOut = printOut
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Inner Exception Message: " + sre.InnerException.Message
                        ;
                    }

                    if (sre.InnerResult != null)
                    {
                        printOut = printOut
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Inner Exception Message: " + sre.InnerResult.ToLongString()
                        ;
                    }

                    MessageBox.Show(printOut, "GarreZa", MessageBoxButton.OK, MessageBoxImage.Error);
                    throw;
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occured while connecting! " + sre.Message);
                    return false;
                }

            }
            catch (Exception exc)
            {
                if (ThrowExceptions)
                {
                    throw;
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occured while connecting! " + exc.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs on each keep-alive. A null status counts as healthy, and a bad status starts a
        /// reconnect only when none is already running.
        /// </summary>
        private void SessionKeepAlive(ISession session, KeepAliveEventArgs e)
        {
            // check if we got a valid keep alive
            if (e.Status != null && ServiceResult.IsNotGood(e.Status))
            {
                if (reconnectHandler == null)
                {
                    AlarmServer.AddSystemAlarm(String.Format("OpcController: RECONNECTING {0} {1}/{2}", e.Status, session.OutstandingRequestCount, session.DefunctRequestCount));

                    // The handler is created with reconnectAbort false and maxReconnectPeriod -1.
                    // BeginReconnect uses a 10 * 1000 = 10000 ms period and calls
                    // ClientReconnectComplete when it finishes.
                    reconnectHandler = new SessionReconnectHandler(reconnectAbort: false, maxReconnectPeriod: -1);
                    reconnectHandler.BeginReconnect(session, 10 * 1000, ClientReconnectComplete);
                }
            }
        }

        /// <summary>
        /// Takes the session from the active reconnect handler and disposes that handler. Clearing
        /// the field lets SessionKeepAlive start a new reconnect later.
        /// </summary>
        private void ClientReconnectComplete(Object sender, EventArgs e)
        {
            // ignore the event if was not generated by the active reconnect handler.
            if (!Object.ReferenceEquals(sender, reconnectHandler))
            {
                return;
            }

            // if session recovered, Session property will be non-null
            _session = reconnectHandler.Session;
            reconnectHandler.Dispose();
            reconnectHandler = null;

            AlarmServer.AddSystemAlarm(String.Format("OpcController: RECONNECTION successfully", []));
        }

        /// <summary>
        /// Makes sure the last subscription has room. It refreshes the per-subscription limit from
        /// the project settings, and when there is no subscription or the last one holds at least
        /// the limit, it applies the last one and creates a new one. With a limit of 1000 and 2500
        /// items, items 1 to 1000 go to the first subscription, 1001 to 2000 to the second and the
        /// rest to the third.
        /// </summary>
        private void CheckSubscriptions()
        {
            if (BridelorCreatorProjectHandler.LoadedProject != null &&
                BridelorCreatorProjectHandler.LoadedProject.GenerationSettings != null)
            {
                this.MonitoredItemsPerSubscription = BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.OpcUaMonitoredItemsPerSubscription;
            }
            // MonitoredItems also counts items added with AddItem before ApplyChanges, so the
            // limit covers items that are not yet created on the server.
            if (this.subscriptions.Count == 0 // first create subscription
                || this.subscriptions.Last().MonitoredItems.Count() >= this.MonitoredItemsPerSubscription // how many items per subscription
                )
            {
                if (subscriptions.Count > 0)
                {
                    var subscriptionLast = this.subscriptions.Last();

                    // The full subscription is applied before it stops being the last one, because
                    // later ApplyChanges calls only target the last subscription.
                    subscriptionLast.ApplyChanges();
                }

                // The new subscription copies the session's default subscription settings and then
                // uses UpdateRate as its publishing interval.
                var subscription = new Subscription(_session.DefaultSubscription);
                subscription.PublishingEnabled = true;
                subscription.PublishingInterval = this.UpdateRate;


                _session.AddSubscription(subscription);
                // Creates the subscription on the server while it is still empty; its items reach
                // the server on a later ApplyChanges.
                subscription.Create();

                // Adds under the same list lock that Disconnect holds while clearing the list.
                lock (subscriptions)
                {
                    subscriptions.Add(subscription);
                }

            }

        }

        /// <summary>
        /// Remove ItemOpc from Opc subscription
        /// </summary>
        /// <param name="itemOpc"></param>
        public void RemoveVariable(ItemOpc itemOpc)
        {
            // Searches the subscriptions in order and removes the monitored item from the first
            // one that holds it. The change is applied at once, even while apply changes is
            // suspended, and the item itself stays in OpcItems or OpcItemsAlarm.
            if (itemOpc != null)
            {
                if (this.subscriptions.Count > 0) //if created
                {

                    foreach (var subscription in this.subscriptions)
                    {
                        if (subscription.MonitoredItems.Contains(itemOpc.MonitoredItem))
                        {
                            subscription.RemoveItem(itemOpc.MonitoredItem);
                            subscription.ApplyChanges();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Suspends apply chages after adding or removing items from OpcController.
        /// 
        /// To restore: RestoreApplyChanges
        /// </summary>
        public void SuspendApplyChanges()
        {
            // Pair each call with RestoreApplyChanges. Until then, newly added items exist only in
            // the client-side subscription.
            this.suspendApplyChanges = true;
        }

        /// <summary>
        /// Restores the apply chages after adding or removing items from OpcController.
        /// </summary>
        public void RestoreApplyChanges()
        {
            this.suspendApplyChanges = false;

            // Applying only the last subscription covers all pending items, because
            // CheckSubscriptions applied each earlier subscription when it filled up.
            if (this.subscriptions != null && this.subscriptions.Count > 0)
            {
                this.subscriptions.Last().ApplyChanges();
            }
        }

        /// <summary>
        /// Restart OPC UA Server (only TC3 or CX)
        /// </summary>
        public IList<object> RestartOpcUaServerTc3()
        {
            // Calls the method node on the object node, both in namespace index 8, with no input
            // arguments and returns the output values. Returns null when there is no session.
            NodeId objectId = new(272, 8);
            NodeId methodId = new("272.RestartServer", 8);

            if (_session != null)
            {
                IList<object> results = _session.Call(objectId, methodId);

                return results;
            }

            return null;
        }

        #region Browse

        /// <summary>
        /// Recursive function to browse nodes in Address Space of Server
        /// </summary>
        /// <param name="rootRef">The root reference.</param>
        /// <param name="m_allRefs">The m_all references.</param>
        private void BrowseAllNodes(ReferenceDescription rootRef, List<ReferenceDescription> m_allRefs)
        {
            // Browses forward hierarchical references from the given node, keeping variables,
            // objects and methods, and appends all of them to m_allRefs. It recurses into each
            // child whose browse name is not in the fixed list and whose identifier text contains
            // no BrowseExceptions entry. Skipped children stay in the list; only their descendants
            // are missing.
            try
            {
                NodeId rootId = ExpandedNodeId.ToNodeId(rootRef.NodeId, _session.NamespaceUris);
                // Request header and view are null, 0u asks for no limit on returned references,
                // and includeSubtypes true also follows subtypes of HierarchicalReferences.
                _session.Browse(null, null, rootId, 0u, BrowseDirection.Forward, Opc.Ua.ReferenceTypeIds.HierarchicalReferences, true, (uint)(NodeClass.Variable | NodeClass.Object | NodeClass.Method), out byte[] cp, out ReferenceDescriptionCollection refsFound);

                if (refsFound != null)
                {
                    m_allRefs.AddRange(refsFound);

                    foreach (var r in refsFound)
                    {
                        // The name comparison is exact and case-sensitive. For example, a child
                        // named "Server" is not descended into, while one named "server" is.
                        if (r.BrowseName.Name == "datalayer" ||
                            r.BrowseName.Name == "devices" ||
                            r.BrowseName.Name == "diagnosis" ||
                            r.BrowseName.Name == "framework" ||
                            r.BrowseName.Name == "opcuaserver" ||
                            r.BrowseName.Name == "scheduler" ||
                            r.BrowseName.Name == "script" ||
                            r.BrowseName.Name == "trace" ||
                            r.BrowseName.Name == "types" ||
                            r.BrowseName.Name == "admin" ||
                            r.BrowseName.Name == "Server"
                            || this.BrowseExceptions.Any(be => r.NodeId.Identifier.ToString().Contains(be))
                            )
                        {
                            //HOTFIX WATCHDOG (Wenn ZU VIELE INDEXE AUSGELESEN WERDEN, STÜRZT OPC UA SERVER AB)
                            continue;
                        }

                        this.BrowseAllNodes(r, m_allRefs);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failing node raises an alarm and ends only this branch; callers higher in the
                // recursion keep browsing their remaining children.
                AlarmServer.AddSystemAlarm($"OpcController: Error has occured while browsing node \"{rootRef.NodeId.Identifier}\" to variable list! " + exc.Message);
            }
        }

        /// <summary>
        /// Browsers the more references.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="BrowserEventArgs" /> instance containing the event data.</param>
        private void Browser_MoreReferences(Browser sender, BrowserEventArgs e)
        {
            // Makes the Browser used in Connect fetch every continuation batch instead of stopping
            // after the first one.
            e.ContinueUntilDone = true;
        }
        #endregion
        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        /// <returns></returns>
        public bool Disconnect()
        {
            // Stops and disposes the status timer when one exists, then disposes every
            // subscription and closes the session.
            if (this.timerServerStatus != null)
            {
                this.timerServerStatus.Stop();
                this.timerServerStatus.Dispose();
            }

            try
            {
                if (subscriptions != null)
                {
                    // Subscriptions are disposed on the client first; CloseSession below passes
                    // true, so they are deleted on the server as well.
                    foreach (var subscription in subscriptions)
                    {
                        subscription.Dispose();
                    }
                    // The next Connect creates new subscriptions for the items.
                    lock (subscriptions)
                        subscriptions.Clear();
                }

                // A session that exists but is not connected is neither closed nor cleared. The
                // next Connect then reuses that session object instead of creating a new one.
                if (_session != null && _session.Connected)
                {

                    _session.CloseSession(null, true);
                    _session.Close();
                    _session = null;
                }

                return true;
            }
            catch (Exception exc)
            {
                AlarmServer.AddSystemAlarm("OpcController: Error has occurred while disconnecting! " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Inits the variables.
        /// </summary>
        /// <param name="ItemVariables">The item variables.</param>
        /// <param name="UpdateRate">The update rate.</param>
        private void InitVariables(List<ItemVariable> ItemVariables, int UpdateRate)
        {
            // Registers each variable item on the last subscription without applying it. The
            // NodeId comes from the browse list, or from BasePath when that list is empty. A
            // failure on one item becomes an alarm and the loop continues.
            try
            {
                if (ItemVariables != null)
                {
                    var monitoredItems = new List<MonitoredItem>();

                    foreach (IItemOpc item in ItemVariables)
                    {
                        try
                        {
                            CheckSubscriptions();

                            NodeId nodeId = null;

                            // Path-based example: BasePath "Root/", BaseDivider "/" and
                            // RelativePath "Motor.Speed" give the string NodeId "Root/Motor/Speed"
                            // in BaseNamespaceIndex.
                            if (this.m_allReferenceDescriptions == null || this.m_allReferenceDescriptions.Count == 0)
                            {
                                // EXPERIMENTAL: build NodeId BY DIVIDER
                                nodeId = new NodeId(this.BasePath + item.RelativePath.Replace(".", this.BaseDivider), this.BaseNamespaceIndex);
                            }
                            else
                            {
                                ReferenceDescription objReferenceDescription = null;
                                try
                                {
                                    // ToList()[0] throws when no identifier ends with the path,
                                    // and the catch retries with dots turned into slashes, so
                                    // "Motor.Speed" can match an identifier ending in
                                    // "Motor/Speed". If that also fails, the per-item catch
                                    // reports it. With several matches, the first in browse order
                                    // is taken.
                                    objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item.RelativePath)).ToList()[0];
                                }
                                catch (Exception)
                                {
                                    objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item.RelativePath.Replace(".", "/"))).ToList()[0];
                                }
                                nodeId = (NodeId)objReferenceDescription.NodeId;
                            }

                            var monitoredItem = new MonitoredItem(this.subscriptions.Last().DefaultItem);
                            monitoredItem.MonitoringMode = MonitoringMode.Reporting;
                            monitoredItem.DisplayName = item.RelativePath;
                            monitoredItem.StartNodeId = nodeId;

                            monitoredItem.AttributeId = Attributes.Value; //read the value as its default 
                            monitoredItem.SamplingInterval = UpdateRate;
                            // QueueSize 0 with DiscardOldest true asks for the smallest
                            // server-side queue, dropping older values first.
                            monitoredItem.QueueSize = 0;
                            monitoredItem.DiscardOldest = true;
                            monitoredItem.Notification += MonitoredItem_Notification;
                            // MonitoredItem_Notification reads the item back from Handle to store
                            // each new value.
                            monitoredItem.Handle = item;           // Used to validate with result collection
                            item.MonitoredItem = monitoredItem;


                            // The item records the subscription it was placed in, which is the
                            // current last one because CheckSubscriptions ran first for this item.
                            item.Subscription = this.subscriptions.Last();

                            monitoredItems.Add(monitoredItem);


                            this.subscriptions.Last().AddItem(monitoredItem);

                            Console.WriteLine("OpcController.InitVariables: monitoredItem: " + monitoredItem.DisplayName);
                        }
                        catch (Exception exc)
                        {
                            AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpc: " + item.RelativePath + " (" + exc.Message + ")");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpc to variable list! " + exc.Message);
            }
        }

        /// <summary>
        /// Add Opc Item to Monitored Items
        /// </summary>
        /// <param name="item2add">The item2add.</param>
        /// <param name="noNotification">if true - only read item; no notifications</param>
        public void AddVariable(IItemOpc item2add, bool noNotification)
        {
            // Registers one item after Connect and resolves its NodeId as InitVariables does, but
            // tries only the direct suffix match, without the slash fallback.
            try
            {
                CheckSubscriptions();

                NodeId nodeId = null;

                if (this.m_allReferenceDescriptions == null || this.m_allReferenceDescriptions.Count == 0)
                {
                    // EXPERIMENTAL: build NodeId BY DIVIDER
                    nodeId = new NodeId(this.BasePath + item2add.RelativePath.Replace(".", this.BaseDivider), this.BaseNamespaceIndex);
                }
                else
                {
                    var objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item2add.RelativePath)).ToList()[0];
                    nodeId = (NodeId)objReferenceDescription.NodeId;
                }


                if (nodeId != null)
                {
                    MonitoredItem monitoredItem;
                    // With noNotification the monitored item is created in Disabled mode and is
                    // never added to a subscription or given a notification handler, so it
                    // receives no notifications from this controller.
                    if (noNotification) //no notification - only read
                    {
                        monitoredItem = new MonitoredItem(this.subscriptions.Last().DefaultItem);
                        monitoredItem.MonitoringMode = MonitoringMode.Disabled;
                        monitoredItem.DisplayName = item2add.RelativePath;
                        monitoredItem.StartNodeId = nodeId;

                        monitoredItem.AttributeId = Attributes.Value; //read the value as its default 
                        monitoredItem.QueueSize = 0;
                        monitoredItem.DiscardOldest = true;
                        monitoredItem.Handle = item2add;           // Used to validate with result collection
                        item2add.MonitoredItem = monitoredItem;
                    }
                    else //default with notification
                    {
                        monitoredItem = new MonitoredItem(this.subscriptions.Last().DefaultItem);
                        monitoredItem.MonitoringMode = MonitoringMode.Reporting;
                        monitoredItem.DisplayName = item2add.RelativePath;
                        monitoredItem.StartNodeId = nodeId;

                        monitoredItem.AttributeId = Attributes.Value; //read the value as its default 
                        // Reporting items sample at UpdateRate and are applied at once unless
                        // apply changes is suspended.
                        monitoredItem.SamplingInterval = this.UpdateRate;
                        monitoredItem.QueueSize = 0;
                        monitoredItem.DiscardOldest = true;
                        monitoredItem.Notification += MonitoredItem_Notification;
                        monitoredItem.Handle = item2add;           // Used to validate with result collection
                        item2add.MonitoredItem = monitoredItem;


                        item2add.Subscription = this.subscriptions.Last();


                        this.subscriptions.Last().AddItem(monitoredItem);
                        if (this.suspendApplyChanges == false)
                        {
                            this.subscriptions.Last().ApplyChanges();
                        }
                    }

                    // The read result is discarded. A failed read raises an alarm while the item
                    // stays registered.
                    if (ReadNodesDuringAddingVariables)
                    {
                        //try to read item immediately
                        try
                        {
                            _session.ReadNode(monitoredItem.ResolvedNodeId);
                        }
                        catch (Exception exc)
                        {
                            AlarmServer.AddSystemAlarm("OpcController: Error has occurred while init ItemOpc \"" + item2add.RelativePath + "\": " + exc.Message);
                        }
                    }
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpc \"" + item2add.RelativePath + "\" to variable list! NodeId is null.");
                }
            }
            catch (Exception exc)
            {
                // Any other error ends here, including a path with no matching browse entry; in
                // that case the item is not registered.
                AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpc \"" + item2add.RelativePath + "\" to variable list! Message: " + exc.Message);
            }
        }

        /// <summary>
        /// Reads the items by notification (using MonitoredItem_Notification)
        /// </summary>
        public async void ReadAllNodes()
        {
            // Reads the node of every item in OpcItems in order on a thread-pool task. Each result
            // is discarded, and a failing item is reported without stopping the loop. Because the
            // method is async void, the caller cannot await its completion.
            await Task.Run(() =>
           {
               for (int i = 0; i < this.OpcItems.Count; i++)
               {
                   // Read the Value
                   try
                   {
                       _ = _session.ReadNode(((IItemOpc)this.OpcItems[i]).MonitoredItem.ResolvedNodeId);
                   }
                   catch (Exception exc)
                   {
                       AlarmServer.AddSystemAlarm("OpcController: Error has occurred while init ItemOpc \"" + ((IItemOpc)this.OpcItems[i]).RelativePath + "\": " + exc.Message);
                   }
               }

               return;
           });
        }

        /// <summary>
        /// Notification event for variables updates
        /// Update DataValue in ItemVariable
        /// </summary>
        /// <param name="monitoredItem">The monitored item.</param>
        /// <param name="e">The <see cref="MonitoredItemNotificationEventArgs" /> instance containing the event data.</param>
        private async void MonitoredItem_Notification(MonitoredItem monitoredItem, MonitoredItemNotificationEventArgs e)
        {
            // Handles the notification on a thread-pool task. Every queued DataValue is dequeued
            // and written in order to the item held in Handle, so the last dequeued value is the
            // one left on the item.
            await Task.Run(() =>
            {
                Console.WriteLine("OpcController.MonitoredItem_Notification: monitoredItem: " + monitoredItem.DisplayName);

                if ((monitoredItem != null))
                {
                    // DEQUEUE DATAVALUE
                    foreach (var datavalue in monitoredItem.DequeueValues())
                    {
                        // Handle is the IItemOpc set when the monitored item was created; a Handle
                        // of any other type is ignored.
                        var _monitoredItem = monitoredItem.Handle as IItemOpc;

                        if (_monitoredItem != null)
                        {
                            _monitoredItem.DataValue = datavalue;
                        }
                    }
                }

                return;
            });
        }

        #region Alarm Methods

        /// <summary>
        /// Inits the alarms.
        /// </summary>
        /// <param name="itemsAlarm">The items alarm.</param>
        private void InitAlarms(List<ItemAlarm> itemsAlarm)
        {
            // Works like InitVariables, but alarm items use MonitoredAlarmItem_Notification and
            // are applied right after each addition unless apply changes is suspended.
            try
            {
                if (itemsAlarm != null)
                {
                    foreach (IItemOpc item in itemsAlarm)
                    {
                        try
                        {
                            CheckSubscriptions();

                            NodeId nodeId = null;

                            if (this.m_allReferenceDescriptions == null || this.m_allReferenceDescriptions.Count == 0)
                            {
                                // EXPERIMENTAL: build NodeId BY DIVIDER
                                nodeId = new NodeId(this.BasePath + item.RelativePath.Replace(".", this.BaseDivider), this.BaseNamespaceIndex);
                            }
                            else
                            {
                                ReferenceDescription objReferenceDescription = null;
                                try
                                {
                                    // Uses the same suffix search with slash fallback as
                                    // InitVariables.
                                    objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item.RelativePath)).ToList()[0];
                                }
                                catch (Exception)
                                {
                                    objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item.RelativePath.Replace(".", "/"))).ToList()[0];
                                }
                                nodeId = (NodeId)objReferenceDescription.NodeId;
                            }

                            var monitoredItem = new MonitoredItem(this.subscriptions.Last().DefaultItem);
                            monitoredItem.MonitoringMode = MonitoringMode.Reporting;
                            monitoredItem.DisplayName = item.RelativePath;
                            monitoredItem.StartNodeId = nodeId;

                            monitoredItem.AttributeId = Attributes.Value; //read the value as its default 
                            monitoredItem.SamplingInterval = this.UpdateRate;
                            monitoredItem.QueueSize = 0;
                            monitoredItem.DiscardOldest = true;
                            monitoredItem.Notification += MonitoredAlarmItem_Notification;
                            monitoredItem.Handle = item;           // Used to validate with result collection
                            item.MonitoredItem = monitoredItem;


                            item.Subscription = this.subscriptions.Last();


                            this.subscriptions.Last().AddItem(monitoredItem);
                            if (this.suspendApplyChanges == false)
                            {
                                this.subscriptions.Last().ApplyChanges();
                            }
                        }
                        catch (Exception exc)
                        {
                            AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpcAlarm: " + item.RelativePath + " (" + exc.Message + ")");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpcAlarm to variable list! " + exc.Message);
            }
        }

        /// <summary>
        /// Add Opc Item to Monitored Items (only used for alarms)
        /// </summary>
        /// <param name="item2add">The item2add.</param>
        public void AddAlarm(IItemOpc item2add)
        {
            // Registers one alarm item after Connect. It resolves the NodeId with the direct
            // suffix match only, always uses Reporting mode and always tries an immediate read,
            // whatever ReadNodesDuringAddingVariables says.
            try
            {
                CheckSubscriptions();


                NodeId nodeId = null;

                if (this.m_allReferenceDescriptions == null || this.m_allReferenceDescriptions.Count == 0)
                {
                    // EXPERIMENTAL: build NodeId BY DIVIDER
                    nodeId = new NodeId(this.BasePath + item2add.RelativePath.Replace(".", this.BaseDivider), this.BaseNamespaceIndex);
                }
                else
                {
                    var objReferenceDescription = this.m_allReferenceDescriptions.Where(o => o.NodeId.Identifier.ToString().EndsWith(item2add.RelativePath)).ToList()[0];
                    nodeId = (NodeId)objReferenceDescription.NodeId;
                }


                if (nodeId != null)
                {
                    var monitoredItem = new MonitoredItem(this.subscriptions.Last().DefaultItem);
                    monitoredItem.MonitoringMode = MonitoringMode.Reporting;
                    monitoredItem.DisplayName = item2add.RelativePath;
                    monitoredItem.StartNodeId = nodeId;

                    monitoredItem.AttributeId = Attributes.Value; //read the value as its default 
                    monitoredItem.SamplingInterval = this.UpdateRate;
                    monitoredItem.QueueSize = 0;
                    monitoredItem.DiscardOldest = true;
                    monitoredItem.Notification += MonitoredAlarmItem_Notification;
                    monitoredItem.Handle = item2add;           // Used to validate with result collection
                    item2add.MonitoredItem = monitoredItem;


                    item2add.Subscription = this.subscriptions.Last();

                    this.subscriptions.Last().AddItem(monitoredItem);
                    if (this.suspendApplyChanges == false)
                    {
                        this.subscriptions.Last().ApplyChanges();
                    }

                    //try to read item immediately
                    try
                    {
                        // The read result is discarded, and a failure only raises an alarm.
                        _ = _session.ReadNode(monitoredItem.ResolvedNodeId);
                    }
                    catch (Exception exc)
                    {
                        AlarmServer.AddSystemAlarm("OpcController: Error has occurred while init ItemOpcAlarm \"" + item2add.RelativePath + "\": " + exc.Message);
                    }
                }
                else
                {
                    AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpcAlarm \"" + item2add.RelativePath + "\" to variable list! NodeId is null.");
                }
            }
            catch (Exception exc)
            {
                AlarmServer.AddSystemAlarm("OpcController: Error has occurred while adding ItemOpcAlarm \"" + item2add.RelativePath + "\" to variable list! Message: " + exc.Message);
            }
        }

        /// <summary>
        /// Reads the value of a defined variable.
        /// </summary>
        /// <param name="varName">Name of the variable.</param>
        public object ReadValue(string varName)
        {
            // varName is appended to BasePath as given, without the divider replacement and
            // without the browse list. For BasePath "Root/" and "Motor.Speed", the NodeId string
            // is "Root/Motor.Speed".
            NodeId nodeId = new(this.BasePath + varName, this.BaseNamespaceIndex);

            return _session.ReadValue(nodeId);
        }

        /// <summary>
        /// Writes the value of a defined variable.
        /// </summary>
        /// <param name="varName">Name of the variable.</param>
        public void WriteValue(string varName, object value)
        {
            // Writes one value to a node built as in ReadValue and throws ServiceResultException
            // when the server returns a bad status for it.
            WriteValue writevalue = new();

            writevalue.NodeId = new NodeId(this.BasePath + varName, this.BaseNamespaceIndex);
            writevalue.AttributeId = Attributes.Value;
            writevalue.Value.Value = value;
            writevalue.Value.StatusCode = StatusCodes.Good;
            // DateTime.MinValue leaves both timestamps unset in the written DataValue.
            writevalue.Value.ServerTimestamp = DateTime.MinValue;
            writevalue.Value.SourceTimestamp = DateTime.MinValue;

            WriteValueCollection writevalues = new WriteValueCollection();
            writevalues.Add(writevalue);

            StatusCodeCollection results = null;
            DiagnosticInfoCollection diagnosticinfos = null;

            this._session.Write(
                null,
                writevalues,
                out results,
                out diagnosticinfos);

            // ValidateResponse throws when the result count differs from the single write sent, so
            // results[0] below exists.
            ClientBase.ValidateResponse(results, writevalues);

            if (StatusCode.IsBad(results[0]))
            {
                throw new ServiceResultException(results[0]);
            }
        }

        /// <summary>
        /// Notification event to Monitor Alarms
        /// </summary>
        /// <param name="monitoredItem">The monitored item.</param>
        /// <param name="e">The <see cref="MonitoredItemNotificationEventArgs" /> instance containing the event data.</param>
        private async void MonitoredAlarmItem_Notification(MonitoredItem monitoredItem, MonitoredItemNotificationEventArgs e)
        {
            // Handles alarm notifications on a thread-pool task. Each dequeued value is stored on
            // the alarm item whose monitored item has the same StartNodeId. Then, unless
            // SuspendAlarmNotification is set, the AlarmServer update is posted to the captured
            // context. Any exception is logged.
            await Task.Run(() =>
            {
                try
                {
                    if (monitoredItem != null)
                    {
                        foreach (var datavalue in monitoredItem.DequeueValues())
                        {
                            // Pass value to datasource items which items´s NodeId (StartNodeId) is same to monitored item 
                            // The list is searched under its lock: alarms are added while values arrive.
                            lock (lockOpcItemsAlarmList)
                            {
                                // SingleOrDefault throws when two alarm items share the
                                // StartNodeId. The catch below logs it, and the remaining values
                                // and the update post are skipped for this notification.
                                var _monitoredItem = this.OpcItemsAlarm.OfType<IItemOpc>().SingleOrDefault(i => i.MonitoredItem != null && i.MonitoredItem.StartNodeId == monitoredItem.StartNodeId);

                                if (_monitoredItem != null)
                                {
                                    _monitoredItem.DataValue = datavalue;
                                }
                            }
                        }

                        if (this.SuspendAlarmNotification)
                        {
                            return;
                        }

                        // Post queues the update to the context captured in OpcControllerInit and
                        // returns without waiting; it happens once per notification, not once per
                        // value.
                        syncContext.Post((o) =>
                        {
                            // Update AlarmServer
                            AlarmServer.UpdateAlarmCollection(this.OpcItemsAlarm);
                        }, null);
                    }
                }
                catch (Exception exc)
                {
                    Logging.Write(exc);
                }
            });
        }

        /// <summary>
        /// Static, so this lock is shared by every OpcController instance in the process.
        /// </summary>
        private static readonly object lockOpcItemsAlarmList = new();

        /// <summary>
        /// Creates the alarm list on first use and adds the item under the shared lock. The item is
        /// monitored only after InitAlarms or AddAlarm registers it.
        /// </summary>
        internal void AddItemToAlarmList(ItemOpcAlarm itemOpcAlarm)
        {
            if (this.OpcItemsAlarm == null)
            {
                this.OpcItemsAlarm = [];
            }

            lock (lockOpcItemsAlarmList)
                this.OpcItemsAlarm.Add(itemOpcAlarm);
        }
            #endregion

        /// <summary>
        /// Servers the shutdown.
        /// </summary>
        /// <param name="reason">The reason.</param>
        private void server_ServerShutdown(string reason)
        {
            AlarmServer.AddSystemAlarm("OpcController: OPC-Server Shutdown! Reason: " + reason, true);
        }

        void IController.Connect()
        {
            // The interface version discards the success flag that Connect returns.
            Connect();
        }

        /// <summary>
        /// Updates the alarm collection.
        /// </summary>
        public void UpdateAlarmCollection()
        {
            // Pushes the current alarm list to AlarmServer on the calling thread, unlike the
            // notification path, which posts to the captured context.
            AlarmServer.UpdateAlarmCollection(this.OpcItemsAlarm);
        }

        #endregion

        public bool AutoConnect
        {
            get
            {
                return this.m_autoConnect;
            }
            set
            {
                this.m_autoConnect = value;
            }
        }

        public int Reconnections
        {
            get { return this.reconnections; }
        }

        /// <summary>
        /// Disposal is just Disconnect, so the same rules apply: subscriptions are disposed, and a
        /// connected session is closed and cleared.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
        }
    }
}
