/*
 * Holds the getter, setter and optional read-only test that map one value of an entity type, so
 * many editable properties can share one definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace ManagedInterfaces.EditableItems
{
    public class EditablePropertyTemplate<TEntity, TValue>
    {
        private readonly Func<TEntity, TValue> getter;
        private readonly Action<TEntity, TValue> setter;
        private readonly Predicate<TEntity> isReadOnly;

        public EditablePropertyTemplate(Func<TEntity, TValue> getter, Action<TEntity, TValue> setter, Predicate<TEntity> isReadOnly = null)
        {
            this.getter = getter;
            this.setter = setter;
            this.isReadOnly = isReadOnly;
        }

        protected EditablePropertyTemplate(EditablePropertyTemplate<TEntity, TValue> other) : this(other.getter, other.setter, other.isReadOnly)
        { }

        public TValue GetValue(TEntity target) { return getter.Invoke(target); }
        public virtual bool SetValue(TEntity target, TValue value)
        {
            // The result tells the caller whether the entity was written; an equal value skips the
            // setter entirely.
            if (Equals(GetValue(target), value))
                return false;

            setter.Invoke(target, value);
            return true;
        }
        public bool IsReadOnly(TEntity target) { return isReadOnly?.Invoke(target) ?? false; }
        /// <summary>
        /// Without a predicate nothing counts as read-only; with one, an empty list gives true
        /// because All holds for no items.
        /// </summary>
        public bool AreAllReadonly(IEnumerable<TEntity> items) { return (isReadOnly != null && items.All(i => isReadOnly(i))); }
    }
}
