/*
 * Persists four Point3D control points of a header item: top, right, bottom and left. Saving
 * writes the base values, version 0 and each point under its own key. Loading checks the version
 * and reads the four points back by those same keys, so the key strings and this version must stay
 * in step with previously saved files.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// This is the persistence version of the parametric header item that holds control points.
    /// <see cref="Vrf.Core.Header"/>
    /// <see cref="Vrf.Presentation.Header"/>
    /// </summary>
    [Serializable]
    public sealed class HeaderData : SystemItemData
    {
        private const short Version = 0;

        private const string VersionName = "HeaderDataVersion";
        private const string TopControlPointName = "TopControlPoint";
        private const string RightControlPointName = "RightControlPoint";
        private const string BottomControlPointName = "BottomControlPoint";
        private const string LeftControlPointName = "LeftControlPoint";

        #region constructors

        public HeaderData()
        {
        }

        /// <summary>
        /// The base constructor runs first and fills the inherited values, and only then is this
        /// class's version checked. An unsupported version therefore fails after the base has
        /// already read its data.
        /// </summary>
        private HeaderData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                if (version == Version) ReadVersion0(info);
                else throw new InvalidDataException("Wrong version of serialized HeaderData");
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        #endregion

        #region properties

        public Point3D TopControlPoint { get; set; }

        public Point3D RightControlPoint { get; set; }

        public Point3D BottomControlPoint { get; set; }

        public Point3D LeftControlPoint { get; set; }

        #endregion

        #region implementation of ISerializable

        /// <summary>
        /// The base call comes first so the inherited values share this SerializationInfo. Each
        /// point is stored as a separate entry.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
            info.AddValue(TopControlPointName, TopControlPoint);
            info.AddValue(RightControlPointName, RightControlPoint);
            info.AddValue(BottomControlPointName, BottomControlPoint);
            info.AddValue(LeftControlPointName, LeftControlPoint);
        }

        /// <summary>
        /// Values are looked up by name, so the reading order need not match the writing order. A
        /// missing point raises SerializationException, which the constructor turns into
        /// InvalidDataException.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {
            this.TopControlPoint = (Point3D)info.GetValue(TopControlPointName, typeof(Point3D));
            this.RightControlPoint = (Point3D)info.GetValue(RightControlPointName, typeof(Point3D));
            this.BottomControlPoint = (Point3D)info.GetValue(BottomControlPointName, typeof(Point3D));
            this.LeftControlPoint = (Point3D)info.GetValue(LeftControlPointName, typeof(Point3D));
        }

        #endregion
    }
}
