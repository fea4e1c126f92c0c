/*
 * Toolbox list entry that carries a PointType alongside its label and image; both constructors
 * pass -1 as the base's third argument.
 */
using Vrf.Core;

namespace LanriDor.Components
{
    public class PipeToolboxItem : TListItem
    {
        #region Constructors

        /// <summary>
        /// Supplies a newly constructed TImageObject when no image is given.
        /// </summary>
        public PipeToolboxItem(string label, PointType pointType)
            : base(label, new TImageObject(), -1)
        {
            PointType = pointType;
        }

        public PipeToolboxItem(string label, PointType pointType, TImageObject imageObject)
            : base(label, imageObject, -1)
        {
            PointType = pointType;
        }

        #endregion
        #region Public Properties

        #region PointType

        public PointType PointType 
        {
            get; 
            set;
        }

        #endregion

        #endregion
    }
}
