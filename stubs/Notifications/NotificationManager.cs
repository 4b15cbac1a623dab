// Stand-in for the Simple Android Notifications plugin (Assets.SimpleAndroidNotifications): scheduled notifications are recorded, not posted.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Message }

    /// <summary>One notification asked for.</summary>
    public class ScheduledNotification
    {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public Color Color;
        public NotificationIcon Icon;
    }

    public static class NotificationManager
    {
        /// <summary>Every notification scheduled, in order.</summary>
        public static readonly List<ScheduledNotification> Scheduled = new List<ScheduledNotification>();

        /// <summary>Schedules a notification shown with the app's icon after delay; returns its id.</summary>
        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Message)
        {
            var n = new ScheduledNotification
            {
                Id = Scheduled.Count + 1, Delay = delay, Title = title, Message = message, Color = smallIconColor, Icon = smallIcon
            };
            Scheduled.Add(n);
            return n.Id;
        }

        /// <summary>For tests: nothing scheduled.</summary>
        public static void Reset() { Scheduled.Clear(); }
    }
}
