/*
 * Describes one entry in the artist browser's genre list. Constructors that take a name and a
 * parent genre build sub-genre entries (IsSuperGenre false), while constructors without a separate
 * name build top-level entries. All values are fixed at construction, and the cover URL is set
 * only by the overloads that take one.
 */
namespace BelsaTra.ArtistBrowser
{
	public class GenreItem
	{
		/// <summary>
		/// Sub-genre entry: MajorGenre records the parent, and GenreDisplayImageUrl stays null.
		/// </summary>
		public GenreItem(string name, string superGenre, string genreUID)
		{
			IsSuperGenre = false;
			GenreDisplayName = name;
			MajorGenre = superGenre;
			GenreUID = genreUID;
		}

		public GenreItem(string name, string superGenre, string genreUID, string coverUrl)
		{
			IsSuperGenre = false;
			GenreDisplayImageUrl = coverUrl;
			GenreDisplayName = name;
			MajorGenre = superGenre;
			GenreUID = genreUID;
		}

		/// <summary>
		/// Top-level entry: one string becomes both the display name and MajorGenre.
		/// </summary>
		public GenreItem(string superGenre, string genreUID)
		{
			IsSuperGenre = true;
			GenreDisplayName = superGenre;
			MajorGenre = superGenre;
			GenreUID = genreUID;
		}

		public GenreItem(string superGenre, string genreUID, string coverUrl, bool isSuperGenre)
		{
			IsSuperGenre = true;
			GenreDisplayImageUrl = coverUrl;
			GenreDisplayName = superGenre;
			MajorGenre = superGenre;
			GenreUID = genreUID;
		}

		public string GenreDisplayImageUrl { get; private set; }
		public string GenreDisplayName { get; private set; }
		public string MajorGenre { get; private set; }
		public string GenreUID { get; private set; }
		public bool IsSuperGenre { get; private set; }
	}
}
