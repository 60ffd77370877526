/*
 * A zoom choice: the zoom to apply, grayed and current flags, and display text. Equality and
 * hashing use zoomToApply alone.
 */
using System;

namespace ManagedInterfaces
{
	// Global user-displayed strings.
	public class ZoomFactorStrings
	{
		public int zoomToApply;
		public bool isGrayed;
		public bool isCurrent;

		public string DisplayedText { get; set; }

		public override bool Equals(object obj)
		{
			var obj2 = obj as ZoomFactorStrings;
			return obj2 != null && obj2.zoomToApply.Equals(this.zoomToApply);
		}

		public override int GetHashCode()
		{
			return this.zoomToApply.GetHashCode();
		}
	}
}
