/*
 * Lets XAML attach a resource key to any WPF element. Setting ResourceId looks the key up in the
 * application's string resources and stores the text in ResourceText on the same element, which
 * the element can bind to. ResourceText is written only by that change callback, and lookup errors
 * go to the notification service found in ServiceContainer.
 */
using System.Windows;

namespace DataAggregator.Core.AppInfrastructure
{
	using System;
    using System.Resources;
    using Notification;

    /// <summary>
    ///     Dependency Propertyを使用してリソースファイルの項目を取得できるクラス
    /// </summary>
    public static class ResourceService
	{
		/// <summary>
		///     リソースIDを格納する依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ResourceIdProperty =
			DependencyProperty.RegisterAttached(
				"ResourceId",
				typeof(string),
				typeof(ResourceService),
				new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnResourceIdChanged));

		/// <summary>
		///     リソース文字列を格納する依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ResourceTextProperty =
			DependencyProperty.RegisterAttached(
				"ResourceText",
				typeof(string),
				typeof(ResourceService),
				new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None));

		/// <summary>
		///     リソースマネージャ
		/// </summary>
		private static readonly ResourceManager InnerResourceManager =
			new ResourceManager("DataAggregator.Properties.Resources", typeof(ResourceService).Assembly);

		/// <summary>
		///     サポートされているカルチャのコードの一覧
		/// </summary>
		public static string[] SupportedUICultureCodes { get; } = { @"ja-JP", @"en" };

		/// <summary>
		///     リソースIDの依存関係プロパティを設定する
		/// </summary>
		/// <param name="obj">配置されているオブジェクト</param>
		public static void SetResourceId(DependencyObject obj, string value)
		{
			// A null ID is ignored, so the element keeps its previous ID and text.
			if (value == null)
			{
				return;
			}

			obj?.SetValue(ResourceIdProperty, value);
		}

		/// <summary>
		///     リソースIDの依存関係プロパティを取得する
		/// </summary>
		public static string GetResourceId(DependencyObject obj)
		{
			if (obj == null)
			{
				return string.Empty;
			}

			return (string)obj.GetValue(ResourceIdProperty);
		}

		/// <summary>
		///     リソース文字列の依存関係プロパティを取得する
		/// </summary>
		public static string GetResourceText(DependencyObject obj)
		{
			if (obj == null)
			{
				return string.Empty;
			}

			return (string)obj.GetValue(ResourceTextProperty);
		}

		/// <summary>
		///     リソースIDの依存関係プロパティが変更されたとき
		/// </summary>
		private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// WPF runs this callback only when the value actually changes, so setting the same ID
			// again does not refresh the text. A key with no resource leaves ResourceText
			// unchanged.
			if (TryGetResourceText((string)e.NewValue, out var resourceText))
			{
				d.SetValue(ResourceTextProperty, resourceText);
			}
		}

		/// <summary>
		///     リソースIDに紐づくリソース文字列の取得を試みる
		/// </summary>
		/// <param name="resourceId">リソースID</param>
		/// <param name="resourceText">リソース文字列</param>
		/// <returns>リソース文字列の取得の成功か失敗</returns>
		private static bool TryGetResourceText(string resourceId, out string resourceText)
		{
			resourceText = null;

			try
			{
				// GetString uses the current UI culture and returns null for an unknown key;
				// exceptions, such as one for a null key, are reported instead of thrown.
				resourceText = InnerResourceManager.GetString(resourceId);
			}
			catch (Exception exception)
			{
				var notificationService = ServiceContainer.GetService<INotificationService>();
				notificationService?.Notify(exception.Message);
			}

			var resourceTextExists = resourceText != null;
			// On failure callers get an empty string rather than null, while the return value
			// still tells whether the key was found.
			resourceText = resourceText ?? string.Empty;

			return resourceTextExists;
		}
	}
}
