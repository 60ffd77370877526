using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;

namespace ManagedInterfaces
{
	/// <summary>
	/// Helper functions used by proeprty changed placeholder attached property/dependency property to do the job. 
	/// </summary>
	public static class PropertyChangedHelper
	{
		/// <summary>
		/// Invokes delegate if one of observed properties changed. Used from UI placeholder and whereever needed on logic side.
		/// </summary>
		/// <param name="owner">Observer.</param>
		/// <param name="source">Observed object.</param>
		/// <param name="toDo">Action to invokes when observed property changed</param>
		/// <param name="propertyNames">Names of observed properties</param>
		public static void IfPropertyChanged(FrameworkElement owner, INotifyPropertyChanged source, Action toDo, params string[] propertyNames)
		{
			if (owner == null || source == null)
				return;

			PropertyChangedEventHandler handler = (s, e) =>
			{
				if (String.IsNullOrEmpty(e.PropertyName) || propertyNames.Contains(e.PropertyName))
					toDo();
			};

			// Subscription follows the owner's Loaded and Unloaded events, so an unloaded view
			// gets no calls and each load subscribes again.
			owner.Loaded += (s, e) => source.PropertyChanged += handler;
			owner.Unloaded += (s, e) => source.PropertyChanged -= handler;
		}

        /// <summary>
        /// Subscribes for the source's lifetime; the handler cannot be removed later.
        /// </summary>
        public static void IfPropertyChanged(this INotifyPropertyChanged source, Action toDo, params string[] propertyNames)
        {
            if (source == null)
                return;

            source.PropertyChanged += (s, e) =>
            {
                if (String.IsNullOrEmpty(e.PropertyName) || propertyNames.Contains(e.PropertyName))
                    toDo();
            };
        }

        public static void IfSpecificPropertyChanged(this INotifyPropertyChanged source, Action toDo, params string[] propertyNames)
        {
            if (source == null)
                return;

            source.PropertyChanged += (s, e) =>
            {
                if (propertyNames.Contains(e.PropertyName))
                    toDo();
            };
        }

        public static void IfPropertyChangedOnce(this INotifyPropertyChanged source, string propertyName, Action toDo)
        {
            if (source == null)
                return;

            PropertyChangedEventHandler handler = null;
            handler = (sender, e) =>
            {
                if (String.IsNullOrEmpty(e.PropertyName) || propertyName == e.PropertyName)
                {
                    source.PropertyChanged -= handler;
                    toDo();
                }
            };
            source.PropertyChanged += handler;
        }
    }
}
