using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedInterfaces.Tests
{
    static class Changes
    {
        /// <summary>
        /// The names of the properties that the source reports changed, in order.
        /// </summary>
        public static List<string> Record(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }
    }
}
