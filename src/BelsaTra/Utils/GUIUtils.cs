using System.Resources;

namespace BelsaTra.Utils
{
    public static class GUIUtils
    {
        /// <summary>
        /// The library's string table, GUIUtils.resx, embedded under this class's name.
        /// </summary>
        private static readonly ResourceManager strings = new ResourceManager(typeof(GUIUtils));

        /// <summary>
        /// Returns the text stored under the id, or null for an unknown id.
        /// </summary>
        public static string GetStringResource(string id)
        {
            return strings.GetString(id);
        }
    }
}
