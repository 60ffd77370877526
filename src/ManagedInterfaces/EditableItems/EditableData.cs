/*
 * Wraps one target object with an edit-mode flag and the list of editable properties created for
 * it; each property reads and writes the target through its template. NewEditablePropety builds
 * and links each property, and save, discard, reload and copy then walk that list in link order.
 */
using System.Collections.Generic;
using System.Linq;

namespace ManagedInterfaces.EditableItems
{
    public class EditableData<T> : BindableObject, IEditableData
    {
        private readonly T target;
        private readonly List<IEditableProperty> allProperties = new List<IEditableProperty>();
        private bool isInEditMode;

        public EditableData(T target)
        {
            this.target = target;
        }

        public T Target { get { return target; } }

        /// <summary>
        /// Properties read this flag on every access rather than caching it, so one switch moves
        /// all linked properties in or out of edit mode; the setter raises a change only for this
        /// object.
        /// </summary>
        public virtual bool IsInEditMode
        {
            get { return isInEditMode; }
            set { this.SetAndNotify(ref isInEditMode, value, "IsInEditMode"); }
        }

        internal virtual void CopyTo(EditableData<T> target)
        {
            // Properties are paired by link position, so both objects must link theirs in the same
            // order; Zip stops at the shorter list.
            allProperties.Zip(target.allProperties, (l, r) => new { l , r})
                         .ForEach(a => a.l.CopyTo(a.r));
        }
        internal virtual void CopyModifiedPropertiesTo(EditableData<T> target)
        {
            allProperties.Zip(target.allProperties, (l, r) => new { l, r })
                         .Where(a => a.l.IsModified)
                         .ForEach(a => a.l.CopyTo(a.r));
        }

        public virtual void SaveChanges()
        {
            allProperties.ForEach(p => p.SaveChanges());
        }
        public virtual void DiscardChanges()
        {
            allProperties.ForEach(p => p.DiscardChanges());
        }
        public virtual void Reload()
        {
            // Only re-raises notifications; each Value getter reads the target live, so bindings
            // pick up outside changes.
            allProperties.ForEach(p => p.Notify());
        }

        protected virtual void LinkProperty(IEditableProperty property)
        {
            allProperties.Add(property);
        }
        protected virtual IEditableProperty<TValue> NewEditablePropety<TValue>(EditablePropertyTemplate<T, TValue> template)
        {
            var newProperty = new EditableProperty<T, TValue>(this, template);
            LinkProperty(newProperty);

            return newProperty;
        }
    }
}
