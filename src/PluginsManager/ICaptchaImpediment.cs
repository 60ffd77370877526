/*
 * Impediment that exposes a captcha URI and accepts a write-only solution.
 */
namespace PluginsManager
{
    public interface ICaptchaImpediment : IManagedImpediment
    {
        string captchaUri { get; }
        string solution { set; }
    }
}
