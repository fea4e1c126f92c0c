/*
 * Represents one refrigerant pipe as saved to file: its size, length, segments, flags and the
 * drawn pipelines that show it, plus static helpers for pipe sizes. Clone rebuilds the segments
 * but leaves other references shared. ConvertPipeDiameter turns a millimetre outer diameter into
 * text for the selected sizing standard. GetMaximumSizeDifference compares two pipes by how many
 * steps apart their sizes sit in the available size row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Core;

namespace LanriDor
{
    /// <summary>
    /// One length portion of a pipe, carrying its own extension flags separate from the pipe's
    /// flags.
    /// </summary>
    public sealed class TPipeSegment
    {
        public float SegmentLength { get; set; }
        public ExtensionFlags ExtensionFlags { get; set; }
    }
    
	/// <summary>
	/// Pipe Object. This is the object that is saved to file.
	/// </summary>
	public sealed class TPipe : ICloneable
	{
		public IList<TPipeSegment> PipeSegments = new List<TPipeSegment>();
        private ArrayList _pipeLines;
        public object parentObject;
        public int pipeSizeID;
        public float pipeLength;
        public bool mainPipe;
        public bool mainRiser;
        public bool downStreamOfSVK;
        public bool liquidUpsized;
        public bool suctionDischargeUpsized;
        public int headerNumPipes;
        public bool isHeaderPipe;
        /// <summary>
        /// A pipe widened to join a four-slot solenoid kit; it takes no ball valve.
        /// </summary>
        public bool IsIncreasingPipe;
        public bool isDownstreamOfHeader;
        public float downstreamCapacity;
        public bool indoorPipe;
        public int IndoorsDowstream { get; set; }
        /// <summary>
        /// Read-only alias of IndoorsDowstream.
        /// </summary>
        public int downstreamIndoors { get { return IndoorsDowstream; } }
        /// <summary>
        /// Static row of outer diameters in millimetres, smallest first. GetMaximumSizeDifference
        /// measures size steps as distances between positions in this row after filtering.
        /// </summary>
        private static IList<float> _sizesRow = new List<float>
             {
			     6.35f, 9.52f, 12.7f, 15.88f, 19.05f, 22.22f, 25.4f, 28.58f, 
                 31.75f, 34.93f, 38.1f, 41.28f
             };
        public bool Is3Way { get; set; }
        public TSPipeSize PipeSize { get; set; }
        public float OutdoorCapacityUpstream { get; set; }
        /// <summary>
        /// Copied unchanged by Clone, so a clone carries the same id as its source.
        /// </summary>
        public Guid UniqueId { get; set; }
        public ExtensionFlags ExtensionFlags { get; set; }

        #region ICloneable Members

		/// <summary>
		/// This is custom implementation of the clonable interface. 
		/// The normal method will produce a shallow copy which will 
		/// then require some of the fields to be cloned individually.
		/// </summary>
		/// <returns>Clone of the TPipe class</returns>
		public object Clone()
		{
            // MemberwiseClone shares the pipeline ArrayList, PipeSize and parentObject with the
            // source. Only PipeSegments is rebuilt with new segment objects, so changing a clone's
            // segment does not affect the original.
            var pipeClone = (TPipe)MemberwiseClone();

            //PipeSegments
            pipeClone.PipeSegments = new List<TPipeSegment>();
            foreach (var segment in PipeSegments)
            {
                pipeClone.PipeSegments.Add(new TPipeSegment {
                    ExtensionFlags = segment.ExtensionFlags,
                    SegmentLength = segment.SegmentLength
                });
            }

            return pipeClone;
        }

		#endregion

        /// <summary>
        /// Created on first read, so callers never see null. A clone made before the first read
        /// gets its own list, while one made after shares the source's list.
        /// </summary>
        public ArrayList PipeLines
        {
            get
            {
                return _pipeLines ?? (_pipeLines = new ArrayList());
            }
        }

        #region Business methods

        /// <summary>
        /// Returns an empty string for 0. Sizes are matched by exact float equality against the
        /// listed values, so a value carrying rounding error takes the fallback. Inch mode adds a
        /// trailing inch mark, so 15.88 gives 5/8" and an unlisted 20 gives ?20"; includeSymbol has
        /// no effect there. EN 12735-1 mode maps to metric names, so 15.88 gives 16, or 16 mm with
        /// the symbol, and unlisted sizes keep the plain number. Otherwise the number itself is
        /// returned.
        /// </summary>
        public static string ConvertPipeDiameter(float mm, bool includeSymbol = false)
        {
            if (mm == 0)
            {
                return string.Empty;
            }
            
            var pipeSizeString = string.Empty;

            if (TIndicationSettings.EU_Pipe_Sizes)
            {
                if (mm == 6.35f)
                    pipeSizeString = "1/4";
                else if (mm == 9.52f)
                    pipeSizeString = "3/8";
                else if (mm == 12.7f)
                    pipeSizeString = "1/2";
                else if (mm == 15.88f)
                    pipeSizeString = "5/8";
                else if (mm == 19.05f)
                    pipeSizeString = "3/4";
                else if (mm == 22.22f)
                    pipeSizeString = "7/8";
                else if (mm == 25.4f)
                    pipeSizeString = "1";
                else if (mm == 28.58f)
                    pipeSizeString = "1 1/8";
                else if (mm == 31.75f)
                    pipeSizeString = "1 1/4";
                else if (mm == 34.93f)
                    pipeSizeString = "1 3/8";
                else if (mm == 38.1f)
                    pipeSizeString = "1 1/2";
                else if (mm == 41.28f)
                    pipeSizeString = "1 5/8";
                else
                    pipeSizeString = "?" + mm;
                pipeSizeString += '"';
            }
            else if (TIndicationSettings.EN12735_1_Pipe_Sizes)
            {
                pipeSizeString = mm.ToString();
                
                if (mm == 6.35f)
                    pipeSizeString = "6";
                else if (mm == 9.52f)
                    pipeSizeString = "10";
                else if (mm == 12.7f)
                    pipeSizeString = "12";
                else if (mm == 15.88f)
                    pipeSizeString = "16";
                else if (mm == 19.05f)
                    pipeSizeString = "18";
                else if (mm == 22.22f)
                    pipeSizeString = "22";
                else if (mm == 25.4f)
                    pipeSizeString = "28";
                else if (mm == 28.58f)
                    pipeSizeString = "28";
                else if (mm == 31.75f)
                    pipeSizeString = "35";
                else if (mm == 38.1f)
                    pipeSizeString = "42";
                else if (mm == 41.28f)
                    pipeSizeString = "42";

                if (includeSymbol)
                {
                    pipeSizeString = string.Format("{0} {1}", pipeSizeString, "mm");
                }
            }
            else
            {
                pipeSizeString = mm.ToString();
                
                if (includeSymbol)
                {
                    pipeSizeString = string.Format("{0} {1}", pipeSizeString, "mm");
                }
            }
            
            return pipeSizeString;
        }

        public static int GetMaximumSizeDifference(TPipe pipe1, TPipe pipe2, bool is3Pipe)
        {
            // Only sizes available under the current EU setting are counted, so steps skip
            // unavailable sizes. Both pipes must have PipeSize set.
            var sizes = _sizesRow.Where(s => TPipeUpsizing.isPipeSizeAvailable(s, TIndicationSettings.EU_Pipe_Sizes)).ToList();
            
            // IndexOf returns -1 for a size not in the filtered row, and that -1 enters the
            // difference as it is.
            int index1Liquid = sizes.IndexOf(pipe1.PipeSize.liquid), index1Suction = sizes.IndexOf(pipe1.PipeSize.suction),
               index1Discharge = sizes.IndexOf(pipe1.PipeSize.discharge);

            int index2Liquid = sizes.IndexOf(pipe2.PipeSize.liquid), index2Suction = sizes.IndexOf(pipe2.PipeSize.suction),
               index2Discharge = sizes.IndexOf(pipe2.PipeSize.discharge);
            
            int liquidSizeDifference = Math.Abs(index1Liquid - index2Liquid),
                suctionSizeDifference = Math.Abs(index1Suction - index2Suction),
                dischargeSizeDifference = Math.Abs(index1Discharge - index2Discharge);

            // Example with all sizes available: liquid 9.52 and 15.88 sit at indices 1 and 3, a
            // difference of 2. Suction 15.88 against 15.88 differs by 0, so the two-pipe result is
            // 2. Discharge is considered only when is3Pipe is true.
            return is3Pipe
                ? new[] {liquidSizeDifference, suctionSizeDifference, dischargeSizeDifference}.Max()
                : new[] {liquidSizeDifference, suctionSizeDifference}.Max();
        }

        #endregion
	}
}
