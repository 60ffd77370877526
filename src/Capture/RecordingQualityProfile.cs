/*
 * Abstract, read-only description of a recording quality profile: its identity and title, the
 * default flag, the audio parameters (lossless, bit rate, sample rate, bits per sample) and
 * suggested encoding names. Subclasses supply every value, and the type is kept out of generated
 * XML schemas.
 */
using System.Xml.Serialization;

namespace Capture
{
    [XmlType(IncludeInSchema = false, Namespace = "Capture")]
    public abstract class RecordingQualityProfile
    {
        public abstract string Id { get; }
        public abstract string Title { get; }
        public abstract bool IsDefault { get; }
        public abstract bool IsLossless { get; }
        public abstract int BitRate { get; }
        public abstract int SampleRate { get; }
        public abstract int BitsPerSample { get; }
        public abstract string SuggestedEncodingProfile { get; }
        public abstract string SuggestedEncodingMetaProfile { get; }
        public abstract string AbstractQualityProfile { get; }
        public abstract string Format { get; }
    }
}
