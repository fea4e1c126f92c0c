/*
 * Persists one system part's drawing setup: scale, background document with its opacity and
 * bounds, style, name, floor, origin, rotation, fit option and print region. Saving always writes
 * the current version 1 with every value. Loading dispatches on the stored version, and version 1
 * reads everything version 0 has, then the two later values. Floor is a nested FloorData, whose
 * own version check runs while this object is read.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using Vrf.Presentation;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
    /// <summary>
    /// This class contains serialized data of the single SystemPart presentation.
    /// <see cref="Vrf.Presentation.SystemPart"/>
    /// <see cref="Vrf.Persistence.SystemPartSerializer"/>
    /// </summary>
    [Serializable]
    public sealed class SystemPartData : PersistenceData
    {
        /// <summary>
        /// Written on every save. A new number also needs its own case in the constructor switch,
        /// or files saved with it hit the default branch and fail to load.
        /// </summary>
        private const short Version = 1;

        private const string VersionName = "SystemPartVersion";
        private const string ScaleName = "Scale";
        private const string BackgroundDocumentPathName = "BackgroundDocumentPath";
        private const string BackgroundImageOpacityName = "BackgroundImageOpacity";
        private const string StyleDataName = "SystemPartStyleData";
        private const string SystemPartName = "SystemPartName";
        private const string FloorName = "FloorName";
        private const string OriginName = "Origin";
        private const string RotationName = "Rotation";
        private const string BackgroundBoundsName = "BackgroundBounds";

        /// <summary>
        /// These two keys appear only in version 1 streams.
        /// </summary>
        private const string FitOptionName = "FitOptions";
        private const string PrintRegionName = "PrintRegion";

        #region constructors

        public SystemPartData()
        {
        }

        /// <summary>
        /// Deserializing constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private SystemPartData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);

                // Example: a version 0 stream goes to ReadVersion0 and leaves FitOption at its
                // default and PrintRegion null. Version 1 reads all eleven values, and 2 or higher
                // throws.
                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;

                    case 1:
                        ReadVersion1(info);
                        break;

                    default:
                        throw new InvalidDataException("Wrong version of serialized SystemData");
                }
            }
            catch (SerializationException ex)
            {
                throw new InvalidDataException("Invalid data", ex);
            }
        }

        #endregion

        #region serilization

        #region Version_1

        #region V1 serialization process

        /// <summary>
        /// Writes the base values first, then all eleven values. A null BackgroundBounds or
        /// PrintRegion is written as a null entry.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(VersionName, Version);
            info.AddValue(ScaleName, Scale);
            info.AddValue(BackgroundDocumentPathName, BackgroundDocumentPath);
            info.AddValue(BackgroundImageOpacityName, BackgroundImageOpacity);
            info.AddValue(StyleDataName, StyleData);
            info.AddValue(SystemPartName, Name);
            info.AddValue(FloorName, Floor);
            info.AddValue(OriginName, Origin);
            info.AddValue(RotationName, Rotation);
            info.AddValue(BackgroundBoundsName, BackgroundBounds);

            info.AddValue(FitOptionName, FitOption);
            info.AddValue(PrintRegionName, PrintRegion);
        }

        /// <summary>
        /// Reads data saved by VERSION 0 and previous builds.
        /// </summary>
        /// <param name="info"></param>
        private void ReadVersion0(SerializationInfo info)
        {
            // The reading order differs from the writing order without harm, since
            // SerializationInfo looks values up by name.
            StyleData = (StyleData)info.GetValue(StyleDataName, typeof(StyleData));
            Scale = info.GetDouble(ScaleName);
            BackgroundDocumentPath = info.GetString(BackgroundDocumentPathName);
            BackgroundImageOpacity = info.GetDouble(BackgroundImageOpacityName);
            Name = info.GetString(SystemPartName);
            // Reads a nested FloorData, so a floor that fails its own version check makes this
            // part fail to load too.
            Floor = (FloorData)info.GetValue(FloorName, typeof(FloorData));
            Origin = (Point3D)info.GetValue(OriginName, typeof(Point3D));
            Rotation = info.GetDouble(RotationName);
            // Stored as a nullable, so a part with no background bounds round-trips as null.
            BackgroundBounds = (Rectangle?)info.GetValue(BackgroundBoundsName, typeof(Rectangle?));
        }

        /// <summary>
        /// Reads data saved by VERSION 1.
        /// </summary>
        /// <param name="info"></param>
        private void ReadVersion1(SerializationInfo info)
        {
            // Chaining keeps the nine keys shared with version 0 read in one place; only the two
            // newer values are read here.
            ReadVersion0(info);

            FitOption = (FitOptions)info.GetValue(FitOptionName, typeof(FitOptions));
            // A null array written by GetObjectData comes back as null here.
            PrintRegion = (Point2D[])info.GetValue(PrintRegionName, typeof(Point2D[]));
        }

        #endregion

        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Serialized style data of the given system part.
        /// </summary>
        public StyleData StyleData { get; set; }

        public double Scale { get; set; }

        public string BackgroundDocumentPath { get; set; }

        public double BackgroundImageOpacity { get; set; }

        public string Name { get; set; }

        public FloorData Floor { get; set; }

        /// <summary>
        /// Origin point of floor. It is the basic point to calculate all the absolute values
        /// in the local frame, f.e. coordinates of the points.
        /// </summary>
        public Point3D Origin { get; set; }

        /// <summary>
        /// returns steps on 45 degrees of the roation angle.
        /// </summary>
        public double Rotation { get; set; }

        /// <summary>
        /// Represents boundaries of image in the background
        /// </summary>
        public Rectangle? BackgroundBounds { get; set; }

        #endregion

        #region interface to the serialized data

        public FitOptions FitOption { get; set; }

        public Point2D[] PrintRegion { get; set; }

        #endregion
    }
}
