/*
 * Checks the encoding-profile catalogue. A Category wraps profiles and reports their
 * CategoryDescription and CategoryIcon, and a Group wraps categories and reports the profiles'
 * GroupDescription. Both set back references so profiles and categories can reach their
 * containers, and profiles compare by Name.
 */
using System;
using EncodingProfiles;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class ProfileCatalogueTests
    {
        /// <summary>
        /// Test profile that fills every descriptive field from its constructor arguments.
        /// </summary>
        class NamedProfile : Profile
        {
            public NamedProfile(string name, string category = "MP3", string group = "Audio")
            {
                Name = name;
                Description = name + " quality";
                CategoryDescription = category;
                CategoryIcon = category + ".png";
                GroupDescription = group;
            }
        }

        [Fact]
        public void ProfilesAreGroupedWithBackReferences()
        {
            var high = new NamedProfile("High");
            var low = new NamedProfile("Low");
            var lossless = new NamedProfile("Lossless", "FLAC");
            var mp3 = new Category(new[] { high, low });
            var flac = new Category(new[] { lossless });

            var group = new Group(new[] { mp3, flac });

            // FriendlyName joins the category description and the profile description with a dash.
            Assert.Equal("MP3 - High quality", high.FriendlyName);
            Assert.Equal("MP3", mp3.Description);
            Assert.Equal("MP3.png", mp3.Icon);
            Assert.Same(mp3, low.Category);
            Assert.Equal("Audio", group.Description);
            Assert.Same(group, flac.Group);
            // A profile also reports the group its category belongs to.
            Assert.Same(group, lossless.Group);
        }

        [Fact]
        public void ProfilesAreEqualByName()
        {
            // The categories differ but the Names match, so the profiles are equal with equal
            // hashes; two null Names are equal too.
            Assert.Equal(new NamedProfile("High"), new NamedProfile("High", "OGG"));
            Assert.NotEqual(new NamedProfile("High"), new NamedProfile("Low"));
            Assert.Equal(new NamedProfile(null), new NamedProfile(null));
            Assert.Equal(new NamedProfile("High").GetHashCode(), new NamedProfile("High", "OGG").GetHashCode());
        }

        [Fact]
        public void TheCustomCategoryTakesItsDescriptionFromTheStringTable()
        {
            var custom = new CustomCategory(new[] { new NamedProfile("Mine", "Custom") });

            // The description is a fixed text rather than the profiles' CategoryDescription, while
            // the icon still comes from the profiles.
            Assert.Equal("Custom profiles created by the user", custom.Description);
            Assert.Equal("Custom.png", custom.Icon);
        }

        [Fact]
        public void ACategoryNeedsAProfile()
        {
            // An empty profile array throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Category(new Profile[0]));
        }
    }
}
