/*
 * Swaps the background of a mounting drawing as an undoable action. The constructor records the
 * current background path, DoCore loads the new one and UndoCore reloads the recorded one, each
 * under a progress dialog owned by the main form. Both directions clear the background before
 * loading. Any failure clears it again, logs the exception and shows a translated error dialog, so
 * a failed load leaves no background rather than a half-loaded one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using LanriDor.Classes;
using Keys = System.Windows.Forms.Keys;

using Vrf;
using Vrf.Design;
using Vrf.Design.Actions;
using Vrf.Dxf;

namespace LanriDor.Design.Actions
{
    internal abstract class VrfDrawingAction : DrawingAction
    {
        protected VrfDrawingAction(MountingDrawing drawing)
            : base(drawing)
        {
        }

        /// <summary>
        /// Hides the base property with the narrower type; the cast holds because the only
        /// constructor accepts a MountingDrawing.
        /// </summary>
        protected new MountingDrawing Drawing
        {
            get { return (MountingDrawing)(base.Drawing); }
        }
    }

    internal sealed class LoadBackgroundAction : VrfDrawingAction
    {
        private readonly TfrmMain _mainForm;
        private readonly String _newPath;
        private readonly String _oldPath;

        public LoadBackgroundAction(TfrmMain mainForm, MountingDrawing drawing, String backgroundPath)
            : base(drawing)
        {
            _mainForm = mainForm;

            // Read at construction, before DoCore runs, so undo returns to the background shown
            // when the action was created; it may be null when there was none.
            _oldPath = Drawing.BackgroundPath;
            _newPath = backgroundPath;
        }

        protected override void DoCore()
        {
            using (var progress = new ProgressDialog(_mainForm, true, false)
                                  {
                                      Title = _mainForm.Text,
                                      Line1 = TSApplication.Instance.translateString(991),
                                      Line2 = _newPath
                                  })
            {
                try
                {
                    ClearBackground();
                    Drawing.LoadBackground(_newPath, progress);
                }
                catch (InvalidDxfVersionException exception)
                {
                    // The DXF-version case must be caught ahead of the general handler; it differs
                    // only in the message id passed to the dialog.
                    ShowErrorMessage(exception, 998);
                }
                catch (Exception exception)
                {
                    ShowErrorMessage(exception, 990);
                }
            }
        }

        protected override void UndoCore()
        {
            using (var progress = new ProgressDialog(_mainForm, true, false)
                                  {
                                      Title = _mainForm.Text,
                                      Line1 = TSApplication.Instance.translateString(991),
                                      Line2 = _oldPath
                                  })
            {
                try
                {
                    ClearBackground();

                    // A null old path means the drawing had no background, so undo stops after
                    // clearing.
                    if (_oldPath != null)
                        Drawing.LoadBackground(_oldPath, progress);
                }
                catch (InvalidDxfVersionException exception)
                {
                    ShowErrorMessage(exception, 998);
                }
                catch (Exception exception)
                {
                    ShowErrorMessage(exception, 990);
                }
            }
        }

        private void ClearBackground()
        {
            // The cast picks the Stream overload of LoadBackground; passing null for every
            // argument is how this class empties the background.
            Drawing.LoadBackground((Stream)null, null, null);
        }

        private void ShowErrorMessage(Exception ex, int messageId)
        {
            ClearBackground();

            Logger.Log(ex);

            ((TTranslator)TSApplication.Instance.translator).translateDialog(messageId, 619,
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error);
        }
    }
}
