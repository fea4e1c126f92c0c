/*
 * Base for persisted wires and pipes. It stores the route as an array of communication points, the
 * items attached at each end with their slot numbers, the length and the owning system part. Three
 * stored layouts are read, each version extending the previous one, and writing always emits
 * version 2. After deserialization completes, a callback clears the elevation of route end points
 * that are attached to an item.
 */
using System;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    /// <summary>
    ///     Base class for classes which represents communication wire and pipe
    /// </summary>
    public abstract class CommunicationData : PersistenceData
    {
        #region Private fields

        private const short Version = 2;
        private const string VersionName = "CommunicationModelVersion";
        private const string ItemsName = "CommunicationPoints";
        private const string FirstConnectedItemName = "FirstConnectedItem";
        private const string SecondConnectedItemName = "SecondConnectedItem";
        private const string FirstConnectedItemSlotName = "FirstConnectedItemSlot";
        private const string SecondConnectedItemSlotName = "SecondConnectedItemSlot";
        private const string LengthName = "Length";
        private const string SystemPartName = "SystemPart";

        #endregion

        #region Construction

        protected CommunicationData()
        {
        }

        /// <summary>
        /// Derived classes chain to this constructor, so this reader runs before their own version
        /// checks.
        /// </summary>
        protected CommunicationData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;
                    case 1:
                        ReadVersion1(info);
                        break;
                    case 2:
                        ReadVersion2(info);
                        break;
                    default:
                        throw new System.IO.InvalidDataException("Wrong version of serialized CommunicationData");
                }
            }
            catch( SerializationException e )
            {
                throw new System.IO.InvalidDataException("Invalid data", e);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The deserialization callback treats the first and last entries as the route ends facing
        /// FirstConnectedItem and SecondConnectedItem.
        /// </summary>
        public CommunicationPointData[] Points { get; set; }
      
        public SystemItemData FirstConnectedItem { get; set; }
        public SystemItemData SecondConnectedItem { get; set; }

        public double Length { get; set; }
        public SystemPartData SystemPart { get; set; }

        public int FirstConnectedItemSlot { get; set; }
        public int SecondConnectedItemSlot { get; set; }

        #endregion

        #region ISerializable implementation

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );

            info.AddValue( VersionName, Version );
            info.AddValue( ItemsName, Points );
            info.AddValue( FirstConnectedItemName, FirstConnectedItem );
            info.AddValue( SecondConnectedItemName, SecondConnectedItem );
            info.AddValue( FirstConnectedItemSlotName, FirstConnectedItemSlot );
            info.AddValue( SecondConnectedItemSlotName, SecondConnectedItemSlot );
            info.AddValue( LengthName, Length );
            info.AddValue( SystemPartName, SystemPart );
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Version 0 carries no system part or slots, so they stay null and 0.
        /// </summary>
        private void ReadVersion0( SerializationInfo info )
        {
            Points = ( CommunicationPointData[] ) info.GetValue( ItemsName, typeof( CommunicationPointData[] ) );

            FirstConnectedItem = ( SystemItemData ) info.GetValue( FirstConnectedItemName, typeof( SystemItemData ) );
            SecondConnectedItem = ( SystemItemData ) info.GetValue( SecondConnectedItemName, typeof( SystemItemData ) );


            Length = info.GetDouble( LengthName );
        }

        /// <summary>
        /// Each reader calls the previous one and adds only the keys new in its version, so version
        /// 2 data is read as 0, then 1, then 2.
        /// </summary>
        private void ReadVersion1( SerializationInfo info )
        {
            ReadVersion0( info );
            SystemPart = ( SystemPartData ) info.GetValue( SystemPartName, typeof( SystemPartData ) );
        }

        private void ReadVersion2( SerializationInfo info )
        {
            ReadVersion1( info );
            FirstConnectedItemSlot = info.GetInt32( FirstConnectedItemSlotName );
            SecondConnectedItemSlot = info.GetInt32( SecondConnectedItemSlotName );
        }

        /// <summary>
        /// Runs after deserialization has finished, when Points holds its array. Example: with
        /// three points and both ends attached, Points[0] and Points[2] get elevation 0.0 and
        /// Points[1] keeps its value. An attached item requires at least one point; with a single
        /// point, both checks touch the same element.
        /// </summary>
        [OnDeserialized]
        void RemoveElevationsFromEndPointsOnDeserialized(StreamingContext context)
        {
            if (FirstConnectedItem != null)
            {
                Points[0].Elevation = default(Double);
            }

            if (SecondConnectedItem != null)
            {
                Points[Points.Length - 1].Elevation = default(Double);
            }
        }
        #endregion
    }
}
