/*
 * Wraps Xamarin.Forms MessagingCenter with typed send and subscribe helpers, one message name per
 * event. Each subscribe helper goes through SubscribeCore, which subscribes at once and records a
 * Subscription holding weak references to the subscriber and the callback. OnSleep unsubscribes
 * every recorded entry and OnResume subscribes them again. Both drop entries whose subscriber and
 * callback have both been collected. OnStartup empties the record list.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using ApiUser = Jaldazo.Shop.ViewModels.Api.ApiUser;

namespace Jaldazo.XamarinApp.Core
{
	public static class JaldazoMessaging
	{
		const string ViewProductMessage = "ViewProduct";
		public static void SendViewProduct(ProductViewModel product)
		{
			MessagingCenter.Send(product, ViewProductMessage);
		}

		public static Action<ProductViewModel> SubscribeToViewProduct(this object subscriber, Action<ProductViewModel> action)
		{
			return SubscribeCore(subscriber, ViewProductMessage, action);
		}

		const string Wishlistchanged = "WishlistChanged";
		public static void SendWishlistChanged(Shop.ViewModels.ViewModels.Products.WishlistViewModel wishlist)
		{
			MessagingCenter.Send(wishlist, Wishlistchanged);
		}

		public static Action<Shop.ViewModels.ViewModels.Products.WishlistViewModel> SubscribeToWishlistChanged(this object subscriber, Action<Shop.ViewModels.ViewModels.Products.WishlistViewModel> action)
		{
			return SubscribeCore(subscriber, Wishlistchanged, action);
		}

		const string OrderChangedMessage = "OrderChanged";
		public static void SendOrderChanged(ApiOrderViewModel order)
		{
			MessagingCenter.Send(order, OrderChangedMessage);
		}

		public static Action<ApiOrderViewModel> SubscribeToOrderChanged(this object subscriber, Action<ApiOrderViewModel> action)
		{
			return SubscribeCore(subscriber, OrderChangedMessage, action);
		}

		const string PlacedMessage = "Placed";
		public static void SendOrderPlaced()
		{
			// A fresh empty ApiOrder is sent, so subscribers learn only that an order was placed.
			MessagingCenter.Send(new ApiOrder(), PlacedMessage);
		}

		public static Action<ApiOrder> SubscribeToOrderPlaced(this object subscriber, Action<ApiOrder> action)
		{
			return SubscribeCore(subscriber, PlacedMessage, action);
		}

		const string UserChangedMessage = "UserChanged";
		public static void SendUserChanged(ApiUser user)
		{
			MessagingCenter.Send(user, UserChangedMessage);
		}

		public static Action<ApiUser> SubscribeToUserChanged(this object subscriber, Action<ApiUser> action)
		{
			return SubscribeCore(subscriber, UserChangedMessage, action);
		}

		const string DataLoadedMessage = "DataLoaded";
		/// <summary>
		/// The message name is shared by every T, but MessagingCenter also matches on the sender
		/// type, so a subscriber for one T receives only sends of that same T.
		/// </summary>
		public static void SendDataLoaded<T>(T data) where T : class
		{
			MessagingCenter.Send(data, DataLoadedMessage);
		}

		public static Action<T> SubscribeToDataLoaded<T>(this object subscriber, Action<T> action) where T : class
		{
			return SubscribeCore(subscriber, DataLoadedMessage, action);
		}

		const string LanguageChangedMessage = "LanguageChanged";
		public static void SendLanguageChanged()
		{
			MessagingCenter.Send(new object(), LanguageChangedMessage);
		}

		public static Action<object> SubscribeToLanguageChanged(this object subscriber, Action<object> action)
		{
			return SubscribeCore(subscriber, LanguageChangedMessage, action);
		}
		

		static readonly List<ISubscription> Subscriptions = new List<ISubscription>();

		interface ISubscription
		{
			bool IsGarbageCollected { get; }
			void Subscribe();
			void Unsubscribe();
		}

		class Subscription<TSender> : ISubscription where TSender : class
		{
			/// <summary>
			/// Weak references keep this list from holding subscribers alive. Callers must
			/// therefore keep the returned action referenced, or the callback may be collected and
			/// Subscribe will skip it.
			/// </summary>
			readonly WeakReference<object> _subscriber;
			readonly string _message;
			readonly WeakReference<Action<TSender>> _action;

			public Subscription(object subscriber, string message, Action<TSender> action)
			{
				_subscriber = new WeakReference<object>(subscriber);
				_message = message;
				_action = new WeakReference<Action<TSender>>(action);
			}

			/// <summary>
			/// An entry counts as collected only when both targets are gone. If just one is gone,
			/// the entry stays, but Subscribe does nothing.
			/// </summary>
			public bool IsGarbageCollected 
				=> !_subscriber.TryGetTarget(out object _) && !_action.TryGetTarget(out Action<TSender> _);

			public void Subscribe()
			{
				if (_subscriber.TryGetTarget(out var pageListener) && _action.TryGetTarget(out var action))
					MessagingCenter.Subscribe(pageListener, _message, action);
			}
			/// <summary>
			/// Needs only the subscriber, since MessagingCenter unsubscribes by subscriber, message
			/// and sender type.
			/// </summary>
			public void Unsubscribe()
			{
				if (_subscriber.TryGetTarget(out var m))
					MessagingCenter.Unsubscribe<TSender>(m, _message);
			}

			public override string ToString() => _message;
		}

		static Action<TSender> SubscribeCore<TSender>(object subscriber, string message, Action<TSender> action) where TSender : class
		{
			var sub = new Subscription<TSender>(subscriber, message, action);
			sub.Subscribe();
			// The lock guards only the shared list; the MessagingCenter subscription is made
			// before it, outside the lock.
			lock (Subscriptions)
				Subscriptions.Add(sub);
			// Returning the same action lets callers store it in a field, which keeps the weakly
			// held delegate alive.
			return action;
		}
		/// <summary>
		/// Called only while the Subscriptions lock is held.
		/// </summary>
		static void RemoveGarbageCollectedSubscriptions() => Subscriptions.RemoveAll(sub => sub.IsGarbageCollected);

		public static void OnStartup()
		{
			// Clears the records without unsubscribing anything from MessagingCenter.
			lock (Subscriptions) 
				Subscriptions.Clear();
		}

		public static void OnSleep()
		{
			lock (Subscriptions)
			{
				Subscriptions.ForEach(sub => sub.Unsubscribe());
				RemoveGarbageCollectedSubscriptions();
			}
		}

		public static void OnResume()
		{
			lock (Subscriptions)
			{
				Subscriptions.ForEach(sub => sub.Subscribe());
				RemoveGarbageCollectedSubscriptions();
			}
		}
	}
}
