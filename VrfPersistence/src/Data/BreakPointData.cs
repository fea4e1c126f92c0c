/*
 * Persists a break in a scheme line: an id, the two communication points on either side of the
 * break, and the break length, on top of the fields stored by CommunicationPointData.
 * GetObjectData writes the base data, then a version marker and the four values. The
 * deserialization constructor reads the base first, accepts only marker 0, and fills the
 * properties through ReadVersion0.
 */
using System;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// Точка разрыва на схеме
    /// </summary>
    [Serializable]
    public sealed class BreakPointData : CommunicationPointData
    {
        #region Private fields

        private const UInt16 Version = 0;
        /// <summary>
        /// Each key name is shared by GetObjectData and ReadVersion0. Renaming one breaks reading
        /// of existing data, because a missing key raises SerializationException, which the
        /// constructor turns into InvalidDataException.
        /// </summary>
        private const string VersionName = "BreakPointDataVersion";
        private const string IdName = "Id";
        private const string FirstPointName = "FirstPoint";
        private const string SecondPointName = "SecondPoint";
        private const string LengthName = "Length";

        #endregion

        #region Public properties

        /// <summary>
        /// Id разрыва
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Первая конечная точка
        /// </summary>
        public CommunicationPointData FirstPoint { get; set; }

        /// <summary>
        /// Вторая конечная точка
        /// </summary>
        public CommunicationPointData SecondPoint { get; set; }

        /// <summary>
        /// Длина разрыва
        /// </summary>
        public Double Length { get; set; }

        #endregion

        #region Constructors

        public BreakPointData()
        {
        }

        private BreakPointData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                var version = info.GetUInt16( VersionName );

                if( version == Version )
                {
                    ReadVersion0( info );
                }
                else
                {
					throw new System.IO.InvalidDataException("Wrong version of serialized BreakPointData");
                }
            }
            catch( SerializationException e )
            {
				throw new System.IO.InvalidDataException("Invalid data", e);
            }
        }

        #endregion

        #region ISerializable implementation

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );

            info.AddValue( VersionName, Version );
            info.AddValue( IdName, Id );
            // The end points go into the same object graph as references, so on reading they come
            // back as the instances that other objects in that graph also refer to.
            info.AddValue( FirstPointName, FirstPoint );
            info.AddValue( SecondPointName, SecondPoint );
            info.AddValue( LengthName, Length );
        }

        #endregion

        #region Private methods

        private void ReadVersion0( SerializationInfo info )
        {
            Id = info.GetString( IdName );
            // GetValue returns object, so the cast is needed; the stored value may be any subclass
            // of CommunicationPointData.
            FirstPoint = ( CommunicationPointData ) info.GetValue( FirstPointName, typeof( CommunicationPointData ) );
            SecondPoint = ( CommunicationPointData ) info.GetValue( SecondPointName, typeof( CommunicationPointData ) );
            Length = info.GetDouble( LengthName );
        }

        #endregion
    }
}
