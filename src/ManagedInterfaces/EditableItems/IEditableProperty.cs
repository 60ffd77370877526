/*
 * Describes one editable value that raises change notifications, reports modified and read-only
 * state, and can be saved, discarded or copied to another property.
 */
using System.ComponentModel;

namespace ManagedInterfaces.EditableItems
{
    public interface IEditableProperty : INotifyPropertyChanged
    {
        object Value { get; set; }
        bool IsModified { get; }
        bool IsReadOnly { get; }
        string DisplayText { get; }

        void CopyTo(IEditableProperty target);
        void SaveChanges();
        void DiscardChanges();
        void Notify();
    }

    public interface IEditableProperty<T> : IEditableProperty, INotifyPropertyChanged
    {
        /// <summary>
        /// Hides the object-typed Value, so an implementer must supply both the typed and untyped
        /// forms.
        /// </summary>
        new T Value { get; set; }
    }
}
