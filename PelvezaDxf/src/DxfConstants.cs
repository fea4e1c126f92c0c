namespace Vrf.Dxf
{
    internal static class DxfConstants
    {
        /// <summary>Group code of the record that starts an item (entity, object, table record).</summary>
        public const short DxfItemCode = 0;

        /// <summary>Group code of a subclass marker.</summary>
        public const short DxfItemSubclassCode = 100;

        /// <summary>Group code of the registered application name that starts extended data.</summary>
        public const short ExtendedDataRegisteredApplicationCode = 1001;
    }
}
