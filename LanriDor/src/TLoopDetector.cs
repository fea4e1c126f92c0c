/*
 * Asks the native flood library whether a set of pipe or wire segments contains a loop. checkLoops
 * clears the library's coordinate store for this instance's id, adds one scaled segment per
 * matching item, calls CheckLoop and clears again. Each check therefore starts and ends with an
 * empty store.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using LanriDor.Classes.enums;

namespace LanriDor {
    public class TLoopDetector
    {
        /// <summary>
        /// Drawn once per instance from 0 to 99999 and used as the key for every native call that
        /// instance makes.
        /// </summary>
        private int randomProgID;

        [DllImport("flood")]
        public static extern int CheckLoop(int progID);
        [DllImport("flood")]
        public static extern void ClearCoords(int progID);
        [DllImport("flood")]
        public static extern void AddCoord(int progID, int x1, int y1, int x2, int y2);

        public TLoopDetector()
        {
           Random RandomClass = new System.Random();

           randomProgID = RandomClass.Next(100000);

        }



        public bool checkLoops(ArrayList PipeLines, InputMode currInputMode)
        {
            // A null list throws inside this try and ends as a logged false; an empty list returns
            // false without any native call.
            try
            {
                //it's import to use unique progID for dll to no get in conflict with other open progams
                if (PipeLines.Count <= 0)
                    return false;

                ClearCoords(randomProgID);

                if (currInputMode == InputMode.RefrigerentPiping)
                {
                    for (int i = 0; i < PipeLines.Count; i++)
                    {
                        if (PipeLines[i] is TPipeLine)
                        {
                            TPipeLine currPipe = (TPipeLine)PipeLines[i];

                            // Coordinates are multiplied by 20 and rounded by Convert.ToInt32 to
                            // the nearest integer, ties to even. A start X of 1.26 becomes 25.2
                            // and is sent as 25.
                            AddCoord(randomProgID, Convert.ToInt32(currPipe.PipeStart.X *20), Convert.ToInt32(currPipe.PipeStart.Y * 20),
                                Convert.ToInt32(currPipe.PipeEnd.X * 20), Convert.ToInt32(currPipe.PipeEnd.Y * 20));
                        }

                    }
                }
                else
                    if (currInputMode == InputMode.ControlWiring)
                {
                    for (int i = 0; i < PipeLines.Count; i++)
                    {
                        if (PipeLines[i] is TControlWire)
                        {
                            TControlWire currPipe = (TControlWire)PipeLines[i];

                            AddCoord(randomProgID, Convert.ToInt32(currPipe.wireStart.X *20), Convert.ToInt32(currPipe.wireStart.Y * 20),
                                Convert.ToInt32(currPipe.wireEnd.X * 20), Convert.ToInt32(currPipe.wireEnd.Y * 20));
                        }

                    }

                }
                else
                    if (currInputMode == InputMode.PowerAdd)
                {
                    for (int i = 0; i < PipeLines.Count; i++)
                    {
                        // Power mode reads the same TControlWire items as control wiring. In any
                        // other mode nothing is added and CheckLoop runs on an empty store.
                        if (PipeLines[i] is TControlWire)
                        {
                            TControlWire currPipe = (TControlWire)PipeLines[i];

                            AddCoord(randomProgID, Convert.ToInt32(currPipe.wireStart.X * 20), Convert.ToInt32(currPipe.wireStart.Y * 20),
                                Convert.ToInt32(currPipe.wireEnd.X * 20), Convert.ToInt32(currPipe.wireEnd.Y * 20));

                        }

                    }

                }


                int res = CheckLoop(randomProgID);

                // Clearing after the check leaves no coordinates for this id in the library
                // between calls.
                ClearCoords(randomProgID);


                // Any positive result from the library counts as a loop.
                return res > 0;
            }
            catch (Exception eCh)
            {
                Logger.Log(eCh, "checkLoops");
            }

            return false;
        }
    }
}
