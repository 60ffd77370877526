/*
 * Contracts for untyped play and display setters, and a lookup from a UID to a list index.
 */
namespace SolneTor
{
    public interface ItemDisplaySetterInterface
    {
        void setItemPlay(object o);
        void setItemDisplay(object o);
    }

    public interface LivingItemIndexHelper
    {
        int getLivingItemIndexInList(string uid);
    }
}
