/*
 * Exercises OpcController and its items against an in-process StandInServer. Each test installs a
 * one-at-a-time synchronization context for the thread and AlarmServer, seeds node values on the
 * server, and builds a controller the way the HMI does. It then waits on BlockingCollections fed
 * by events, or polls with SpinUntil. The tests cover value round trips and reconnects, browsing
 * that must match a node exactly, bit and code alarms raised and cleared through AlarmServer, and
 * the system alarm reported when no server answers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Bridelor.Core;
using Opc.Ua;
using Opc.Ua.StandIn;
using Xunit;

namespace Tests
{
    public class OpcTests
    {
        // Stands in for the HMI's UI thread: one callback at a time.
        private sealed class UiContext : SynchronizationContext
        {
            /// <summary>
            /// Post hands the callback to the thread pool but routes it through Send, so
            /// asynchronous posts still run one at a time under the same lock as synchronous sends.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                ThreadPool.QueueUserWorkItem(s => Send(d, s), state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                // Locking on the context itself serializes every callback; because a C# lock is
                // reentrant on the same thread, a callback that sends again does not deadlock.
                lock (this)
                    d(state);
            }
        }

        // The HMI builds its controller on the UI thread, and AlarmServer needs that context to add alarms.
        private static void UseSyncContext()
        {
            SynchronizationContext context = new UiContext();
            SynchronizationContext.SetSynchronizationContext(context);
            // The same instance goes to AlarmServer so alarm changes pass through the serializing
            // lock; every test calls this first because the context is process-wide and per-thread
            // state.
            AlarmServer.SyncContext = context;
        }

        // As Controller.Init makes the OPC controller of a project: node ids are BasePath + path.
        private static OpcController NewController(string url)
        {
            OpcController controller = new OpcController(url, 100, OpcUaSecurityPolicies.None, OpcUaSecurityModes.None, string.Empty, string.Empty, false);
            // With browsing off, items are addressed by the built path directly;
            // BrowsedItemFollowsItsOwnNode turns it back on.
            controller.DoNotBrowseVariables = true;
            controller.BaseNamespaceIndex = 4;
            // With namespace index 4 and prefix "PLC1.", the item path "MAIN.nCount" resolves to
            // NodeId "PLC1.MAIN.nCount" in namespace 4, exactly the node the tests seed.
            controller.BasePath = "PLC1.";
            controller.BaseDivider = ".";
            controller.ReadNodesDuringAddingVariables = false;
            return controller;
        }

        private static T Next<T>(BlockingCollection<T> received)
        {
            // Waits up to five seconds for one item and fails with a message instead of hanging if
            // the event never fires.
            Assert.True(received.TryTake(out T item, 5000), "nothing arrived");
            return item;
        }

        [Fact]
        public void ItemOpcWrittenIsReadBackAndFollowsThePlc()
        {
            UseSyncContext();
            using (StandInServer plc = new StandInServer("opc.tcp://plc-items:4840"))
            {
                NodeId node = new NodeId("PLC1.MAIN.nCount", 4);
                plc.SetValue(node, (short)1);
                using (OpcController controller = NewController(plc.EndpointUrl))
                {
                    ItemOpc item = new ItemOpc(controller, "MAIN.nCount");
                    BlockingCollection<object> values = new BlockingCollection<object>();
                    // The handler runs on whatever thread raises the event; the collection lets
                    // the test thread block for each value in order.
                    item.ValueChanged += (s, e) => values.Add(e.Value);

                    Assert.True(controller.Connect());
                    // The first value comes from the read on connect: the seeded short 1.
                    Assert.Equal((short)1, Next(values));

                    // The test expects the int 42 written here to come back as short 42, the
                    // node's type, both through the event and through a synchronous read.
                    item.Value = 42;
                    Assert.Equal((short)42, Next(values));
                    Assert.Equal((short)42, item.GetValueSync());

                    // A change made on the server without any write from the item must also raise
                    // ValueChanged.
                    plc.SetValue(node, (short)7);
                    Assert.Equal((short)7, Next(values));

                    // After a reconnect the item follows the PLC again.
                    controller.Disconnect();
                    Assert.True(controller.Connect());
                    plc.SetValue(node, (short)9);
                    // Polling item.Value avoids depending on which values the reconnect queued
                    // before 9.
                    Assert.True(SpinWait.SpinUntil(() => Equals(item.Value, (short)9), 5000));
                }
            }
        }

        // Found by browsing, an item takes its own node, not one whose name begins with its own.
        [Fact]
        public void BrowsedItemFollowsItsOwnNode()
        {
            UseSyncContext();
            using (StandInServer plc = new StandInServer("opc.tcp://plc-browse:4840"))
            {
                // Two nodes share the prefix "PLC1.GVL.xDoorOpen" and hold opposite values, so an
                // item that took the longer name would read true instead of false.
                plc.SetValue(new NodeId("PLC1.GVL.xDoorOpenLeft", 4), true);
                plc.SetValue(new NodeId("PLC1.GVL.xDoorOpen", 4), false);
                using (OpcController controller = NewController(plc.EndpointUrl))
                {
                    controller.DoNotBrowseVariables = false;
                    ItemOpc item = new ItemOpc(controller, "GVL.xDoorOpen");
                    Assert.True(controller.Connect());
                    // Waits until any bool arrives, then requires false, the value of the exact
                    // node.
                    Assert.True(SpinWait.SpinUntil(() => item.Value is bool, 5000));
                    Assert.Equal(false, item.Value);
                }
            }
        }

        [Fact]
        public void ItemOpcAlarmsRaiseAndClearAlarms()
        {
            UseSyncContext();
            using (StandInServer plc = new StandInServer("opc.tcp://plc-alarms:4840"))
            using (OpcController controller = NewController(plc.EndpointUrl))
            {
                NodeId bit = new NodeId("PLC1.GVL.xDoorOpen", 4), code = new NodeId("PLC1.GVL.udiFault", 4);
                plc.SetValue(bit, false);
                plc.SetValue(code, 0u);
                // A bit alarm registered before Connect, a code alarm after it (as the HMI adds the plant's alarms).
                ItemOpcAlarm door = new ItemOpcAlarm(controller, "GVL.xDoorOpen", "Door open");
                Assert.True(controller.Connect());
                // The code alarm maps value 3 to its text; both nodes were seeded inactive (false
                // and 0) before Connect.
                ItemOpcAlarm fault = new ItemOpcAlarm(controller, "GVL.udiFault", new Dictionary<int, string> { { 3, "Overload" } });
                // Both items must hold their seeded values before the handler is attached, so each
                // later change starts from a known inactive state.
                Assert.True(SpinWait.SpinUntil(() => door.Value is bool && fault.Value is uint, 5000));

                BlockingCollection<string> changes = new BlockingCollection<string>();
                EventHandler<AlarmChangedEventArgs> handler = (s, e) =>
                {
                    // AlarmServer is process-wide, so the filter drops changes from other alarms,
                    // such as the controller's own system alarms.
                    if (e.ItemAlarm == door || e.ItemAlarm == fault)
                        changes.Add(e.ItemAlarm.State + " " + e.ItemAlarm.AlarmText);
                };
                AlarmServer.AlarmChanged += handler;
                try
                {
                    plc.SetValue(bit, true);
                    // Each entry is State plus AlarmText: a rising bit gives InTo with the text
                    // given to the item.
                    Assert.Equal("InTo Door open", Next(changes));
                    plc.SetValue(code, 3u);
                    Assert.Equal("InTo Overload", Next(changes));
                    plc.SetValue(bit, false);
                    Assert.Equal("OutOf Door open", Next(changes));
                    plc.SetValue(code, 0u);
                    // Only the state is checked when the code returns to 0; the text is left open.
                    Assert.StartsWith("OutOf", Next(changes));
                }
                finally
                {
                    // Unsubscribing in finally keeps the static event from holding this handler
                    // for later tests even when an assertion fails.
                    AlarmServer.AlarmChanged -= handler;
                }
            }
        }

        [Fact]
        public void ConnectWithoutServerReportsSystemAlarm()
        {
            UseSyncContext();
            BlockingCollection<string> texts = new BlockingCollection<string>();
            EventHandler<AlarmChangedEventArgs> handler = (s, e) => texts.Add(e.ItemAlarm.AlarmText);
            AlarmServer.AlarmChanged += handler;
            try
            {
                // No server answers at this host, so Connect must return false and leave
                // IsConnected false rather than throw.
                using (OpcController controller = NewController("opc.tcp://no-plc:4840"))
                {
                    Assert.False(controller.Connect());
                    Assert.False(controller.IsConnected);
                }
                // The handler was attached before the controller existed, so it also catches the
                // alarm raised during Connect; its text must start with the fixed message and name
                // the endpoint.
                Assert.Contains(texts, t => t.StartsWith("OpcController: Error has occured while connecting!") && t.Contains("opc.tcp://no-plc:4840"));
            }
            finally
            {
                AlarmServer.AlarmChanged -= handler;
            }
        }
    }
}
