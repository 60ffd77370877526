/*
 * Turns an artist and a title into a normalized track title string.
 */
namespace Wishlist
{
	public interface ITrackNameNormalizer
	{
		string NormalizeTrackTitle(string artist, string title);
	}
}
