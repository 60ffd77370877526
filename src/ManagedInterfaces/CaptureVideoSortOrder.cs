namespace ManagedInterfaces
{
    public class CaptureVideoSortOrder
    {
        /// <summary>
        /// Sorting direction
        /// </summary>
        public enum EDirection
        {
            Ascending,
            Descending
        }

        /// <summary>
        /// Possible property to sort by
        /// </summary>
        public enum EProperty
        {
            RecordingTime,
            Description,
            Domain,
            Duration
        }

        /// <summary>
        /// Gets or sets sort property
        /// </summary>
        public EProperty Property { get; set; }

        /// <summary>
        /// Gets or sets sort direction
        /// </summary>
        public EDirection Direction { get; set; }

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="property">sort property</param>
        /// <param name="direction">sort direction</param>
        public CaptureVideoSortOrder(EProperty property, EDirection direction)
        {
            this.Property = property;
            this.Direction = direction;
        }

        /// <summary>
        /// Value equality on property and direction, so equal sort orders match as dictionary keys.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as CaptureVideoSortOrder;
            if (other == null)
                return false;

            return this.Property == other.Property && this.Direction == other.Direction;
        }

        public override int GetHashCode()
        {
            // Direction is 0 or 1, so each pair hashes uniquely. For example, Duration descending
            // gives 3*100+1 = 301.
            return (int)this.Property * 100 + (int)this.Direction;
        }
    }
}
