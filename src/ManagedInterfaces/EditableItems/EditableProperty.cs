/*
 * Exposes one value of an entity as a bindable property that can hold a pending edit. While the
 * owning EditableData is in edit mode, writes go to a private edited value and reads prefer it;
 * otherwise reads and writes go straight to the entity through the template. SaveChanges pushes
 * the pending value to the entity and DiscardChanges drops it, with IsModified recomputed on each
 * change.
 */
using System.ComponentModel;

namespace ManagedInterfaces.EditableItems
{
    public class EditableProperty<TEntity, TValue> : BindableObject, IEditableProperty<TValue>, IEditableProperty, INotifyPropertyChanged
    {
        protected readonly EditableData<TEntity> editableData;
        protected readonly EditablePropertyTemplate<TEntity, TValue> template;

        private object editedValue;
        private bool isModified;

        protected internal EditableProperty(EditableData<TEntity> editableData, EditablePropertyTemplate<TEntity, TValue> template)
        {
            this.editableData = editableData;
            this.template = template;
        }

        public TValue Value
        {
            // A null edited value means no pending edit, so the entity value shows through;
            // leaving edit mode hides a pending edit without clearing it.
            get { return IsInEditMode && editedValue != null ? (TValue)editedValue : RealValue; }
            set
            {
                if (!Equals(Value, value))
                {
                    if (IsInEditMode)
                        editedValue = value;
                    else
                        RealValue = value;

                    OnValueChanged();
                }
            }
        }
        /// <summary>
        /// A value of another type, or null, is stored as default(TValue) rather than throwing.
        /// </summary>
        object IEditableProperty.Value { get { return Value; } set { Value = value is TValue ? (TValue)value : default(TValue); } }
        private TValue RealValue
        {
            get { return template.GetValue(editableData.Target); }
            set
            {
                if (!Equals(RealValue, value))
                {
                    template.SetValue(editableData.Target, value);
                    OnValueChanged();
                }
            }
        }
        public bool IsInEditMode { get { return editableData.IsInEditMode; } }
        private void OnValueChanged()
        {
            object target = editedValue;
            // An empty string counts as null here, so clearing a text field whose stored value is
            // null does not mark it modified.
            if (target is string && (target as string) == "")
                target = null;

            isModified = IsInEditMode && (editedValue != null && !Equals(target, RealValue));
            Notify();
        }
        public bool IsReadOnly { get { return template.IsReadOnly(editableData.Target); } }
        public string DisplayText { get { return $"{Value}"; } }
        public bool IsModified { get { return isModified; } }


        public void SaveChanges()
        {
            if (editedValue != null)
            {
                // Writing the entity first, while the edited value is still set, lets the
                // recomputed IsModified find both equal and drop to false.
                RealValue = (TValue)editedValue;
                editedValue = null;
            }
        }
        public void DiscardChanges()
        {
            if (editedValue != null)
            {
                editedValue = null;
                OnValueChanged();
            }
        }


        public void CopyTo(IEditableProperty target)
        {
            (target as EditableProperty<TEntity, TValue>).Value = Value;
        }
        public void Notify()
        {
            Notify("Value");
            Notify("DisplayText");
            Notify("IsModified");
        }

        public override string ToString()
        {
            return $"{Value}{(isModified ? " (modified)" : "")}";
        }
    }
}
