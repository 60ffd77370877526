/*
 * Checks the extension methods that run a callback when an INotifyPropertyChanged source reports a
 * change. MovieTagsViewModel serves as the source, and each test counts the callback runs.
 */
using System.ComponentModel;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class ChangeSubscriptionTests
    {
        [Fact]
        public void IfPropertyChangedRunsForTheNamedPropertiesAndForAll()
        {
            var tags = new MovieTagsViewModel();
            int calls = 0;
            // Three runs are expected: Title, Year and the notice for all from notifyTagsChanged.
            // Lyrics is not watched.
            tags.IfPropertyChanged(() => calls++, "Title", "Year");

            tags.Title = "Heat";
            tags.Year = "1995";
            tags.Lyrics = "none";
            tags.notifyTagsChanged();

            Assert.Equal(3, calls);
        }

        [Fact]
        public void IfSpecificPropertyChangedIgnoresANoticeForAll()
        {
            var tags = new MovieTagsViewModel();
            int calls = 0;
            // Only the Title assignment counts, and the notice for all is skipped.
            tags.IfSpecificPropertyChanged(() => calls++, "Title");

            tags.notifyTagsChanged();
            tags.Lyrics = "none";
            tags.Title = "Heat";

            Assert.Equal(1, calls);
        }

        [Fact]
        public void IfPropertyChangedOnceRunsOnlyTheFirstTime()
        {
            var tags = new MovieTagsViewModel();
            int calls = 0;
            tags.IfPropertyChangedOnce("Title", () => calls++);

            tags.Lyrics = "none";
            tags.Title = "Heat";
            tags.Title = "Ronin";

            Assert.Equal(1, calls);
        }

        [Fact]
        public void ANullSourceIsIgnored()
        {
            INotifyPropertyChanged source = null;

            // Each call on a null source must return without throwing.
            source.IfPropertyChanged(() => { }, "Title");
            source.IfSpecificPropertyChanged(() => { }, "Title");
            source.IfPropertyChangedOnce("Title", () => { });
        }
    }
}
