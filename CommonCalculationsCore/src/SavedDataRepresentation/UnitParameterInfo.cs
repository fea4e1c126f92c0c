/*
 * One parsed collection: the unit names it applies to, the parameter it gives, a comment and the
 * tree of values. Short XML names (UPI, PUN, UPN, UPV, C) keep the serialized data compact.
 * Equality covers the header fields only, and a separate check tells whether value lists differ in
 * being present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CommonCalculationsCore.SavedDataRepresentation
{
    [Serializable]
    [XmlType(TypeName = "UPI")]
    public class UnitParameterInfo
    {
        [XmlElement(ElementName = "PUN")]
        public List<UnitNames> PossibleUnitNames { get; set; }

        [XmlElement(ElementName = "UPN")]
        public UnitParameterNames UnitParameterName { get; set; }

        [XmlArray(ElementName = "UPV")]
        public List<UniversalRowColumn> UnitParameterValues { get; set; }

        [XmlElement(ElementName = "C")]
        public string Comment { get; set; }

        /// <summary>
        /// Unit names are compared pairwise in order, so the same names in another order are
        /// unequal. UnitParameterValues is not compared, and a null or foreign object gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var returnValue = false;
            var comparableObject = obj as UnitParameterInfo;

            if (comparableObject == null)
            {
                return false;
            }

            if (PossibleUnitNames.Count != comparableObject.PossibleUnitNames.Count)
            {
                return false;
            }
            var isEqualUnitNames = true;
            for (var i = 0; i < PossibleUnitNames.Count; i++)
            {
                if (PossibleUnitNames[i].CompareTo(comparableObject.PossibleUnitNames[i]) != 0)
                {
                    isEqualUnitNames = false;
                    break;
                }
            }

            returnValue = isEqualUnitNames &&
                            UnitParameterName == comparableObject.UnitParameterName &&
                            Comment == comparableObject.Comment;

            return returnValue;
        }

        /// <summary>
        /// True only when exactly one side has a null value list; two non-null lists are not
        /// compared item by item, so different contents still return false.
        /// </summary>
        public bool IsDifferentUnitParameterValuesList(UnitParameterInfo comparableObject)
        {
            var returnValue = false;

            if ((UnitParameterValues == null && comparableObject.UnitParameterValues != null) ||
                (UnitParameterValues != null && comparableObject.UnitParameterValues == null))
            {
                returnValue = true;
            }

            return returnValue;
        }
    }

    
}
