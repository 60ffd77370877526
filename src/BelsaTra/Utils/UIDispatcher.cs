using System.Windows;

namespace BelsaTra.Utils
{
    public static class UIDispatcher
    {
        /// <summary>
        /// The dispatcher of the WPF application's UI thread.
        /// </summary>
        public static System.Windows.Threading.Dispatcher Dispatcher
        {
            get { return Application.Current.Dispatcher; }
        }
    }
}
