/*
 * Declares how code posts text messages, either plain or as dialogs, and the two events through
 * which listeners receive them. One overload also takes an appendNewLine flag.
 */
using System;
namespace DataAggregator.Core.Notification
{
    public interface INotificationService
    {
        event EventHandler<NotificationRequiredEventArgs> NotificationRequired;
        event EventHandler<NotificationRequiredEventArgs> DialogNotificationRequired;
        void Notify(string message);
        void Notify(string message, bool appendNewLine);
        void NofityAsDialog(string message);
    }
}
