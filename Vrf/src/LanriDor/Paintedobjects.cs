/*
 * Holds the plain data carriers used while painting and editing indoor objects, pipes and wires.
 * TMultiSelectionObject records one selected indoor object with its original position, the pipes
 * next to it and the pipes moved with it, and it can gather the pipe lines of the moved pipes.
 * TLineContinuation and TWireContinuation carry the same set of fields, one for a pipe line and
 * one for a control wire.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace LanriDor
{
    public class TCopyIndoorObjects
    {
        public float originalX = 0;
        public float originalY = 0;
        public TIndoor indoorObject;
        public bool allowCopy = true;

        public TCopyIndoorObjects()
        {
        }
    }

    /// <summary>
    /// Clone uses MemberwiseClone, so a clone shares the same pipe lists, branch and indoor object
    /// with its source and gets no copies of them.
    /// </summary>
    public class TMultiSelectionObject : ICloneable
    {
        public float originalX = 0;
        public float originalY = 0;
        public TIndoor indoorObject;

        public List<TPipe> MovedAdjacentPipes = new List<TPipe>();
        public List<TPipe> AdjacentPipes = new List<TPipe>();
        public TBranchImageLocation AdjacentBranch;
        public bool allowCopy = true;
        public int randomNo;
        public bool IsDownstreamOfHeader { get; set; }

        public TMultiSelectionObject()
        {
            // The generator is seeded from the current millisecond, and randomNo falls in the
            // range 0 to 99999.
            var rand = new Random(DateTime.Now.Millisecond);
            this.randomNo = rand.Next(100000);
        }

        #region ICloneable Members

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
        
        public List<TPipeLine> GetCopiedPipeLinesCollection(bool isOnlyAllowedPipeLines = false)
        {
            List<TPipeLine> retValue = new List<TPipeLine>();
            foreach (TPipe pipe in MovedAdjacentPipes)
            {
                // With the flag set, pipe lines painted Color.Red are left out. An empty
                // MovedAdjacentPipes gives an empty list, and Cast throws if a pipe holds an
                // element that is not a TPipeLine.
                retValue.AddRange(isOnlyAllowedPipeLines ?
                        pipe.PipeLines.Cast<TPipeLine>().Where(pipeLine => pipeLine.PaintColour != Color.Red) :
                        pipe.PipeLines.Cast<TPipeLine>());
            }
            return retValue;
        } 
    }

    public class TWireContinuation
    {
        public TControlWire line;
        public bool continueFromStartPoint;
        public object parentObject;

        public float prevSelectionX;
        public float prevSelectionY;

        public float distance;
        public bool sideStreet;
        public bool TJunction;
        public bool bend;
        public bool retainSelection;

        public TWireContinuation()
        {
        }
    }

    public class TLineContinuation
    {
        public TPipeLine line;
        public bool continueFromStartPoint;
        public object parentObject;

        public float prevSelectionX;
        public float prevSelectionY;

        public float distance;
        public bool sideStreet;
        public bool TJunction;
        public bool bend;
        public bool retainSelection;

        public TLineContinuation()
        {
        }
    }

    public class TFloor
    {
        public Rectangle FloorBoundry;

        public TFloor()
        {
        }
    }

}
