/*
 * Exercises the editable-entity layer, in which a SongData wraps a Song and builds
 * IEditableProperty objects from EditablePropertyTemplate getter, setter and optional read-only
 * delegates. In edit mode, writes stay pending on the property until SaveChanges pushes them to
 * the Song or DiscardChanges drops them. Outside edit mode, writes reach the Song at once. Further
 * tests cover Reload notifications, copying between wrappers, per-entity read-only rules and the
 * template's own SetValue.
 */
using System.Linq;
using ManagedInterfaces.EditableItems;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class EditableEntityTests
    {
        /// <summary>
        /// Plain entity with public fields; Locked feeds the read-only rule of the Title template.
        /// </summary>
        class Song
        {
            public string Title;
            public bool Locked;
            public int Year;
        }

        class SongData : EditableData<Song>
        {
            /// <summary>
            /// Static so the read-only test can call IsReadOnly and AreAllReadonly on it directly;
            /// the third delegate makes Title read-only whenever Locked is true.
            /// </summary>
            public static readonly EditablePropertyTemplate<Song, string> TitleTemplate =
                new EditablePropertyTemplate<Song, string>(s => s.Title, (s, v) => s.Title = v, s => s.Locked);

            public SongData(Song song) : base(song)
            {
                Title = NewEditablePropety(TitleTemplate);
                // This template has no read-only rule, and it gives the tests an int-valued
                // property next to the string one.
                Year = NewEditablePropety(new EditablePropertyTemplate<Song, int>(s => s.Year, (s, v) => s.Year = v));
            }

            public IEditableProperty<string> Title { get; }
            public IEditableProperty<int> Year { get; }
        }

        [Fact]
        public void EditsAreHeldInEditModeUntilSaved()
        {
            var song = new Song { Title = "Old" };
            // The object initializer sets IsInEditMode only after the constructor has built both
            // properties.
            var data = new SongData(song) { IsInEditMode = true };

            data.Title.Value = "New";
            Assert.Equal("Old", song.Title);
            Assert.Equal("New", data.Title.Value);
            // IsModified is true here because the pending New differs from the stored Old.
            Assert.True(data.Title.IsModified);

            data.SaveChanges();
            Assert.Equal("New", song.Title);
            Assert.False(data.Title.IsModified);
        }

        [Fact]
        public void OutsideEditModeAValueIsWrittenStraightThrough()
        {
            var song = new Song { Title = "Old" };
            var data = new SongData(song);

            data.Title.Value = "New";

            Assert.Equal("New", song.Title);
            // A write outside edit mode leaves the pending and stored values equal, so nothing
            // counts as modified.
            Assert.False(data.Title.IsModified);
        }

        [Fact]
        public void DiscardChangesRevertsToTheStoredValue()
        {
            var song = new Song { Title = "Old" };
            var data = new SongData(song) { IsInEditMode = true };
            data.Title.Value = "New";

            data.DiscardChanges();

            Assert.Equal("Old", data.Title.Value);
            Assert.False(data.Title.IsModified);
            // No save happened, so the Song kept Old throughout and discarding only reset the
            // pending value.
            Assert.Equal("Old", song.Title);
        }

        [Fact]
        public void AValueTypeWithNoEditKeepsItsStoredValue()
        {
            var song = new Song { Year = 1999 };
            var data = new SongData(song) { IsInEditMode = true };

            Assert.Equal(1999, data.Year.Value);
            data.DiscardChanges();
            Assert.False(data.Year.IsModified);
            data.SaveChanges();
            Assert.Equal(1999, song.Year);

            // Zero, the int default, must still reach the Song on save, so a default pending value
            // is not taken as "no edit".
            data.Year.Value = 0;
            data.SaveChanges();
            Assert.Equal(0, song.Year);
        }

        [Fact]
        public void AnEmptyEditOfANullValueIsNotModified()
        {
            var data = new SongData(new Song()) { IsInEditMode = true };

            // With Title null, an empty-string edit must not count as modified, so null and empty
            // compare alike here.
            data.Title.Value = "";

            Assert.False(data.Title.IsModified);
        }

        [Fact]
        public void ReloadRenotifiesWithoutTouchingPendingEdits()
        {
            var song = new Song { Title = "Old" };
            var data = new SongData(song) { IsInEditMode = true };
            data.Title.Value = "New";
            // Only names raised on Title from this point on are collected, so the list holds just
            // what Reload sends.
            var names = Changes.Record(data.Title);

            data.Reload();

            // Reload raises Value, DisplayText and IsModified in this order, yet keeps the pending
            // New and leaves the Song at Old.
            Assert.Equal(new[] { "Value", "DisplayText", "IsModified" }, names);
            Assert.Equal("New", data.Title.Value);
            Assert.Equal("Old", song.Title);
        }

        [Fact]
        public void CopyingTakesAllOrOnlyTheModifiedProperties()
        {
            var source = new SongData(new Song { Title = "Same" }) { IsInEditMode = true };
            var all = new SongData(new Song { Title = "Other" });
            var modified = new SongData(new Song { Title = "Other" });

            // CopyTo copies every property even without edits, while CopyModifiedPropertiesTo
            // skips unmodified ones until Title is edited.
            source.CopyTo(all);
            source.CopyModifiedPropertiesTo(modified);
            Assert.Equal("Same", all.Target.Title);
            Assert.Equal("Other", modified.Target.Title);

            source.Title.Value = "Edited";
            source.CopyModifiedPropertiesTo(modified);
            Assert.Equal("Edited", modified.Target.Title);
        }

        [Fact]
        public void ReadOnlyRulesApplyPerEntity()
        {
            var locked = new Song { Locked = true };
            var open = new Song();
            // Built without the third delegate, so IsReadOnly is false even for a locked song.
            var noRule = new EditablePropertyTemplate<Song, string>(s => s.Title, (s, v) => s.Title = v);

            Assert.True(new SongData(locked).Title.IsReadOnly);
            Assert.False(new SongData(open).Title.IsReadOnly);
            Assert.False(noRule.IsReadOnly(locked));
            Assert.True(SongData.TitleTemplate.AreAllReadonly(new[] { locked, locked }));
            Assert.False(SongData.TitleTemplate.AreAllReadonly(new[] { locked, open }));
            // On an empty sequence, a template with a rule answers true, but one without a rule
            // answers false.
            Assert.True(SongData.TitleTemplate.AreAllReadonly(Enumerable.Empty<Song>()));
            Assert.False(noRule.AreAllReadonly(Enumerable.Empty<Song>()));
        }

        [Fact]
        public void TemplateSkipsAnUnchangedWrite()
        {
            int writes = 0;
            // The counter shows that the setter runs only when the new value differs from what the
            // getter returns.
            var template = new EditablePropertyTemplate<Song, string>(s => s.Title, (s, v) => { s.Title = v; writes++; });
            var song = new Song { Title = "A" };

            Assert.False(template.SetValue(song, "A"));
            Assert.True(template.SetValue(song, "B"));
            Assert.Equal(1, writes);
        }

        [Fact]
        public void UntypedValueOfTheWrongTypeBecomesTheDefault()
        {
            IEditableProperty title = new SongData(new Song { Title = "Old" }).Title;

            // An int cannot become a string, so the untyped setter stores the string default,
            // null.
            title.Value = 42;

            Assert.Null(title.Value);
        }
    }
}
