/*
 * Immutable artist, album and track triple; the constructor's title argument is stored as Track.
 */
namespace ManagedInterfaces
{
	public class ArtistAlbumTrackInfo
	{
		public ArtistAlbumTrackInfo(string artist, string album, string title)
		{
			Artist = artist;
			Album = album;
			Track = title;
		}

		public string Artist { get; private set; }
		public string Album { get; private set; }
		public string Track { get; private set; }
	}
}
