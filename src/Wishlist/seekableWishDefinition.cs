/*
 * Identifies wishes and decides when two of them are the same. isSameWish matches on an equal uid
 * when both uids are valid, and otherwise falls back to the subclass's compareArtistAndTitle.
 * TrackWish compares artist and title ignoring case, and builds its log text and a name for a new
 * wishlist from them.
 */
using System;

namespace Wishlist
{
    public abstract class BaseWish
    {
        protected BaseWish(string wishUid)
        {
            WishUid = wishUid;
        }

        public string WishUid { get; protected set; }
        public const string Undefined_WishUID = "UNDEFINED_WISH_UID"; 

        public static bool isValidWishUid(string wishUid)
        {
            // The comparison with the marker is case-sensitive, so a differently cased marker
            // counts as a valid uid.
            return (!String.IsNullOrEmpty(wishUid)) && (String.Compare(wishUid, Undefined_WishUID)!=0);
        }

        public string Artist { get; protected set; }

        public bool isSameWish( BaseWish otherWish)
        {
            if (otherWish == null)
            {
                return false;
            }

            // Two valid but different uids do not settle the result: the artist and title check
            // still runs and can still return true.
            if (isValidWishUid(WishUid) && isValidWishUid(otherWish.WishUid))
            {
                if (WishUid == otherWish.WishUid)
                {
                        return true;
                }
            }

            return compareArtistAndTitle(otherWish);
        }

        protected abstract bool compareArtistAndTitle(BaseWish otherWish);

        public static Action<System.Collections.Generic.List<BaseWish>, WishOperation> wishOperationHandler;

        public virtual string toLog()
        {
            return String.Format("[serverWishUid = '{0}']", WishUid);
        }
        public abstract string getNameForNewWishlistCreatedFromThisWish();
    }

    public class TrackWish : BaseWish
    {
        public TrackWish(string trackUid,string artist, string title) : base(trackUid)
        {
            // Null inputs become empty strings so compareArtistAndTitle can call ToLowerInvariant
            // without null checks.
            Artist = artist??String.Empty;
            Title = title??String.Empty;
        }

        protected override bool compareArtistAndTitle(BaseWish otherWish)
        {
            // "Abc" and "ABC" as artist with equal titles match; a wish of any other subclass
            // never matches here.
            return otherWish is TrackWish && Artist.ToLowerInvariant() == (otherWish as TrackWish).Artist.ToLowerInvariant()
                                             && Title.ToLowerInvariant() == (otherWish as TrackWish).Title.ToLowerInvariant();
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Artist) && string.IsNullOrEmpty(Title);
        }
        public string Title { get; private set; }

        public override string toLog()
        {
            // For artist "A", title "T" and uid "u" this gives "track wish [artist = 'A'][track =
            // 'T'][serverWishUid = 'u']".
            return String.Format("track wish [artist = '{0}'][track = '{1}']", Artist, Title) + base.toLog();
        }

        public override string getNameForNewWishlistCreatedFromThisWish()
        {
            return Artist + " - " + Title;
        }
    }   
       
}
