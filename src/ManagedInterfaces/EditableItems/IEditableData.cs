/*
 * Contract for objects edited in place, then saved or discarded.
 */
namespace ManagedInterfaces.EditableItems
{
    public interface IEditableData
    {
        bool IsInEditMode { get; set; }
        void SaveChanges();
        void DiscardChanges();
    }
}
