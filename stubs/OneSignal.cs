// Stand-in for the OneSignal push notification plug-in: no push service here; nothing arrives.
using System;

public class OSNotificationOpenedResult { }

public class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType;

    public class Builder
    {
        public Builder HandleNotificationOpened(NotificationOpened handler) => this;
        public void EndInit() => Console.WriteLine("[push] OneSignal started");
    }

    public static Builder StartInit(string appId, string googleProjectNumber) => new Builder();
}
