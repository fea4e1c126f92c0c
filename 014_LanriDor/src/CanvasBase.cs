using System;
using System.Collections;
using System.Windows.Forms;
using LanriDor.Classes.enums;
using Vrf.Core;

namespace LanriDor.Components
{
    /// <summary>
    /// Base of the legacy drawing canvas (TCanvas): the system it draws, the zoom levels, the input
    /// mode and the operations each canvas implements for the main window and its tools.
    /// </summary>
    public abstract class CanvasBase : Panel
    {
        public TSApplication sa = TSApplication.Instance;

        /// <summary>
        /// The current zoom; the canvas swaps it for one of ZoomLevels (TZoom items).
        /// </summary>
        public TZoom Zoom = new TZoom();
        public ArrayList ZoomLevels = new ArrayList();
        public int ZoomIndex;

        public InputMode currInputMode;
        public TLoopDetector loopDetector;

        public SystemModel SystemModel { get; set; }

        public TSystem System
        {
            get { return SystemModel != null ? SystemModel.LegacyModel : null; }
        }

        public abstract void ClearCanvas();
        public abstract void setText();
        public abstract void PreDraw();
        public abstract void refreshBranches();
        public abstract void refreshControWires();
        public abstract void EditLengthForSelectedPipe(TPipe selPipe);
        public abstract void UpdateSystemBoundry();
        public abstract void HideAllPipeInputs();
        public abstract void SelectNextZeroLengthPipe();
        public abstract void DoAutomaticWiring();
        public abstract void DoAutomaticPiping(bool threePipeSystem);
        public abstract void DoAutomaticPiping(bool threePipeSystem, bool takeSnapshot);
        public abstract string probableAutorouteProblems();
        public abstract string probableAutowiringProblems();
        public abstract void CreateSnapshot(string Action);
        public abstract bool Undo();
        public abstract bool Redo();
        public abstract void ZoomIn();
        public abstract void ZoomOut();
        public abstract void ZoomTo100();
        public abstract void UpdateZoom(int tmpZoomIndex);

        /// <summary>
        /// The system window that holds this canvas, or null when it is not inside one.
        /// </summary>
        public TfrmSystem GetSystemForm()
        {
            Control c = Parent;
            while (c != null)
            {
                if (c is TfrmSystem)
                    break;
                c = c.Parent;
            }
            return (TfrmSystem)c;
        }

        /// <summary>
        /// Shows the pipe type (2 or 3 pipe) and the kind of system on the system window.
        /// </summary>
        public void UpdateSytemTypeLogo()
        {
            try
            {
                TfrmSystem frmSys = GetSystemForm();

                if (frmSys == null)
                    return;

                string tpString = string.Empty;

                if (!this.System.splitSystem)
                {
                    tpString = sa.translateString(this.System.threePipe ? 176 : 72);
                }

                if (frmSys.lb2pipe3pipe.Text != tpString)
                {
                    frmSys.lb2pipe3pipe.Text = frmSys.lb2pipe3pipe.ToolTip = tpString;
                }

                if (this.System.isElectricVRF(sa.TALVATOData))
                {
                    frmSys.pbSystemType.Image = TImages.electricSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(759);
                }
                else if (this.System.isGasVRF(sa.TALVATOData))
                {
                    frmSys.pbSystemType.Image = TImages.gasSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(760);
                }
                else if (this.System.splitSystem)
                {
                    frmSys.pbSystemType.Image = TImages.splitSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(761);
                }
                else
                {
                    frmSys.pbSystemType.Image = TImages.vrfSystem;
                    frmSys.lblSystemType.Text = sa.translator.getString(762);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
            }
        }
    }
}
