/*
 * Abstract recording-speed option: subclasses give an integer Speed next to a double
 * AccurateSpeed, plus flags for the default choice, warnings and high-speed recording.
 */
using System.Xml.Serialization;

namespace Capture
{
    [XmlType(IncludeInSchema = false, Namespace = "Capture")]
    public abstract class RecordingSpeed
    {
        public abstract string Id { get; }
        public abstract string Title { get; }
        public abstract uint Speed { get; }
        public abstract double AccurateSpeed { get; }
        public abstract bool IsDefault { get; }
        public abstract bool IsShowWarning { get; }
        public abstract bool IsDefaultForHighSpeedRecording { get; }
    }
}
