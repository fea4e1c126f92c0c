/*
 * When the tool is built, it measures the bounding box of every copied item location and
 * communication point. Moving the mouse moves a snapped corner, and DoRender draws a dashed frame
 * of that box's size from there. A left click shifts the copied data in place so the box's corner
 * lands on the snapped point. It then runs AddElements inside a recorded action and selects
 * whatever view models are new in the container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Pastes copied system elements: the frame of the copied elements follows the pointer with
    /// its top left corner, a left click puts the elements there as one undo step and selects them,
    /// a right click or Escape gives up.
    /// </summary>
    internal abstract class PasteToolBase : VrfTool
    {
        /// <summary>
        /// Paste shifts this data in place, so its locations move with every paste from this tool.
        /// </summary>
        private readonly CopyPasteData _copyPasteData;
        /// <summary>
        /// Smallest X and smallest Y over all copied locations; they stay zero when the data has no
        /// locations.
        /// </summary>
        private readonly Point2D _dataOrigin;
        /// <summary>
        /// For example, locations (2,5) and (6,1) give origin (2,1) and size 4 by 4.
        /// </summary>
        private readonly Size2D _dataSize;
        private Point2D _location;

        protected PasteToolBase(VrfDrawing drawing, CopyPasteData copyPasteData, Point2D worldLocation)
            : base(drawing)
        {
            _copyPasteData = copyPasteData;
            IsExclusive = true;

            var locations = GetDataLocations().ToList();
            if (locations.Count > 0)
            {
                _dataOrigin = new Point2D(locations.Min(p => p.X), locations.Min(p => p.Y));
                _dataSize = new Size2D(locations.Max(p => p.X) - _dataOrigin.X, locations.Max(p => p.Y) - _dataOrigin.Y);
            }
            // Snapping here puts the first frame where a click at the same point would paste.
            _location = SnapLocation(worldLocation);
        }

        /// <summary>
        /// Adds the view models of the copied elements to the drawing's system.
        /// </summary>
        protected abstract void AddElements(IEnumerable<PersistenceData> data);

        /// <summary>
        /// Where a pasted element's corner goes for a pointer location.
        /// </summary>
        protected virtual Point2D SnapLocation(Point2D location)
        {
            return location;
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }

        public override bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            // The refresh redraws the frame at the new corner.
            _location = SnapLocation(mouseLocation);
            Drawing.Refresh();
            return true;
        }

        public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Left)
            {
                // The click point is snapped again rather than reusing _location, so a click with
                // no earlier move still pastes under the pointer.
                Paste(SnapLocation(mouseArgs.Location));
                // The tool ends after one paste; pasting again needs a new tool.
                Drawing.SetTool(null);
                return true;
            }

            if (mouseArgs.Button == MouseButtons.Right)
            {
                Drawing.SetTool(null);
                return true;
            }

            return false;
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                Drawing.SetTool(null);
                return true;
            }

            return false;
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            var corner = viewport.ToScreen(_location);
            // Min and Abs below give the rectangle a positive width and height whichever way the
            // viewport orients the axes.
            var oppositeCorner = viewport.ToScreen(new Point2D(_location.X + _dataSize.Width, _location.Y + _dataSize.Height));
            using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
            {
                g.DrawRectangle(pen, (float)Math.Min(corner.X, oppositeCorner.X), (float)Math.Min(corner.Y, oppositeCorner.Y),
                                (float)Math.Abs(oppositeCorner.X - corner.X), (float)Math.Abs(oppositeCorner.Y - corner.Y));
            }
        }

        /// <summary>
        /// Moves the copied elements so that their corner lies on the location and adds them to the
        /// system in one undo step (undo takes them out again); the pasted elements end selected.
        /// </summary>
        private void Paste(Point2D location)
        {
            // With origin (2,1) and a click at (10,10), dx is 8 and dy is 9, so a copied point at
            // (2,5) moves to (10,14).
            OffsetData(location.X - _dataOrigin.X, location.Y - _dataOrigin.Y);

            var container = Drawing.ViewModelContainer;
            var pasted = new List<SystemElementViewModel>();
            using (var transaction = Drawing.ActionManager.CreateTransaction())
            {
                Drawing.System.RecordInvokeAction(
                    () =>
                    {
                        // A snapshot taken before adding, so that the pasted elements are exactly
                        // the view models that were not there before.
                        var before = new HashSet<SystemElementViewModel>(container.ViewModels);
                        AddElements(_copyPasteData.Data);
                        // Clearing keeps the list from holding elements twice if this action runs
                        // more than once.
                        pasted.Clear();
                        pasted.AddRange(container.ViewModels.Where(viewModel => !before.Contains(viewModel)));
                    },
                    () =>
                    {
                        // Removes the elements in the reverse order of their addition.
                        foreach (var viewModel in pasted.AsEnumerable().Reverse())
                        {
                            viewModel.ViewModelContainer.RemoveViewModel(viewModel);
                        }
                    });
                transaction.Commit();
            }

            // The previous selection is dropped, so only the pasted elements end selected.
            container.ClearSelectedItems();
            foreach (var viewModel in pasted)
            {
                viewModel.Selected = true;
            }
        }

        private IEnumerable<Point2D> GetDataLocations()
        {
            foreach (var data in _copyPasteData.Data)
            {
                // An entry is checked as an item and as a communication separately; a
                // communication with no points adds no location.
                var item = data as SystemItemData;
                if (item != null)
                {
                    yield return new Point2D(item.Location.X, item.Location.Y);
                }

                var communication = data as CommunicationData;
                if (communication != null && communication.Points != null)
                {
                    foreach (var point in communication.Points)
                    {
                        yield return new Point2D(point.Location.X, point.Location.Y);
                    }
                }
            }
        }

        private void OffsetData(double dx, double dy)
        {
            foreach (var data in _copyPasteData.Data)
            {
                var item = data as SystemItemData;
                if (item != null)
                {
                    // Z is kept, so a paste only moves elements horizontally.
                    item.Location = new Point3D(item.Location.X + dx, item.Location.Y + dy, item.Location.Z);
                }

                var communication = data as CommunicationData;
                if (communication != null && communication.Points != null)
                {
                    foreach (var point in communication.Points)
                    {
                        point.Location = new Point3D(point.Location.X + dx, point.Location.Y + dy, point.Location.Z);
                    }
                }
            }
        }
    }
}
