/*
 * Action codes for a captured item, with None (0) as the default.
 */
namespace Capture
{
    public enum CapturedItemAction
    {
        None = 0,
        Save = 1,
        Cancel = 2,
        Finalize = 3,
        Remove = 4,
    }
}
