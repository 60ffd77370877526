/*
 * Playlist metadata whose identity is its UUID. Two descriptions are equal only when this one has
 * a UUID that matches the other's, and the hash comes from the UUID, so changing the UUID after
 * the object is placed in a hash set breaks lookup.
 */
using System;

namespace ManagedInterfaces
{
    public class PlaylistDescription : IEquatable<PlaylistDescription>
    {
        public string Name { get; set; }
        public int Deleted { get; set; }
        public void SetDeleted()
        {
            Deleted = 1;
        }
        public bool IsDeleted()
        {
            // Only the value 1 counts as deleted.
            return Deleted == 1;
        }
        private string UUID = null;
        public string GetUUID()
        {
            return UUID;
        }
        public void SetUUID(string value)
        {
            UUID = value;
        }
        public int SortBy { get; set; }
        public int GroupBy { get; set; }

        public bool Equals(PlaylistDescription obj)
        {
            // Without a UUID this returns false, even for the same instance; Equals(object) still
            // matches it by reference.
            if (UUID != null)
                return UUID.Equals(obj?.UUID);
            return false;
        }

        public override bool Equals(Object obj)
        {
            return base.Equals(obj) || Equals(obj as PlaylistDescription);
        }

        public override int GetHashCode()
        {
            return UUID?.GetHashCode() ?? 0;
        }
    }
}
