/*
 * A node of a unit value tree. Inner nodes carry an axis title, an axis value and children; leaves
 * carry an axis title, an axis value and a Value. Short XML names (URC, T, TV, V, CURC) keep the
 * serialized data compact.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CommonCalculationsCore.SavedDataRepresentation
{
    #region Universal Row Column
    [Serializable]
    [XmlType(TypeName = "URC")]
    public class UniversalRowColumn : IComparable
    {
        [XmlElement(ElementName = "T")]
        public ColumnRowNames Title { get; set; }

        [XmlElement(ElementName = "TV")]
        public float TitleValue { get; set; }

        [XmlElement(ElementName = "V")]
        public float? Value { get; set; }

        [XmlArray(IsNullable = true, ElementName = "CURC")]
        public List<UniversalRowColumn> ChildUniversalRowColumns { get; set; }

        /// <summary>
        /// Unlike UnitParameterInfo.Equals, a null or other-type argument throws ArgumentException
        /// instead of returning false. Children are ignored, floats compare exactly, and two null
        /// Values count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var returnValue = false;
            var comparableObject = obj as UniversalRowColumn;
            if (comparableObject == null)
            {
                throw new ArgumentException(string.Format("Object type is not {0}", typeof(UniversalRowColumn)));
            }

            returnValue = Title == comparableObject.Title &&
                          TitleValue == comparableObject.TitleValue &&
                          Value == comparableObject.Value;

            return returnValue;
        }

        /// <summary>
        /// True only when one child list is null and the other is not; contents are not compared.
        /// </summary>
        public bool IsDifferentChildLists(UniversalRowColumn comparableObject)
        {
            var returnValue = false;

            if ((ChildUniversalRowColumns == null && comparableObject.ChildUniversalRowColumns != null) ||
                (ChildUniversalRowColumns != null && comparableObject.ChildUniversalRowColumns == null))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Measures depth down the first child of each level, with an empty list counting like
        /// null: level-3 node, then level-2 node, then leaf gives 3. Other branches are not checked
        /// here; ValidateLevelData does that.
        /// </summary>
        public int LevelNumber()
        {
            var tempObject = this;
            var returnValue = 1;
            while (tempObject.ChildUniversalRowColumns != null && tempObject.ChildUniversalRowColumns.Count > 0)
            {
                tempObject = tempObject.ChildUniversalRowColumns[0];
                returnValue++;
            }
            return returnValue;
        }

        /// <summary>
        /// Orders by TitleValue alone, so sorting siblings puts axis values in ascending order;
        /// other types throw.
        /// </summary>
        public int CompareTo(object obj)
        {
            var comparableObject = obj as UniversalRowColumn;

            if (comparableObject != null)
            {
                var returnValue = this.TitleValue.CompareTo(comparableObject.TitleValue);
                return returnValue;
            }
            else
            {
                throw new ArgumentException(string.Format("Object type is not {0}", typeof(UniversalRowColumn)));
            }
        }
    }
    #endregion
}
