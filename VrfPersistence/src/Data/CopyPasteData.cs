/*
 * Bundles copied persistence items with the source system's type, flags and optional active
 * schema; it is [Serializable] without ISerializable, so it is stored field by field.
 */
using System;
using Vrf.Core;
using Vrf.Presentation;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public class CopyPasteData
    {
        public PersistenceData[] Data{ get; set; }
        public SystemType SystemType{ get; set; }
        public bool IsFsmSystem{ get; set; }
        public bool IsSplitSystem{ get; set; }
        /// <summary>
        /// Является ли 3-x трубным
        /// </summary>
        public bool IsThreePipe { get; set; }
        public ActiveSchema? ActiveSchema { get; set; }
    }
}
