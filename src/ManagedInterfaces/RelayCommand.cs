/*
 * Adapts delegates to the WPF ICommand interface. The plain and generic commands run the execute
 * delegate if any and treat a missing can-execute delegate as enabled; the generic one filters
 * object parameters by type before calling its typed methods. The array command converts sequences
 * to arrays for array-based delegates, and the factory builds object-typed commands that turn any
 * parameter into a sequence of T through GetEnumerable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace ManagedInterfaces
{
    public class RelayCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        /// <summary>
        /// Subscribers join CommandManager.RequerySuggested, so re-evaluation happens when WPF
        /// requests it; this class never raises the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action execute = null, Func<bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // The parameter is ignored; with no predicate the command is always enabled.
            return canExecute?.Invoke() ?? true;
        }

        public void Execute(object parameter)
        {
            execute?.Invoke();
        }
    }

    public class RelayCommand<T> : ICommand
    {
        protected readonly Action<T> execute;
        protected readonly Func<T, bool> canExecute;

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action<T> execute = null, Func<T, bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(T parameter)
        {
            return canExecute?.Invoke(parameter) ?? true;
        }

        public void Execute(T parameter)
        {
            execute?.Invoke(parameter);
        }

        #region explicite ICommand impl

        bool ICommand.CanExecute(object parameter)
        {
            // A null parameter fails the type test even when T is a reference type, so the command
            // reports disabled rather than passing null on. Only an object command, as the factory
            // builds, takes null.
            if (!(parameter is T) && !(parameter == null && typeof(T) == typeof(object)))
                return false;

            T param = (T)parameter;

            return CanExecute(param);
        }

        void ICommand.Execute(object parameter)
        {
            // Mismatched parameters, and null ones unless T is object, are silently ignored instead
            // of throwing on the cast.
            if (!(parameter is T) && !(parameter == null && typeof(T) == typeof(object)))
                return;

            T param = (T)parameter;

            Execute(param);
        }

        #endregion


    }

    public class RelayArrayCommand<T> : RelayCommand<IEnumerable<T>>
    {
        public RelayArrayCommand(Action<IEnumerable<T>> execute = null, Func<IEnumerable<T>, bool> canExecute = null) : base(execute, canExecute)
            { }

        /// <summary>
        /// Each call copies the sequence with ToArray before invoking the array delegate, and a
        /// missing predicate still reports enabled.
        /// </summary>
        public RelayArrayCommand(Action<T[]> execute = null, Func<T[], bool> canExecute = null) : base(p => { execute?.Invoke(p.ToArray()); }, p => canExecute?.Invoke(p.ToArray()) ?? true)
        { }

        public bool CanExecute(params T[] parameter)
        {
            // The params array reaches the stored delegate as the sequence itself; with the array
            // constructor it is copied once more.
            return canExecute?.Invoke(parameter) ?? true;
        }

        public void Execute(params T[] parameter)
        {
            execute?.Invoke(parameter);
        }
    }

    public static class CmfCommandFactory
    {
        public static ICommand CreateCommand<T>(Action<IEnumerable<T>> action, Func<IEnumerable<T>, bool> canExecute = null)
        {
            // Typed as object so WPF may pass any parameter, including null, which GetEnumerable
            // turns into an empty sequence.
            return new RelayCommand<object>
                   (
                      obj => action.Invoke(GetEnumerable<T>(obj)),
                      obj => canExecute?.Invoke(GetEnumerable<T>(obj)) ?? true
                   );
        }

        public static ICommand CreateArrayCommand<T>(Action<T> action, Func<T, bool> canExecute = null)
        {
            return new RelayCommand<object>
                   (
                      obj => GetEnumerable<T>(obj).OfType<T>().ForEach(action),
                      obj => canExecute == null || GetEnumerable<T>(obj).OfType<T>().All(canExecute)
                   );
        }

        private static IEnumerable<T> GetEnumerable<T>(object obj)
        {
            // Checked before IEnumerable so a T that is itself enumerable, such as a string when T
            // is string, stays one item instead of being split into characters.
            if (obj is T)
            {
                var item = (T)obj;
                return new[] { item };
            }

            var enumerable = obj as IEnumerable;

            if (enumerable != null)
            {
                // OfType drops nulls and items of other types; a list holding two T items and one
                // other object yields the two T items.
                return enumerable.OfType<T>();
            }

            return new T[0];
        }
    }
}
