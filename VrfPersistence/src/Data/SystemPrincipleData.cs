/*
 * Adds communication connectors and two wire-conversion flags to the system data under its own
 * version key. The flags are never serialized; loading sets them from the stored version, and each
 * reader calls the previous one and then clears one flag or reads the connectors.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public sealed class SystemPrincipleData : SystemData
    {
        #region Serialization
        /// <summary>
        /// Version 3 is always written, so saved objects load back with both flags false.
        /// </summary>
        private const Int16 Version = 3;

        #region Constants        
        private const string VersionName = "SystemPrincipleDataVersion";
        private const string CommunicationConnectorsName = "CommunicationConnectors";
        #endregion


        public SystemPrincipleData()
            : base()
        {
            
        }

        /// <summary>
        /// Runs after SystemData's constructor; an unknown version throws InvalidDataException, and
        /// a SerializationException from a missing entry is rewrapped the same way.
        /// </summary>
        SystemPrincipleData(SerializationInfo info, StreamingContext context) : base(info, context)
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
                    case 3:
                        ReadVersion3(info);
                        break;
                    default:
                        throw new InvalidDataException("Wrong version of serialized SystemPrincipleData");
                }
            }
            catch (SerializationException e)
            {
                throw new InvalidDataException("Invalid data", e);
            }
        }

        /// <summary>
        /// Values after loading: version 0 gives both flags true, version 1 gives only
        /// ConvertStraightGroupWiresToVShaped true, and versions 2 and 3 give both false, as do
        /// objects made with the parameterless constructor.
        /// </summary>
        public bool ConvertStraghtWiresToVShaped { get; set; }
        public bool ConvertStraightGroupWiresToVShaped { get; set; }
        public CommunicationConnectorData[] CommunicationConnectors { get; set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);            
            info.AddValue(CommunicationConnectorsName, CommunicationConnectors);
        }
        #endregion        
        #region Persistence versions
        private void ReadVersion0(SerializationInfo info)
        {            
            ConvertStraghtWiresToVShaped = true;
            ConvertStraightGroupWiresToVShaped = true;
            // Connectors start as an empty array because they are stored only from version 3 on.
            CommunicationConnectors = new CommunicationConnectorData[0];
        }        
        
        private void ReadVersion1(SerializationInfo info)
        {
            ReadVersion0(info);
            ConvertStraghtWiresToVShaped = false;
        }

        private void ReadVersion2(SerializationInfo info)
        {
            ReadVersion1(info);
            ConvertStraightGroupWiresToVShaped = false;
        }

        private void ReadVersion3(SerializationInfo info)
        {
            ReadVersion2(info);
            // Reads the stored connectors over the empty default from ReadVersion0.
            CommunicationConnectors = (CommunicationConnectorData[])info.GetValue(CommunicationConnectorsName, typeof(CommunicationConnectorData[]));
        }
        #endregion
    }
}
