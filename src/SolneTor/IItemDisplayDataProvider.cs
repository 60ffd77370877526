/*
 * Single-method contract that supplies an item's display data.
 */
namespace SolneTor
{
    public interface IItemDisplayDataProvider
    {
        ItemDisplayData getDisplayItem();
    }
}
