/*
 * Declares ICaptureCoreItem, an interface that requires no members of its implementers.
 */
namespace CaptureCore
{
    public interface ICaptureCoreItem
    {
    }
}
