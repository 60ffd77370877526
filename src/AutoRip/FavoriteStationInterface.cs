/*
 * Equatable contract for one favorite station entry, in which only Modified and sortIndex can be
 * written and every other member is read-only.
 */
using System;

namespace AutoRip
{
    public interface FavoriteStationInterface : IEquatable<FavoriteStationInterface>
    {
        string Id {get; }
        double Modified {get; set;}
        int StationId {get; }
        int UberId { get; }
        bool IsMarkedToDelete { get; }
        string ListName { get; }
        int sortIndex { get; set; }
        bool IsNew { get; }
    }
}
