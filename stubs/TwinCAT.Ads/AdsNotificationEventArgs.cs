// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
using System;

namespace TwinCAT.Ads
{
    /// <summary>
    /// A new value of a symbol that was registered with AdsClient.AddNotification.
    /// </summary>
    public class AdsNotificationEventArgs : EventArgs
    {
        public AdsNotificationEventArgs(uint notificationHandle, object value, DateTime timeStamp, object userData)
        {
            NotificationHandle = notificationHandle;
            Value = value;
            TimeStamp = timeStamp;
            UserData = userData;
        }

        public uint NotificationHandle { get; }

        /// <summary>
        /// The value, converted to the type given at registration.
        /// </summary>
        public object Value { get; }

        public DateTime TimeStamp { get; }

        /// <summary>
        /// The object passed at registration.
        /// </summary>
        public object UserData { get; }
    }
}
