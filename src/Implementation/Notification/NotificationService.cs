/*
 * Publishes messages as events and leaves showing them to subscribers. Notify puts the current
 * date and time in place of the token and by default ends the line with CRLF, while NofityAsDialog
 * passes the message on unchanged.
 */
using System;
using DataAggregator.Core.Notification;

namespace DataAggregator.Implementation.Notification
{
    // 通知サービス
    // メッセージをイベントとして発行し、表示はビューに任せる
    internal class NotificationService : INotificationService
    {
        // リソース文字列の中で現在日時に置き換えられるトークン
        private const string DateTimeToken = @"%%DateTime%%";

        public event EventHandler<NotificationRequiredEventArgs> NotificationRequired;

        public event EventHandler<NotificationRequiredEventArgs> DialogNotificationRequired;

        // 改行付きで通知する
        public void Notify(string message)
        {
            this.Notify(message, true);
        }

        // 通知する
        public void Notify(string message, bool appendNewLine)
        {
            // The view model counts CRLF line ends to trim its log, so the line end is CRLF.
            var notificationMessage = message.Replace(DateTimeToken, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (appendNewLine)
            {
                notificationMessage += "\r\n";
            }

            // Handlers run on the calling thread; with no subscriber the message is dropped.
            this.NotificationRequired?.Invoke(this, new NotificationRequiredEventArgs(notificationMessage));
        }

        // ダイアログで通知する
        public void NofityAsDialog(string message)
        {
            // No token replacement and no line end here.
            this.DialogNotificationRequired?.Invoke(this, new NotificationRequiredEventArgs(message));
        }
    }
}
