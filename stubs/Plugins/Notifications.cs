// Stand-in for the Simple Android Notifications plug-in: no phone here; each notification sent is kept.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Bell, Star, Heart, Message, Clock }

    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title, Message, Ticker, LargeIcon;
        public bool Sound, Vibrate, Light;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
    }

    public static class NotificationManager
    {
        /// <summary>The notifications sent, in order.</summary>
        public static readonly List<NotificationParams> Sent = new List<NotificationParams>();
        public static int SendCustom(NotificationParams notification)
        {
            Sent.Add(notification);
            return notification.Id;
        }
    }
}
