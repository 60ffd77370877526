/*
 * Equatable read-only contract for a named favorites list with its entry count and selectability.
 */
using System;

namespace AutoRip
{
    public interface FavoriteListInterface : IEquatable<FavoriteListInterface>
    {
        string Name { get; }
        int FavoritesCount { get; }
        bool IsSelectable { get; }
    }
}
