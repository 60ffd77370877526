/*
 * Abstract retrieving-mode descriptor whose subclasses supply the Id and the default flag,
 * excluded from generated XML schemas.
 */
using System.Xml.Serialization;

namespace Capture
{
    [XmlType(IncludeInSchema = false, Namespace = "Capture")]
    public abstract class ContentRetrievingMode
    {
        public abstract string Id { get; }
        public abstract bool IsDefault { get; }
    }
}
