/*
 * Pairs a skin name with its displayed string. Equality and hashing use SkinName alone, so two
 * entries for the same skin with different text are equal, and a hash set keeps only one per skin.
 */
using System;

namespace ManagedInterfaces
{
	// Skin-specific user-displayed strings.
	public class SkinFrameStrings
	{
		public SkinFrameStrings(string skinName, string displayedValue)
		{
			SkinName = skinName;
			DisplayedValue = displayedValue;
		}
		public string SkinName { get; private set; }
		public string DisplayedValue { get; private set; }

		public override bool Equals(object obj)
		{
			var obj2 = obj as SkinFrameStrings;
			return obj2 != null && string.Equals(obj2.SkinName, SkinName);
		}

		public override int GetHashCode()
		{
			return this.SkinName == null ? 0 : this.SkinName.GetHashCode();
		}
	}
}
