/*
 * Walks the user through communications of zero length in the active schema (pipes or control
 * wires), one at a time. A working queue is built from a cached snapshot of the schema's
 * communications. Each step dequeues one into CurrentCommunicationModel and raises
 * NeedEnterLength. The answer comes back through EnterLengthControlOnLengthEntered, which records
 * the new length in a committed transaction and moves on. While a popup location is set, an arrow
 * is drawn from the pending communication's longest segment to that location. When nothing is
 * left, the selection is cleared and the drawing's tool is reset, and Deactivate raises
 * EndEntering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Tools;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Principle;
using LanguageSelector;

namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// Carries the communication whose length a NeedEnterLength handler should ask for.
    /// </summary>
    internal sealed class NeedEnterLengthEventArgs : EventArgs
    {
        public NeedEnterLengthEventArgs(CommunicationViewModel communicationModel)
        {
            CommunicationModel = communicationModel;
        }

        public CommunicationViewModel CommunicationModel { get; private set; }
    }

    internal abstract class FindZeroLengthTool : VrfTool<Visual>
    {
        #region Поля

        /// <summary>
        /// Working queue consumed by ShowNextPipeWithZeroLength. Null means it must be rebuilt from
        /// CommunicationsQueue, which FindNextCommunication does lazily.
        /// </summary>
        private Queue<CommunicationViewModel> _zeroCommunications;

        /// <summary>
        /// Очередь из связей нулевой длины, отсортированных по геометрии схемы.
        /// </summary>
        protected Queue<CommunicationViewModel> CommunicationsQueue;

        /// <summary>
        /// Связь, запрашивающая ввод длины.
        /// </summary>
        public CommunicationViewModel CurrentCommunicationModel;
        #endregion

        /// <summary>
        /// Raised for each communication dequeued by ShowNextPipeWithZeroLength. With no handler
        /// attached, the communication is still dequeued and stays in CurrentCommunicationModel.
        /// </summary>
        public event EventHandler<NeedEnterLengthEventArgs> NeedEnterLength;
        public event EventHandler<EventArgs> EndEntering;

        protected FindZeroLengthTool(PrincipleDrawing drawing)
            : base(drawing, null)
        {
            IsExclusive = true;
            _zeroCommunications = _zeroCommunications ?? GetCommunicationsQueue();
        }

        /// <summary>
        /// Starts the queue at startupCommunication rather than at the head of the cached order;
        /// GetCommunicationsQueue decides which communications this drops.
        /// </summary>
        protected FindZeroLengthTool(PrincipleDrawing drawing, CommunicationViewModel startupCommunication)
            : base(drawing, null)
        {
            IsExclusive = true;
            _zeroCommunications = GetCommunicationsQueue(startupCommunication);
        }

        public PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing)base.Drawing; }
        }

        /// <summary>
        /// EndEntering is raised before the queue and highlight are cleared, so handlers still see
        /// the tool's state. The cached CommunicationsQueue is left in place.
        /// </summary>
        public override void Deactivate()
        {
            if (EndEntering != null)
            {
                EndEntering(this, EventArgs.Empty);
            }
            _zeroCommunications = null;
            Drawing.HighlightVisual = null;
            base.Deactivate();
        }

        /// <summary>
        /// A press handled by the base keeps the tool. An unhandled press with nothing selected
        /// ends the zero-length walk.
        /// </summary>
        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var isProcessed = base.MouseDown(mouseEventArgs, viewport);

            // Сбросить состояние инструмента в общий инструмент, если не было нажатия на вспомогательную геометрию.
            if (!isProcessed && Drawing.ViewModelContainer.SelectedItems.Count == 0)
            {
                Drawing.SetTool(null);
            }

            return isProcessed;
        }

        internal void EnterLengthControlOnLengthEntered(object sender, LanriDor.Components.EnterLengthEventArgs e)
        {
            // A missing length or no pending communication cancels the walk: the selection is
            // cleared and the tool reset. FindNextCommunication at the end of the method still
            // runs afterwards.
            if (CurrentCommunicationModel != null && e.Length.HasValue)
            {
                var length = e.Length.Value;
                // An unchanged length records no action and goes straight to the next
                // communication.
                if (MathUtils.Equals(CurrentCommunicationModel.Length, length))
                {
                    FindNextCommunication();
                    return;
                }

                // Suspending calculations, setting Length, resuming and saving the active system
                // are recorded in this order and committed together as one transaction.
                using (var transaction = Drawing.System.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    Drawing.System.RecordSetPropertyAction(CurrentCommunicationModel, "Length", length);
                    Drawing.System.RecordResumeCalculationsAction();
                    Drawing.System.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }

                CurrentCommunicationModel = null;
            }
            else
            {
                Drawing.ViewModelContainer.ClearSelectedItems();
                Drawing.SetTool(null);
            }

            FindNextCommunication();
        }

        /// <summary>
        /// Highlights the next zero-length communication; an exhausted queue is rebuilt from a fresh
        /// CommunicationsQueue and the call repeats while that queue still holds a zero-length
        /// communication of the active schema.
        /// </summary>
        internal void FindNextCommunication()
        {
            // The previous highlight is dropped before the next communication is shown or the walk
            // ends.
            Drawing.HighlightVisual = null;
            _zeroCommunications = _zeroCommunications ?? GetCommunicationsQueue();
            if (_zeroCommunications.Count > 0)
            {
                ShowNextPipeWithZeroLength();
                return;
            }

            // The exhausted queue is discarded; the condition below either replaces it with a
            // rebuilt queue or leaves it null for the next call.
            _zeroCommunications = null;
            // This checks the whole system; the cached set is then rebuilt, and the call repeats
            // only when the rebuilt queue is not empty.
            if ((Drawing.System.ActiveSchema == ActiveSchema.Pipes
                     ? Drawing.System.ViewModels.OfType<PipeViewModel>().Cast
                           <CommunicationViewModel>()
                     : Drawing.System.ViewModels.OfType<ControlWireViewModel>()
                           .Cast<CommunicationViewModel>())
                    .Any(communication => MathUtils.Equals(communication.Length, 0d))
                && (_zeroCommunications = RebuildCommunicationsQueue()).Count > 0)
            {
                //Если есть подключения нулевой длины, то заново создаем очередь.
                FindNextCommunication();
            }
            else
            {
                // В конце сбросить состояние инструмента.
                Drawing.HighlightVisual = null;
                Drawing.ViewModelContainer.ClearSelectedItems();
                Drawing.SetTool(null);
            }
        }

        /// <summary>
        /// Dequeuing sets CurrentCommunicationModel, which EnterLengthControlOnLengthEntered later
        /// updates and RenderArrowForHighlightedPipes points at. An empty queue is discarded
        /// instead.
        /// </summary>
        private void ShowNextPipeWithZeroLength()
        {
            if (_zeroCommunications != null)
            {
                if (_zeroCommunications.Count > 0)
                {
                    CurrentCommunicationModel = _zeroCommunications.Dequeue();
                    //Вызывается окно ввода длины.
                    if (NeedEnterLength != null)
                    {
                        NeedEnterLength(this, new NeedEnterLengthEventArgs(CurrentCommunicationModel));
                    }
                }
                else
                {
                    _zeroCommunications = null;
                }
            }
        }

        #region Visualisation

        #region Renderring

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            // The arrow needs a target, so nothing extra is drawn until PopUpLocation has a value.
            if (Drawing.PopUpLocation.HasValue)
            {
                RenderArrowForHighlightedPipes(g, viewport);
            }
        }

        /// <summary>
        /// Finds the segment of CurrentCommunicationModel with the largest Manhattan length and
        /// draws a line from its midpoint to the popup, with the arrowhead at the midpoint. For
        /// points (0,0), (0,10), (4,10) the lengths are 10 and 4, so the first segment wins and the
        /// line starts at (0,5). The communication needs at least two points, because the second
        /// one is read before the loop.
        /// </summary>
        private void RenderArrowForHighlightedPipes(Graphics g, IViewport viewport)
        {
            var iPoint = 0;
            var i = 1;
            double maxLength = 0;

            Point2D point1;
            Point2D point2;

            point1 = CurrentCommunicationModel.Points[iPoint].Location;
            point2 = CurrentCommunicationModel.Points[i].Location;

            while (i < CurrentCommunicationModel.Points.Count)
            {
                var p1 = CurrentCommunicationModel.Points[iPoint].Location;
                var p2 = CurrentCommunicationModel.Points[i].Location;
                // The sum of axis differences ranks the segments. A strict greater-than keeps the
                // earliest of equally long segments.
                var length = Math.Abs(p2.X - p1.X) + Math.Abs(p2.Y - p1.Y);

                if (length > maxLength)
                {
                    maxLength = length;
                    point1 = p1;
                    point2 = p2;
                }
                iPoint++;
                i++;
            }

            var middlePoint = new Point2D((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
            var arrow = new AdjustableArrowCap(3, 3);
            // CustomStartCap places the arrowhead at the line's first point, the segment midpoint.
            var pen = new Pen(Brushes.Black, 1) { CustomStartCap = arrow };
            viewport.DrawLine(g, pen, new Pair<Point2D>(middlePoint, Drawing.PopUpLocation.Value));
        }

        #endregion

        #endregion

        /// <summary>
        /// Получает очередь из связей нулевой длины.
        /// </summary>
        /// <param name="startupCommunication">Подключение, с данными которого происходит вход в инструмент нулевой длины, если как такового входа не было, например в случае запуска функционала расчета.</param>
        private Queue<CommunicationViewModel> GetCommunicationsQueue(CommunicationViewModel startupCommunication = null)
        {

            // After the first call the cached set is reused and only filtered again for zero
            // length, so communications added later are not picked up until the cache is reset.
            if (CommunicationsQueue != null)
            {
                return new Queue<CommunicationViewModel>(CommunicationsQueue.Where(communication => MathUtils.Equals(communication.Length, 0d)));
            }

            // The first call stores every communication returned by GetZeroLengthCommunications
            // into CommunicationsQueue, in that order. Length filtering happens only when each
            // working queue is built from it.
            IEnumerable<CommunicationViewModel> communications = GetZeroLengthCommunications();

            CommunicationsQueue = new Queue<CommunicationViewModel>(communications);
            if (startupCommunication == null)
            {
                return
                    new Queue<CommunicationViewModel>(
                        CommunicationsQueue.Where(communication => MathUtils.Equals(communication.Length, 0d)));
            }
            // SkipWhile drops everything before startupCommunication, and the startup
            // communication is kept even when its length is not zero. With cached order A, B, C,
            // where A and C have zero length and B is the startup with length 5, the queue is B, C
            // and A is not offered. A startup communication absent from the cache yields an empty
            // queue.
            return new Queue<CommunicationViewModel>(CommunicationsQueue.SkipWhile(communication => communication != startupCommunication).Where(communication => MathUtils.Equals(communication.Length, 0d) || communication == startupCommunication));
        }

        /// <summary>
        /// Clears the snapshot so that GetCommunicationsQueue enumerates the system again,
        /// including communications added since.
        /// </summary>
        private Queue<CommunicationViewModel> RebuildCommunicationsQueue()
        {
            CommunicationsQueue = null;
            return GetCommunicationsQueue();
        }

        /// <summary>
        /// Получение коллекции коммуникаций нулевой длины.
        /// </summary>
        /// <returns></returns>
        protected virtual IEnumerable<CommunicationViewModel> GetZeroLengthCommunications()
        {
            // The base version returns every pipe, or every control wire when the active schema is
            // not Pipes, with no length check; GetCommunicationsQueue does the zero-length
            // filtering.
            SystemViewModel system = Drawing.System;
            return system.ActiveSchema == ActiveSchema.Pipes
                       ? system.ViewModels.OfType<PipeViewModel>().Cast<CommunicationViewModel>()
                       : system.ViewModels.OfType<ControlWireViewModel>().Cast<CommunicationViewModel>();
        }
    }
}
