/*
 * Process-wide registry that maps an interface type to one service instance, safe for concurrent
 * registration and lookup.
 */
using System.Collections.Concurrent;

namespace DataAggregator.Core.AppInfrastructure
{
	using System;
    using System.Linq;

    /// <summary>
    ///   サービスを格納するコンテナ
    /// </summary>
    public static class ServiceContainer
	{
		/// <summary>
		///   サービスを格納するコンテナ
		/// </summary>
		private static readonly ConcurrentDictionary<Type, object> ServiceDictionary = new ConcurrentDictionary<Type, object>();

		/// <summary>
		///   サービスを登録する
		/// </summary>
		/// <param name="serviceInstance">サービスのインスタンス</param>
		/// <typeparam name="T">サービスのインスタンスを表す型</typeparam>
		public static void RegisterService<T>(object serviceInstance)
		{
			if (serviceInstance == null)
			{
				return;
			}

			if (!(serviceInstance is T))
			{
				return;
			}

			var serviceModelType = typeof(T);

			var interfaceTypes = serviceInstance.GetType().GetInterfaces();
			// Registration is skipped silently unless T is an interface the instance's class
			// implements; passing a class or a base class as T also does nothing.
			if (!interfaceTypes.Contains(serviceModelType))
			{
				return;
			}

			// Registering the same interface again replaces the earlier instance.
			ServiceDictionary[serviceModelType] = serviceInstance;
		}

		/// <summary>
		///   サービスを取得する
		/// </summary>
		/// <typeparam name="T">サービスのインターフェースを表す型</typeparam>
		/// <returns>サービスのインスタンス</returns>
		public static T GetService<T>() where T : class
		{
			if (ServiceDictionary.TryGetValue(typeof(T), out var instance))
			{
				return instance as T;
			}

			// Unregistered types give null, so callers use ?. on the result.
			return default;
		}
	}
}
