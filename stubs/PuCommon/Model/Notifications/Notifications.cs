// Replacement for the maker's common library: notifications and their click actions.
using System;
using PuCommon.Model.Enums;

namespace PuCommon.Model.Notifications
{
    /// <summary>A notification shown for some seconds; clicking it runs its action.</summary>
    public abstract class NotificationImpl
    {
        protected NotificationImpl(string text, string title, NotificationType type, int seconds)
        {
            Text = text;
            Title = title;
            Type = type;
            Seconds = seconds;
        }

        public string Text { get; set; }
        public string Title { get; set; }
        public NotificationType Type { get; set; }
        public int Seconds { get; set; }
        public NotificationAction Action { get; set; }

        /// <summary>Shown at the bottom left of the screen instead of the bottom right.</summary>
        internal virtual bool IsLeftPosition => false;
    }

    /// <summary>A notification at the bottom right of the screen.</summary>
    public class Notification : NotificationImpl
    {
        public Notification(string text, string title, NotificationType type, int seconds)
            : base(text, title, type, seconds)
        {
        }
    }

    /// <summary>A notification at the bottom left of the screen.</summary>
    public class LeftPositionNotification : NotificationImpl
    {
        public LeftPositionNotification(string text, string title, NotificationType type, int seconds)
            : base(text, title, type, seconds)
        {
        }

        internal override bool IsLeftPosition => true;
    }

    /// <summary>What a click on a notification does.</summary>
    public class NotificationAction
    {
        private readonly Action _action;

        public NotificationAction(Action action)
        {
            _action = action;
        }

        public void Execute()
        {
            _action?.Invoke();
        }
    }
}
