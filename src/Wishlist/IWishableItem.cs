/*
 * Wishlist operations, and items that report, set and return their wish.
 */
namespace Wishlist
{
    public enum WishOperation
    {
        AddToCurrentWishlist,
        RemoveFromCurrentWishlist
    }

	public interface IWishableItem
	{
		bool isWished();

		void setWished(bool wished);

		BaseWish getWishItem();
	}
}
