/*
 * Hands error text to subscribers of one static event, running the handlers through syncContext
 * when it is set and on the calling thread otherwise.
 */
using System;
using System.Threading;

namespace Bridelor.Core
{
    public static class BridelorPlcCodeGeneratorEvents
    {
        public static event Action<string> WriteErrorTextToOutput;
        public static SynchronizationContext syncContext;

        internal static void WriteErrorText(string s)
        {
            if (syncContext != null)
            {
                syncContext.Send(WriteErrorTextInternal, s); // send message and "wait"
            }
            else
            {
                WriteErrorTextInternal(s);
            }
        }

        internal static void WriteErrorTextInternal(object s)
        {
            // With no subscribers the whole call, including s.ToString(), is skipped.
            WriteErrorTextToOutput?.Invoke(s.ToString());
        }
    }
}
