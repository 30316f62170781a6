using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Bridelor.Core;
using Bridelor.Core.Controls;
using Bridelor.Core.Dialogs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Value entry on the touch screen: a click on a VarIn opens the on-screen input, and its Enter
    /// key writes the typed value to the bound variable or refuses it.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void TouchInputIntoVarInWritesBoundVariable()
        {
            UiThread.Run(() =>
            {
                TouchInputServer.Init();

                // A number goes through the numpad and is scaled back: 12.5 shown with one decimal
                // place is 125 in the PLC.
                ItemIntern speed = new ItemIntern("ControlsTests.Speed", 5, false);
                TouchVarIn speedIn = new TouchVarIn { DecimalPlace = 1 };
                speedIn.Variable = speed;

                TouchNumpad numpad = speedIn.Touch<TouchNumpad>();
                Press(numpad, "1", "2", ".", "5", "m_btEnter");

                Assert.Equal(125, speed.Value);
                Assert.False(numpad.Visible);

                // A text goes through the keyboard.
                ItemIntern name = new ItemIntern("ControlsTests.Name", "old", false);
                TouchVarIn nameIn = new TouchVarIn();
                nameIn.Variable = name;

                TouchKeyboardBig keyboard = nameIn.Touch<TouchKeyboardBig>();
                Press(keyboard, "a", "b", "m_btEnter");

                Assert.Equal("ab", name.Value);
                Assert.False(keyboard.Visible);
            });
        }

        [Fact]
        public void VarInRefusesValueOutsideLimitsOrNoNumber()
        {
            UiThread.Run(() =>
            {
                TouchInputServer.Init();
                ItemIntern level = new ItemIntern("ControlsTests.Level", 5, false, 0, 100);
                TouchVarIn levelIn = new TouchVarIn();
                levelIn.Variable = level;
                List<string> errors = CloseErrorBoxes();

                Press(levelIn.Touch<TouchNumpad>(), "1", "5", "0", "m_btEnter");
                // What a keyboard hands over for a number variable.
                levelIn.Value = "abc";

                Assert.Equal(5, level.Value);
                Assert.Equal(2, errors.Count);
            });
        }

        /// <summary>
        /// Clicks the buttons of the form found by text or name, as a finger would.
        /// </summary>
        private static void Press(Form form, params string[] keys)
        {
            foreach (string key in keys)
            {
                Button button = AllControls(form).OfType<Button>().First(b => b.Text == key || b.Name == key);
                button.PerformClick();
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Closes every error box as it opens and collects its message.
        /// </summary>
        private static List<string> CloseErrorBoxes()
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (MessageBoxError box in Application.OpenForms.OfType<MessageBoxError>().ToList())
                {
                    messages.Add(box.Message);
                    box.Close();
                }
            };
            timer.Start();
            return messages;
        }

        private class TouchVarIn : VarIn
        {
            /// <summary>
            /// Clicks the control and returns the touch input form it shows.
            /// </summary>
            public T Touch<T>() where T : Form
            {
                OnClick(EventArgs.Empty);
                return Application.OpenForms.OfType<T>().Single(f => f.Visible);
            }
        }

        /// <summary>
        /// One STA thread for every WinForms step: Mono binds a window to the thread that made it,
        /// and the touch input forms are made once. Numbers use the invariant culture there.
        /// </summary>
        private static class UiThread
        {
            private static readonly BlockingCollection<Action> s_actions = new BlockingCollection<Action>();

            static UiThread()
            {
                Thread thread = new Thread(() =>
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    foreach (Action action in s_actions.GetConsumingEnumerable())
                        action();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }

            public static void Run(Action action)
            {
                Exception error = null;
                using (ManualResetEventSlim done = new ManualResetEventSlim())
                {
                    s_actions.Add(() =>
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }

                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
