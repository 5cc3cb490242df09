// Stand-in for the phone's push notification plugin, which no registry here serves: it keeps
// the subscribed topics and raises the plugin's events; the phone host opens a notification with
// given data as a user tapping it would.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotification
{
    public static class CrossFirebasePushNotification
    {
        public static PushNotification Current { get; } = new PushNotification();
    }

    public class PushTokenEventArgs : EventArgs
    {
        public string Token { get; set; }
    }

    public class PushDataEventArgs : EventArgs
    {
        public IDictionary<string, object> Data { get; set; }
    }

    public class PushNotification
    {
        public event EventHandler<PushTokenEventArgs> OnTokenRefresh;
        public event EventHandler<PushDataEventArgs> OnNotificationReceived;
        public event EventHandler<PushDataEventArgs> OnNotificationOpened;

        public List<string> Topics { get; } = new List<string>();

        public void Subscribe(string topic)
        {
            if (!Topics.Contains(topic))
                Topics.Add(topic);
        }

        /// <summary>A notification arrives and the user taps it.</summary>
        public void Open(IDictionary<string, object> data)
        {
            var args = new PushDataEventArgs { Data = data };
            OnNotificationReceived?.Invoke(this, args);
            OnNotificationOpened?.Invoke(this, args);
        }
    }
}
