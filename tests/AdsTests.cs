/*
 * Tests that ADS items and alarms follow a PLC reached through StandInPlc.Get, which the tests
 * write to directly to play the PLC program. Changes come back as notifications through a
 * SynchronizationContext, so the tests poll with Wait instead of asserting at once. AlarmServer is
 * static and shared by every test here, so each alarm test sets AlarmServer.SyncContext itself and
 * clears what it raised. The deadlock test uses a context whose thread runs
 * AlarmServer.AcknowledgeAlarms before each call it receives. A hang then shows up as a failed
 * Join rather than a frozen run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Bridelor.Core;
using TwinCAT.Ads;
using Xunit;

namespace Tests
{
    // PLC variables and alarms over ADS, against the stand-in PLC; each test has a PLC port of its own.
    public class AdsTests
    {
        // Notifications may reach items and the AlarmServer through a posted callback.
        private static void Wait(Func<bool> condition)
        {
            // SpinUntil returns false once 5000 ms pass, so a notification that never comes fails
            // the test instead of blocking it.
            Assert.True(SpinWait.SpinUntil(condition, 5000));
        }

        // Runs posted callbacks one at a time, as the HMI's UI thread does.
        private sealed class SerialContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                // The callback runs on the posting thread under the lock, so callbacks never
                // overlap and Post returns only after the callback has run. The lock is reentrant,
                // so a Post made from inside a callback runs at once.
                lock (this)
                    d(state);
            }
        }

        [Fact]
        public void ValueWrittenThroughOneItemIsReadByAnotherAndPlcChangesAreNotified()
        {
            // The base SynchronizationContext posts callbacks to the thread pool, so ValueChanged
            // may fire on a pool thread.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            AdsController controller = new AdsController(30001, 10);
            // One item is created before Connect and one after it, so both orders are covered.
            ItemAds writer = new ItemAds(controller, "MAIN.nSetValue", typeof(int));
            controller.Connect();
            ItemAds reader = new ItemAds(controller, "MAIN.nSetValue", typeof(int));

            writer.Value = 42;
            // The write must already be visible to a synchronous read through a second item, with
            // no Wait.
            Assert.Equal(42, reader.GetValueSync());

            object notified = null;
            reader.ValueChanged += (s, e) => notified = e.Value;
            // The write goes to the PLC side, not through an item, so reader learns of it only by
            // notification.
            StandInPlc.Get(controller.AmsAddress).Write("MAIN.nSetValue", 7);
            // notified is an object, so Equals compares it with the boxed 7.
            Wait(() => Equals(notified, 7));
            Assert.Equal(7, reader.Value);
            controller.Disconnect();
        }

        [Fact]
        public void PlcAlarmBitsAndCodesRaiseAndClearAlarms()
        {
            SynchronizationContext context = new SerialContext();
            SynchronizationContext.SetSynchronizationContext(context);
            // Alarm collection updates are posted through the same serial context as the item
            // notifications.
            AlarmServer.SyncContext = context;
            AdsController controller = new AdsController(30002, 10);
            ItemAdsAlarm fault = new ItemAdsAlarm(controller, "MAIN.bFault", typeof(bool), "Fault");
            ItemAdsAlarm ready = new ItemAdsAlarm(controller, "MAIN.bReady", typeof(bool), "Not ready") { Inverted = true };
            ItemAdsAlarm code = new ItemAdsAlarm(controller, "MAIN.udiCode", typeof(uint), new Dictionary<int, string> { { 3, "Axis 1: following error" } });
            controller.Connect();
            StandInPlc plc = StandInPlc.Get(controller.AmsAddress);

            // The inverted bit is active while false, as it is before the PLC sets it.
            Wait(() => ready.State == AlarmState.InTo);
            plc.Write("MAIN.bReady", true);
            Wait(() => ready.State == AlarmState.OutOf);

            plc.Write("MAIN.bFault", true);
            Wait(() => fault.State == AlarmState.InTo);
            plc.Write("MAIN.bFault", false);
            Wait(() => fault.State == AlarmState.OutOf);

            // The value is a uint to match the type the code alarm was created with.
            plc.Write("MAIN.udiCode", 3u);
            // The server-wide IsAlarmActive flag is checked as well as the item's own state.
            Wait(() => code.State == AlarmState.InTo && AlarmServer.IsAlarmActive);
            Assert.Equal("Axis 1: following error", code.AlarmText);
            // Code 0 has no entry in the text dictionary, and the alarm is expected to go out.
            plc.Write("MAIN.udiCode", 0u);
            Wait(() => code.State == AlarmState.OutOf);
            controller.Disconnect();
        }

        // A UI thread of its own: Send from another thread waits until this thread has run the
        // call, and whenever a call arrives the thread first runs what the user does meanwhile.
        private sealed class UiThreadContext : SynchronizationContext
        {
            private readonly BlockingCollection<Action> calls = new BlockingCollection<Action>();
            private Thread thread;

            public UiThreadContext(Action userAction)
            {
                thread = new Thread(() =>
                {
                    // GetConsumingEnumerable blocks while the queue is empty. It never completes,
                    // so the thread lives as long as the process, which IsBackground allows to
                    // exit.
                    foreach (Action call in calls.GetConsumingEnumerable())
                    {
                        userAction();
                        call();
                    }
                }) { IsBackground = true };
                thread.Start();
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                // A Send made on this thread, for example from userAction, runs inline. Queuing it
                // would wait on the very thread that is waiting.
                if (Thread.CurrentThread == thread)
                {
                    d(state);
                    return;
                }
                using (ManualResetEventSlim done = new ManualResetEventSlim())
                {
                    // The caller blocks until the UI thread has run userAction and then d.
                    calls.Add(() => { d(state); done.Set(); });
                    done.Wait();
                }
            }
        }

        [Fact]
        public void AlarmFromAWorkerWhileTheUserAcknowledgesDoesNotHang()
        {
            AlarmServer.SyncContext = new UiThreadContext(AlarmServer.AcknowledgeAlarms);
            ItemAlarm alarm = new ItemInternAlarm("Test.Worker", "Worker alarm", false) { Value = true };
            // UpdateAlarmCollection is called from a thread other than the context's thread, which
            // forces it through Send.
            Thread worker = new Thread(() => AlarmServer.UpdateAlarmCollection(alarm)) { IsBackground = true };
            worker.Start();

            // If the worker and the UI thread block each other, the background worker stays stuck
            // and the test fails after 5 s instead of hanging.
            Assert.True(worker.Join(5000), "the worker and the UI thread wait for each other");
            Assert.Contains(alarm, AlarmServer.AlarmCollection);
            // Clearing the alarm keeps it from staying active in the static AlarmServer for later
            // tests.
            alarm.Value = false;
            AlarmServer.UpdateAlarmCollection(alarm);
        }

        [Fact]
        public void WriteBeforeConnectIsReportedAsSystemAlarmAndNotApplied()
        {
            AdsController controller = new AdsController(30003, 10);
            ItemAds item = new ItemAds(controller, "MAIN.nEarly", typeof(int));
            List<string> alarmTexts = new List<string>();
            // The lock is needed because AlarmChanged may be raised on another thread.
            EventHandler<AlarmChangedEventArgs> handler = (s, e) => { lock (alarmTexts) alarmTexts.Add(e.ItemAlarm.AlarmText); };
            AlarmServer.AlarmChanged += handler;
            try
            {
                item.Value = 5;
            }
            finally
            {
                // The handler is removed in finally so a throwing write cannot leave it on the
                // static event.
                AlarmServer.AlarmChanged -= handler;
            }
            lock (alarmTexts)
                Assert.Contains(alarmTexts, t => t.Contains("MAIN.nEarly"));

            controller.Connect();
            // After connecting, the PLC still holds 0, so the early write of 5 was never applied.
            Wait(() => Equals(item.Value, 0));
            controller.Disconnect();
        }
    }
}
