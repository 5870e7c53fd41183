/*
 * Holds one notification message; null is rejected, while an empty string is accepted.
 */
using System;

namespace DataAggregator.Core.Notification
{
	public class NotificationRequiredEventArgs : EventArgs
	{
		public NotificationRequiredEventArgs(string message)
		{
			this.Message = message ?? throw new ArgumentNullException(nameof(message));
		}

		public string Message { get; }
	}
}
