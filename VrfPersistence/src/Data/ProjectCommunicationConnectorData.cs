/*
 * A serializable project-level variant of CommunicationConnectorData that adds no fields of its
 * own. The public constructor builds an empty instance, and serialization is left entirely to the
 * base class. Both the private deserialization constructor and the GetObjectData override pass
 * straight through, so the stored form is exactly what the base class reads and writes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Vrf.Presentation;

namespace Vrf.Persistence.Data
{
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [SuppressMessage("Microsoft.Usage", "CA2245:DoNotAssignSymbolsToItsOwnField", MessageId = "TopSystemPart")]
    [SuppressMessage("Microsoft.Usage", "CA2245:DoNotAssignSymbolsToItsOwnField", MessageId = "BottomSystemPart")]
    [SuppressMessage("Microsoft.Usage", "CA2235:MarkAllNonSerializableFields")]
    public sealed class ProjectCommunicationConnectorData : CommunicationConnectorData
    {
        public ProjectCommunicationConnectorData()
        {
        }

        /// <summary>
        /// The formatter calls this constructor when deserializing; it restores only what the base
        /// class reads from info.
        /// </summary>
        private ProjectCommunicationConnectorData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
