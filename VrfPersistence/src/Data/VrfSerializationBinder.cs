/*
 * Redirects the stored type name Vrf.Persistence.Data.PointType to PointType in Vrf.Core during
 * deserialization. Every other name is resolved by Type.GetType from the type name alone, ignoring
 * the assembly name.
 */
using System;
using System.Runtime.Serialization;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
    internal sealed class VrfSerializationBinder : SerializationBinder
    {
        #region Constants

        private const string PointTypeVersion1Type = "Vrf.Persistence.Data.PointType";

        #endregion

        #region Public methods

        public override Type BindToType( string assemblyName, string typeName )
        {
            if( typeName == PointTypeVersion1Type )
            {
                return typeof( PointType );
            }
            return Type.GetType( typeName );
        }

        #endregion
    }
}
