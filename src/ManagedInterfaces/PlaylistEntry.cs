/*
 * A playlist's reference to one track by device, local, MBS and search-result ids, plus its
 * playlist and file hash. Equality and hashing follow the UUID exactly as in PlaylistDescription.
 * Deletion is marked in place by overwriting the four ids with -1, not by a flag.
 */
using System;

namespace ManagedInterfaces
{
    public class PlaylistEntry : IEquatable<PlaylistEntry>
    {
        public string DeviceId { get; set; }
        public int LocalId { get; set; }
        public string MbsId { get; set; }
        public string SearchResultId { get; set; }

        public string PlaylistId { get; set; }
        public string FileHash { get; set; }

        public void SetDeleted()
        {
            // These four values must match IsDeleted exactly.
            DeviceId = "-1";
            LocalId = -1;
            MbsId = "-1";
            SearchResultId = "-1";
        }

        public bool IsDeleted()
        {
            // PlaylistId and FileHash are ignored, so any entry whose four ids are all -1 reads as
            // deleted.
            return DeviceId == "-1" && LocalId == -1 && MbsId == "-1" && SearchResultId == "-1";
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

        public bool Equals(PlaylistEntry obj)
        {
            // Without a UUID nothing is equal here; Equals(object) still matches the same instance
            // by reference.
            if (UUID != null)
                return UUID.Equals(obj?.UUID);
            return false;
        }

        public override bool Equals(Object obj)
        {
            return base.Equals(obj) || Equals(obj as PlaylistEntry);
        }

        public override int GetHashCode()
        {
            return UUID?.GetHashCode() ?? 0;
        }
    }
}
