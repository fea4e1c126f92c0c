/*
 * Holds comms-adapter settings: a flag and two S-net numbers, serialized after the fields of
 * PersistenceData. The write side stores a version marker followed by the three values. The read
 * side runs the base constructor, checks that the marker is 0, and reads the values back with
 * typed getters.
 */
using System;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    /// <summary>
    ///     Коммс-адаптеры живут в таком классе так как они должны быть
    ///     сериализуемы. Они могут изменяться в процессе работы программы.
    ///     Класс Project не создавался умышленно.
    ///     В таком же классе живут расширенные данные всех
    ///     сущностей схемы: и units, и оборудования.
    /// </summary>
    [Serializable]
    public sealed class CommsAdaptersData : PersistenceData
    {
        #region Static constants and variables

        private const short Version = 0;

        private const string VersionName = "CommsAdaptersDataVersion";
        private const string CommsAdapterName = "CommsAdapter";
        private const string SNetNumberName = "SNetNumber";
        private const string SNetNumberBName = "SNetNumberB";

        #endregion

        #region Construction

        public CommsAdaptersData()
        {
        }

        private CommsAdaptersData( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            try
            {
                // The marker is written from a short constant and read as UInt16; the stored value
                // 0 converts without loss.
                var version = info.GetUInt16( VersionName );

                if (version == Version)
                {
                    ReadVersion0( info );
                }
                else
                {
					throw new System.IO.InvalidDataException("Wrong version of serialized CommsAdaptersData");
                }
            }
            catch( SerializationException e )
            {
                throw new System.IO.InvalidDataException("Invalid data", e);
            }
        }

        #endregion

        #region Public properties

        public bool CommsAdapter { get; set; }
        public int SNetNumber { get; set; }
        public int SNetNumberB { get; set; }

        #endregion

        #region ISerializable implementation

        /// <summary>
        /// The reader looks values up by key, so the order of AddValue calls does not matter; what
        /// must match are the key names used in ReadVersion0.
        /// </summary>
        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            base.GetObjectData( info, context );
            info.AddValue( VersionName, Version );
            info.AddValue(CommsAdapterName, CommsAdapter);
            info.AddValue(SNetNumberName, SNetNumber);
            info.AddValue(SNetNumberBName, SNetNumberB);
        }

        #endregion

        #region Private methods

        private void ReadVersion0( SerializationInfo info )
        {
            // Data missing any of these keys fails here with SerializationException, which the
            // constructor rethrows as InvalidDataException with the original as the inner
            // exception.
            CommsAdapter = info.GetBoolean(CommsAdapterName);
            SNetNumber = info.GetInt32(SNetNumberName);
            SNetNumberB = info.GetInt32(SNetNumberBName);
        }

        #endregion
    }
}
