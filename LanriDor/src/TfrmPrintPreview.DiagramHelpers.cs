using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using ValnoVo;

namespace LanriDor
{
    public partial class TfrmPrintPreview : Form
    {
        /// <summary>
        /// Draws a dashed line from (x1, y1) to (x2, y2) as short strokes through DrawLine. (pX, pY)
        /// is how far into the dash pattern the line starts; zero starts with a whole dash. Fine
        /// lines use a pattern half as long, so short leads still show their dashes.
        /// </summary>
        public void printDottedLine(float pX, float pY, float x1, float y1, float x2, float y2, CreateAreaEventArgs e, float width, Color colour, bool fine)
        {
            float dash = fine ? 1.5f : 3f;
            float gap = fine ? 1f : 2f;
            float length = (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            if (length <= 0)
            {
                return;
            }
            float dx = (x2 - x1) / length;
            float dy = (y2 - y1) / length;
            float pos = -((float)Math.Sqrt(pX * pX + pY * pY) % (dash + gap));
            while (pos < length)
            {
                float start = Math.Max(pos, 0f);
                float end = Math.Min(pos + dash, length);
                if (end > start)
                {
                    DrawLine(e, new PointF(x1 + dx * start, y1 + dy * start), new PointF(x1 + dx * end, y1 + dy * end), colour, width);
                }
                pos += dash + gap;
            }
        }

        /// <summary>
        /// The controllers of the given type at the root of the central control tree, each in its
        /// own container; for links the root cool/heat selectors and controller groups come too,
        /// and a container is an FSM link when its node is FSM. Nodes of that type further down the
        /// tree are not start controllers and are added to notStartControllerNodes.
        /// </summary>
        public static List<TPrintControlContainer> getStartControllers(TreeView tvControls, TCCData.eCCType type, List<TCCNode> notStartControllerNodes)
        {
            var result = new List<TPrintControlContainer>();
            foreach (TCCNode node in tvControls.Nodes.OfType<TCCNode>())
            {
                if (node.ccData.CCType == type || (type == TCCData.eCCType.LINK && (node.ccData.CCType == TCCData.eCCType.COOL_HEAT_SELECTOR
                    || node.ccData.CCType == TCCData.eCCType.FSM_GROUP || node.ccData.CCType == TCCData.eCCType.SC_GROUP)))
                {
                    result.Add(new TPrintControlContainer { mainController = node, isFSMLink = TCCData.CheckDragItemForFSM(node.ccData) });
                }
                addNotStartControllers(node, type, notStartControllerNodes);
            }
            return result;
        }

        private static void addNotStartControllers(TCCNode parent, TCCData.eCCType type, List<TCCNode> notStartControllerNodes)
        {
            foreach (TCCNode node in parent.Nodes.OfType<TCCNode>())
            {
                if (node.ccData.CCType == type)
                {
                    notStartControllerNodes.Add(node);
                }
                addNotStartControllers(node, type, notStartControllerNodes);
            }
        }

        /// <summary>
        /// True when the node was recorded as a page breaker or, with firstDescendants, when the
        /// first row measured for its block was: its first child, that child's first child, and so
        /// on. The page is then broken once, before the whole block.
        /// </summary>
        private bool isFirstSystemPageBreaker(List<TCCNode> systemPageBreakers, TCCNode node, bool firstDescendants)
        {
            while (node != null)
            {
                if (systemPageBreakers.Contains(node))
                {
                    return true;
                }
                node = firstDescendants ? node.Nodes.OfType<TCCNode>().FirstOrDefault() : null;
            }
            return false;
        }

        /// <summary>
        /// Draws the system's indoor and outdoor units at their grid cells less (removeX, removeY).
        /// Printing from a branch draws only the indoors downstream of it. With clipToExtents a unit
        /// whose cell lies outside the printed extents is left out.
        /// </summary>
        private void PrintSystemUnits(CreateAreaEventArgs e, float zoomx, float zoomy, bool wiring, bool power, float xMargin, float yMargin, float removeX, float removeY,
            ArrayList downstreamNodeList, float minX, float maxX, float minY, float maxY, TSystem system, bool clipToExtents = true)
        {
            Func<TImageObject, bool> inExtents = unit => !clipToExtents ||
                (Math.Truncate(unit.XPos) >= minX && Math.Truncate(unit.XPos) <= maxX && Math.Truncate(unit.YPos) >= minY && Math.Truncate(unit.YPos) <= maxY);

            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                TIndoor indoor = system.DrawingObjects[i] as TIndoor;
                if (indoor != null && (printFromBranch == null || downstreamNodeList.Contains(indoor)) && inExtents(indoor))
                {
                    printIndoorUnit(indoor.XPos - removeX, indoor.YPos - removeY, e, 1f, zoomx, zoomy, indoor, wiring, power, xMargin, yMargin, system);
                }
            }

            if (printFromBranch != null)
            {
                return;
            }
            for (int i = 0; i < system.OutdoorUnits.Count; i++)
            {
                TOutdoor outdoor = system.OutdoorUnits[i] as TOutdoor;
                if (outdoor != null && inExtents(outdoor))
                {
                    printOutdoorUnit(outdoor.XPos - removeX, outdoor.YPos - removeY, e, 1f, zoomx, zoomy, outdoor, wiring, power, xMargin, yMargin, system);
                }
            }
        }

        /// <summary>
        /// Marks each wiring branch of the control diagram, where control wires split, with a dot
        /// at its grid position on the same scale as the wires.
        /// </summary>
        private void printWiringBranches(CreateAreaEventArgs e, float diagramXSpacing, float diagramYSpacing, float CCnodeMarginX, float CCnodeMarginY,
            float shiftX, float shiftY, float infoPanelWidth, float pageHeight, TSystem system)
        {
            BrickGraphics g = GetGraphics(e);
            float dotSize = 0.04f * diagramXSpacing;
            foreach (TWiringBranch branch in system.WiringBranches)
            {
                float x = (branch.XPos - shiftX) * diagramXSpacing + CCnodeMarginX;
                float y = (branch.YPos - shiftY) * diagramYSpacing + CCnodeMarginY;
                // Only branches inside the diagram area are drawn; the info panel keeps its space.
                if (x < 0 || y < 0 || x > infoPanelWidth || y > pageHeight)
                {
                    continue;
                }
                g.DrawRect(new RectangleF(x - dotSize / 2, y - dotSize / 2, dotSize, dotSize), BorderSide.None, Color.Black, Color.Black);
                g.BackColor = Color.Transparent;
            }
        }

    }
}
