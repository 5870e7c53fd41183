/*
 * Checks NotificationService on its own: Notify substitutes the %%DateTime%% token and ends the
 * message with a line break unless told not to, while NofityAsDialog reaches only the dialog
 * subscribers.
 */
using System.Collections.Generic;
using DataAggregator.Core.Notification;
using DataAggregator.Implementation.Notification;
using Xunit;

namespace DataAggregator.Tests
{
    public class NotificationServiceTests
    {
        [Fact]
        public void NotifyReplacesTheDateTimeTokenAndEndsTheLineOnlyWhenAsked()
        {
            var notificationService = new NotificationService();
            var messages = new List<string>();
            notificationService.NotificationRequired += (sender, e) => messages.Add(e.Message);

            notificationService.Notify("[%%DateTime%%] done");
            notificationService.Notify("file.xlsx", false);

            // The token becomes a time in yyyy-MM-dd HH:mm:ss form and the default call appends
            // \r\n; passing false leaves the text exactly as given.
            Assert.Matches(@"^\[\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\] done\r\n$", messages[0]);
            Assert.Equal("file.xlsx", messages[1]);
        }

        [Fact]
        public void NofityAsDialogRaisesOnlyTheDialogEvent()
        {
            INotificationService notificationService = new NotificationService();
            var inline = new List<string>();
            var dialogs = new List<string>();
            notificationService.NotificationRequired += (sender, e) => inline.Add(e.Message);
            notificationService.DialogNotificationRequired += (sender, e) => dialogs.Add(e.Message);

            notificationService.NofityAsDialog("Stop");

            Assert.Empty(inline);
            Assert.Equal(new[] { "Stop" }, dialogs);
        }
    }
}
