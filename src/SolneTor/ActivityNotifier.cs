/*
 * Listener registry on a bindable base that keeps two separate lists, one for activity changes and
 * one for processing-state changes. Subclasses call the protected Notify methods to pass a change
 * to every registered listener, in registration order. Each list is locked on itself for add,
 * remove, clear and notify, and listeners run while that lock is held.
 */
using System.Collections.Generic;

namespace SolneTor
{
    public class ActivityNotifier : ManagedInterfaces.BindableObject
    {
        public interface IStateChangeListener
        {
            void OnActivityStateChanged();
            void OnProcessingStateChanged();
        }

        /// <summary>
        /// Duplicates are allowed: a listener added twice is called twice, and Remove drops only
        /// its first occurrence.
        /// </summary>
        private List<IStateChangeListener> activityListeners = new List<IStateChangeListener>();
        private List<IStateChangeListener> processingStateListeners = new List<IStateChangeListener>();

        public ActivityNotifier()
        {
        }

        public void AddActivityChangeListener(IStateChangeListener listener)
        {
            lock (activityListeners)
            {
                activityListeners.Add(listener);
            }
        }

        public void AddProcessingStateChangeListener(IStateChangeListener listener)
        {
            lock (processingStateListeners)
            {
                processingStateListeners.Add(listener);
            }
        }

        public void RemoveActivityChangeListener(IStateChangeListener listener)
        {
            lock (activityListeners)
            {
                activityListeners.Remove(listener);
            }
        }

        public void RemoveProcessingStateChangeListener(IStateChangeListener listener)
        {
            lock (processingStateListeners)
            {
                processingStateListeners.Remove(listener);
            }
        }

        /// <summary>
        /// Takes the two locks one after the other and never holds both at once.
        /// </summary>
        public void RemoveAllListeners()
        {
            lock (activityListeners)
            {
                activityListeners.Clear();
            }
            lock (processingStateListeners)
            {
                processingStateListeners.Clear();
            }
        }

        protected virtual void NotifyActivityListeners()
        {
            lock (activityListeners)
            {
                // A callback that adds or removes listeners on this same list re-enters the lock
                // on the same thread and changes the list during enumeration, and the foreach then
                // throws InvalidOperationException.
                foreach (IStateChangeListener l in activityListeners)
                {
                    l.OnActivityStateChanged();
                }
            }
        }

        protected void NotifyProcessingStateListeners()
        {
            lock (processingStateListeners)
            {
                foreach (IStateChangeListener l in processingStateListeners)
                {
                    l.OnProcessingStateChanged();
                }
            }
        }
    }
}
