/*
 * Base for bindable objects: it raises INotifyPropertyChanged events and keeps its own
 * routed-event handler registry, which lives outside any WPF element tree. Setters call
 * SetAndNotify, which compares the old and new values, stores the new one and calls Notify. Notify
 * raises PropertyChanged with cached event args and then runs the AfterPropertyChanged hook.
 * Notifications can also be posted to a dispatcher or debounced with DelayNotify. The event-args
 * cache is static and shared by every instance, while the handler map and the delay counters
 * belong to each instance and are created on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace ManagedInterfaces
{
	public class BindableObject : INotifyPropertyChanged
	{

		/// <summary>
		/// One cache for all instances, guarded by locking on typeof(BindableObject).
		/// </summary>
		private static readonly Dictionary<string, PropertyChangedEventArgs> eventArgCache;
		private const string ERROR_MSG = "{0} is not a public property of {1}";
        private readonly object eventHandlersMapLock = new object();

		static BindableObject()
		{
			eventArgCache = new Dictionary<string, PropertyChangedEventArgs>();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Returns the same args object for a name on every call, creating it the first time. Null
		/// or empty names throw, which is why NotifyAll builds its own args.
		/// </summary>
		public static PropertyChangedEventArgs GetPropertyChangedEventArgs(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentException("propertyName cannot be null or empty.");
			}
			lock (typeof(BindableObject))
			{
				if (!eventArgCache.ContainsKey(propertyName))
				{
					eventArgCache.Add(propertyName, new PropertyChangedEventArgs(propertyName));
				}
				return eventArgCache[propertyName];
			}
		}
		/// <summary>
		/// Stays null until the first AddEventHandler call.
		/// </summary>
		private Dictionary<RoutedEvent, List<RoutedEventHandler>> eventHandlersMap;
		public void AddEventHandler(RoutedEvent routedEvent, RoutedEventHandler eventHandler)
		{
			lock (eventHandlersMapLock)
			{
				if (eventHandlersMap == null)
				{
					eventHandlersMap = new Dictionary<RoutedEvent, List<RoutedEventHandler>>();
				}

				if (!eventHandlersMap.ContainsKey(routedEvent))
				{
					eventHandlersMap.Add(routedEvent, new List<RoutedEventHandler>());
				}

				var handlers = eventHandlersMap[routedEvent];
				// Adding the same handler twice for one event keeps a single entry.
				if (!handlers.Contains(eventHandler))
				{
					handlers.Add(eventHandler);
				}
			}
		}
		public void RemoveEventHandler(RoutedEvent routedEvent, RoutedEventHandler eventHandler)
		{
			lock (eventHandlersMapLock)
			{
				if (eventHandlersMap == null)
				{
					return;
				}

				if (!eventHandlersMap.ContainsKey(routedEvent))
				{
					return;
				}

				eventHandlersMap[routedEvent].Remove(eventHandler);
			}
		}
		public void RaiseEvent(RoutedEventArgs eventArgs)
		{
			lock (eventHandlersMapLock)
			{
				if (eventHandlersMap == null) return;
				var routedEvent = eventArgs.RoutedEvent;

				if (!eventHandlersMap.ContainsKey(routedEvent)) return;

				// Handlers run in registration order while eventHandlersMapLock is held.
				foreach (var eventHandler in eventHandlersMap[routedEvent])
					eventHandler(this, eventArgs);
			}
		}

		protected void NotifyAll()
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				// A null property name signals that every property changed.
				var eventArgs = new PropertyChangedEventArgs(null);
				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// propertyName defaults to the calling member's name, so a setter can call Notify() with
		/// no argument.
		/// </summary>
		protected void Notify([CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				var eventArgs = GetPropertyChangedEventArgs(propertyName);
				handler(this, eventArgs);
			}
			// The hook runs even when there are no subscribers.
			AfterPropertyChanged(propertyName);
		}

		protected void Notify<T>(Expression<Func<T>> propertyExpression)
		{
			var propertyName = PropertySupport.ExtractPropertyName<T>(propertyExpression);
			Notify(propertyName);
		}

		protected bool SetAndNotify<VarType>(ref VarType var, VarType value, [CallerMemberName] string propName = null)
		{
			// The value changes only when it differs by Equals, and null over null counts as
			// unchanged. Setting 5 over 5 returns false and raises nothing.
			if ((var == null && value != null) || (var != null && !var.Equals(value)))
			{
				var = value;
				Notify(propName);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The extra names are notified in argument order, and only after the main property
		/// actually changed.
		/// </summary>
		protected bool SetAndNotify<VarType>(ref VarType var, VarType value, string propName, string prop1)
		{
			if (SetAndNotify(ref var, value, propName))
			{
				Notify(prop1);
				return true;
			}

			return false;
		}

		protected bool SetAndNotify<VarType>(ref VarType var, VarType value, string propName, string prop1, string prop2)
		{
			if (SetAndNotify(ref var, value, propName))
			{
				Notify(prop1);
				Notify(prop2);
				return true;
			}

			return false;
		}

		protected bool SetAndNotify<VarType>(ref VarType var, VarType value, string propName, string prop1, string prop2, string prop3)
		{
			if (SetAndNotify(ref var, value, propName))
			{
				Notify(prop1);
				Notify(prop2);
				Notify(prop3);
				return true;
			}

			return false;
		}

		protected virtual void AfterPropertyChanged(string propertyName)
		{
		}

		protected void DelayedNotify(string propertyName)
		{
			// Queues the call on the current thread's dispatcher, so it runs after the current
			// work there finishes.
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Notify(propertyName)));
		}

		protected void DelayedNotify<T>(Expression<Func<T>> propertyExpression)
		{
			var propertyName = PropertySupport.ExtractPropertyName<T>(propertyExpression);
			DelayedNotify(propertyName);
		}

		protected void UIDelayedNotify(string propertyName)
		{
			// Posts to BelsaTra.Utils.UIDispatcher.Dispatcher instead of the calling thread's
			// dispatcher.
			BelsaTra.Utils.UIDispatcher.Dispatcher.BeginInvoke(new Action(() => Notify(propertyName)), new object[0]);
		}

		/// <summary>
		/// Per-property generation counters for DelayNotify, guarded by lock(this).
		/// </summary>
		private Dictionary<string, int> delayCounters;

		/// <summary>
		/// Debounces notifications: each call bumps the property's counter, then waits. Only a call
		/// whose counter is still current when it wakes raises the notification. With a 1 s delay,
		/// calls at 0 s and 0.5 s get counters 0 and 1; the first wakes, sees 1 and skips, and the
		/// second notifies at 1.5 s.
		/// </summary>
		protected async void DelayNotify(double secondsToDelay, [CallerMemberName] string propertyName = null)
		{
			int currentCounter;

			lock (this)
			{
				if (delayCounters == null)
				{
					delayCounters = new Dictionary<string, int>();
				}


				if (delayCounters.ContainsKey(propertyName))
				{
					delayCounters[propertyName]++;
				}
				else
				{
					delayCounters[propertyName] = 0;
				}

				currentCounter = delayCounters[propertyName];
			}

			await Task.Delay(TimeSpan.FromSeconds(secondsToDelay));

			// if verifiedCounter is not equal to current one this means other call to notify occured in between
			lock (this)
			{
				if (currentCounter == delayCounters[propertyName])
				{
					Notify(propertyName);
				}
			}
		}

		[Conditional("DEBUG")]
		private void VerifyProperty(string propertyName)
		{
			Type type = GetType();
			PropertyInfo info = type.GetProperty(propertyName);
			if (info == null)
			{
				string message = string.Format(ERROR_MSG, propertyName, type.FullName);
			}
		}
	}
}
