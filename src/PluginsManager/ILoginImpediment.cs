/*
 * Login impediment with write-only credentials and save choice, and a readable retry flag.
 */
namespace PluginsManager
{
    public interface ILoginImpediment : IManagedImpediment
    {
        string username { set; }
        string password { set; }
        bool isRetry { get; }
        bool shouldSave { set; }
    }
}
