/*
 * Adapts GDI+ rendering settings to measured frame times. Callers bracket each frame with
 * BeginRender and EndRender, which time it with a shared stopwatch and collect the durations in a
 * list. Once five durations are collected, their average frame rate moves the pixel offset and
 * smoothing settings one step along fixed ladders: both step down below 15 fps, and one steps up
 * above 45 fps. ApplyQualitySettings copies the current settings onto a Graphics, and EndRender
 * reports when the settings could not all step down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Vrf.Design;

using G = System.Drawing.Graphics;
using I = System.Drawing.Drawing2D.InterpolationMode;
using P = System.Drawing.Drawing2D.PixelOffsetMode;
using S = System.Drawing.Drawing2D.SmoothingMode;
using T = System.Drawing.Text.TextRenderingHint;
using C = System.Drawing.Drawing2D.CompositingQuality;

namespace LanriDor.Design
{
    /// <summary>
    /// Manages changes to graphics quality to increase rendering performance while maintaining
    /// acceptable quality standards.
    /// </summary>
    internal sealed class GraphicsQualityManager
    {
        public C CompositingQuality { get; set; }
        public I InterpolationMode { get; set; }
        public P PixelOffsetMode { get; set; }
        public S SmoothingMode { get; set; }
        public T TextRenderingHint { get; set; }
        public bool IsEnabled { get; set; }

        public GraphicsQualityManager()
        {
            _stopwatch = new Stopwatch();
            _frameDurations = new List<long>(FramesToTrack);

            // Only compositing, pixel offset and smoothing are reset here; interpolation and the
            // text hint are set once below, and the adaptive steps never change them.
            ResetGraphicsToDefault();
            InterpolationMode = I.Low;
            TextRenderingHint = T.SystemDefault;
            IsEnabled = true;
        }

        public void ResetGraphicsToDefault()
        {
            CompositingQuality = C.Default;
            PixelOffsetMode = P.Default;
            SmoothingMode = S.Default;
        }

        public void BeginRender()
        {
            _stopwatch.Reset();
            _stopwatch.Start();
        }

        /// <summary>
        /// The window is checked before the current frame is added, so the first check happens on
        /// the sixth call and later checks every fifth, with the current frame starting the next
        /// window. isRunningSlowly stays false on calls that do no check.
        /// </summary>
        public void EndRender(out bool isRunningSlowly)
        {
            _stopwatch.Stop();
            isRunningSlowly = false;
            if (_frameDurations.Count >= FramesToTrack)
            {
                // Durations are whole milliseconds; e.g. 100, 80, 120, 100 and 100 average 100 ms,
                // giving 10 fps. If every duration is 0, the double division yields positive
                // infinity, which counts as fast.
                var averageFramerate = 1000 / _frameDurations.Average();
                _frameDurations.Clear();
                AdjustQualitySettings(averageFramerate, out isRunningSlowly);
            }
            _frameDurations.Add(_stopwatch.ElapsedMilliseconds);
        }

        public void ApplyQualitySettings(G g)
        {
            g.CompositingQuality = CompositingQuality;
            g.InterpolationMode = InterpolationMode;
            g.PixelOffsetMode = PixelOffsetMode;
            g.SmoothingMode = SmoothingMode;
            g.TextRenderingHint = TextRenderingHint;
        }

        private void AdjustQualitySettings(double currentFramerate, out bool isRunningSlowly)
        {
            isRunningSlowly = false;
            // When disabled, durations are still collected and the window is cleared, but the
            // settings stay as they are.
            if (!IsEnabled)
                return;

            // Rates from 15 to 45 fps inclusive change nothing, so the settings do not flip back
            // and forth on every window.
            if (currentFramerate < DecreaseFramerateThreshold)
            {
                isRunningSlowly = !DecreaseQuality();
            }
            else if (currentFramerate > IncreaseFramerateThreshold)
                IncreaseQuality();
        }

        private void IncreaseQuality()
        {
            // Raising changes one setting at a time: smoothing climbs only once pixel offset is at
            // HighQuality or an unlisted value.
            if (!IncreasePixelOffsetMode())
                IncreaseSmoothingMode();
        }

        private bool DecreaseQuality()
        {
            // The non-short-circuit | makes both settings step down on every call. The result is
            // false when either one is already at its bottom or at an unlisted value, which
            // EndRender reports as running slowly.
            if (!DecreasePixelOffsetMode() | !DecreaseSmoothingMode())
                return false;
            return true;
        }

        /// <summary>
        /// The ladder runs None, Default, Half, HighSpeed, HighQuality and is mirrored by
        /// DecreasePixelOffsetMode. Returns false at HighQuality or any other value and leaves the
        /// mode unchanged.
        /// </summary>
        private bool IncreasePixelOffsetMode()
        {
            switch (PixelOffsetMode)
            {
                case P.None:
                    PixelOffsetMode = P.Default;
                    return true;
                case P.Default:
                    PixelOffsetMode = P.Half;
                    return true;
                case P.Half:
                    PixelOffsetMode = P.HighSpeed;
                    return true;
                case P.HighSpeed:
                    PixelOffsetMode = P.HighQuality;
                    return true;
                default:
                    return false;
            }
        }

        private bool DecreasePixelOffsetMode()
        {
            switch (PixelOffsetMode)
            {
                case P.HighQuality:
                    PixelOffsetMode = P.HighSpeed;
                    return true;
                case P.HighSpeed:
                    PixelOffsetMode = P.Half;
                    return true;
                case P.Half:
                    PixelOffsetMode = P.Default;
                    return true;
                case P.Default:
                    PixelOffsetMode = P.None;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The ladder runs None, Default, HighSpeed, HighQuality, AntiAlias and is mirrored by
        /// DecreaseSmoothingMode. Unlisted values such as Invalid return false and stay unchanged.
        /// </summary>
        private bool IncreaseSmoothingMode()
        {
            switch (SmoothingMode)
            {
                case S.None:
                    SmoothingMode = S.Default;
                    return true;
                case S.Default:
                    SmoothingMode = S.HighSpeed;
                    return true;
                case S.HighSpeed:
                    SmoothingMode = S.HighQuality;
                    return true;
                case S.HighQuality:
                    SmoothingMode = S.AntiAlias;
                    return true;
            }
            return false;
        }

        private bool DecreaseSmoothingMode()
        {
            switch (SmoothingMode)
            {
                case S.AntiAlias:
                    SmoothingMode = S.HighQuality;
                    return true;
                case S.HighQuality:
                    SmoothingMode = S.HighSpeed;
                    return true;
                case S.HighSpeed:
                    SmoothingMode = S.Default;
                    return true;
                case S.Default:
                    SmoothingMode = S.None;
                    return true;
            }
            return false;
        }

        // Maximum number of frames to analyize to determine whether quality settings should be changed.
        private const int FramesToTrack = 5;

        private const double DecreaseFramerateThreshold = 15;
        private const double IncreaseFramerateThreshold = 45;

        private readonly Stopwatch _stopwatch;
        /// <summary>
        /// Holds completed frame times in milliseconds; each check clears it once it reaches
        /// FramesToTrack entries.
        /// </summary>
        private readonly List<long> _frameDurations;
    }
}
