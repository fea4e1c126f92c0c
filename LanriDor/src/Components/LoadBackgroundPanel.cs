/*
 * Extends the limited mounting panel to paint one reference system part's image across the
 * viewport in grayscale at 80% opacity. Assigning ReferenceSystemPart replaces the stored parts
 * and reruns that system's calculations. Painting happens only while exactly one part is stored.
 * Delete on a selected room plan raises RoomDeleteClicked, and double-clicks are swallowed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design;

namespace LanriDor.Components
{
    /// <summary>
    /// From the reference illustration, for calculation the heat loss of the room.
    /// </summary>
    internal sealed class LoadBackgroundPanel : LimitedMountingPanel
    {
        #region Public Events

        public event EventHandler<ModelEventArgs> RoomDeleteClicked;

        #endregion

        #region Constructors

        public LoadBackgroundPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel, IViewModelContainer viewModelContainer)
            : base(drawingStorage, systemViewModel, viewModelContainer)
        {
        }

        #endregion

        #region Internal Properties

        #region ReferenceSystemPart

        internal SystemViewModel.SystemPart ReferenceSystemPart
        {
            set
            {
                // Clearing first leaves at most the new part stored, which OnPaint relies on since
                // it draws only when exactly one is present; null just clears.
                ClearReferenceSystemParts();

                if (value != null)
                {
                    AddReferenceSystemPart(value);
                    // Runs calculations on the part's own system model once the part is
                    // registered.
                    value.SystemViewModel.Model.PerformCalculations();
                }
            }
        }

        #endregion
        #endregion

        #region Protected Methods

        #region OnKeyDown

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Base handling runs first, and only the first selected item is checked, so a room
            // plan later in a multi-selection raises nothing.
            if(Drawing.ViewModelContainer.SelectedItems.Count > 0 && e.KeyData == Keys.Delete)
            {
                var item = Drawing.ViewModelContainer.SelectedItems.First();
                if (item is RoomPlanViewModel && RoomDeleteClicked != null)
                    RoomDeleteClicked(this, new ModelEventArgs(item));
            }
        }

        #endregion
        #region OnPaint

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ReferenceSystemParts.Count != 1) return;

            var img = GetReferenceImage(e.Graphics, ReferenceSystemParts.Keys.First(), ReferenceSystemParts.Values.First());
            if (img == null) return;

            try
            {
                using (var attributes = new ImageAttributes())
                {
                    // Each output RGB channel becomes 0.299R + 0.587G + 0.114B and alpha is scaled
                    // by 0.8; for example, pure red (1,0,0) becomes gray 0.299 at 80% of its
                    // opacity.
                    var matrix = new ColorMatrix(
                        new[]
                        {
                            new[] { 0.299f, 0.299f, 0.299f, 0.0f, 0.0f },
                            new[] { 0.587f, 0.587f, 0.587f, 0.0f, 0.0f },
                            new[] { 0.114f, 0.114f, 0.114f, 0.0f, 0.0f },
                            new[] { 0.0f,   0.0f,   0.0f,   0.8f, 0.0f },
                            new[] { 0.0f,   0.0f,   0.0f,   0.0f, 1.0f }, 
                        });

                    attributes.SetColorMatrix(matrix);

                    var unit = GraphicsUnit.Pixel;
                    // The image's full pixel bounds are stretched onto the viewport rectangle, so
                    // the image fills the view whatever its own size.
                    var bounds = img.GetBounds(ref unit);
                    e.Graphics.DrawImage(img, (System.Drawing.Rectangle)((IViewport)this).Bounds, bounds.X, bounds.Y, bounds.Width, bounds.Height, unit, attributes);
                }
            }
            finally
            {
                // The image is disposed after each paint, so every repaint gets a fresh one from
                // GetReferenceImage.
                img.Dispose();
            }
        }

        #endregion

        #region OnMouseDoubleClick

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            //making empty so that you cant select edit
        }

        #endregion

        #endregion
    }
}
