/*
 * Wraps comctl32's ImageList drag functions so that each native call runs through Call, which
 * turns a missing library or a missing entry point into a result of true. Callers can run the same
 * drag sequence on any platform, and where comctl32 is absent they simply get no drag image. Each
 * wrapper keeps the name and parameters of the native function it forwards to.
 */
using System;
using System.Runtime.InteropServices;

namespace ValnoVo
{
    /// <summary>
    /// The drag image of the controls trees (comctl32's ImageList drag calls). Where comctl32 is
    /// missing (Mono) the drag goes on without the image.
    /// </summary>
    internal static class DragHelper
    {
        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            return Call(() => NativeMethods.ImageList_BeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot));
        }

        public static void ImageList_EndDrag()
        {
            // The native EndDrag returns nothing, so the lambda returns true only to fit Call's
            // Func<bool>, and the result is dropped.
            Call(() => { NativeMethods.ImageList_EndDrag(); return true; });
        }

        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
        {
            return Call(() => NativeMethods.ImageList_DragEnter(hwndLock, x, y));
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            return Call(() => NativeMethods.ImageList_DragLeave(hwndLock));
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            return Call(() => NativeMethods.ImageList_DragMove(x, y));
        }

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            return Call(() => NativeMethods.ImageList_DragShowNolock(fShow));
        }

        /// <summary>
        /// Only the two load failures are caught; any other exception from a native call propagates
        /// to the caller.
        /// </summary>
        private static bool Call(Func<bool> imageListCall)
        {
            try
            {
                // With comctl32 present, the native result, including false, passes through
                // unchanged.
                return imageListCall();
            }
            catch (DllNotFoundException)
            {
                return true;
            }
            catch (EntryPointNotFoundException)
            {
                return true;
            }
        }

        /// <summary>
        /// Being private, these imports are reachable only through the wrappers above, so every
        /// call gets Call's fallback.
        /// </summary>
        private static class NativeMethods
        {
            [DllImport("comctl32.dll")]
            public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

            [DllImport("comctl32.dll")]
            public static extern void ImageList_EndDrag();

            [DllImport("comctl32.dll")]
            public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

            [DllImport("comctl32.dll")]
            public static extern bool ImageList_DragLeave(IntPtr hwndLock);

            [DllImport("comctl32.dll")]
            public static extern bool ImageList_DragMove(int x, int y);

            [DllImport("comctl32.dll")]
            public static extern bool ImageList_DragShowNolock(bool fShow);
        }
    }
}
