/*
 * Provides a fixed set of editing commands for communications in a drawing. Each is a
 * DelegateCommand built once in the static constructor and handed out through static ICommand
 * properties. Every command pairs an enabling predicate with an action. The predicate inspects the
 * command parameter, which is a CommunicationPointParam, a LineSegmentParam or a
 * MountingCommunication, and the action then casts that parameter directly in most cases. Actions
 * that change data record their steps inside an action-manager transaction: calculations are
 * suspended, the change is recorded, calculations resume, the active system is saved and the
 * transaction commits.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LanguageSelector;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design;
using LanriDor.Design.Tools.Mounting;
using LanriDor.Design.Visuals.Mounting;
using Core = Vrf.Core;
using Presentation = Vrf.Presentation;
using BallValveViewModel = Vrf.Presentation.ViewModels.Mounting.BallValveViewModel;
using BreakPointViewModel = Vrf.Presentation.ViewModels.Mounting.BreakPointViewModel;
using CommunicationPointViewModel = Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel;

namespace LanriDor.Commands
{
    public abstract class CommunicationCommand
    {
        /// <summary>
        /// Filled once by the static constructor and only read afterwards, so each property returns
        /// the same command instance on every call. Get would throw KeyNotFoundException for a key
        /// that was never registered.
        /// </summary>
        private static readonly IDictionary<CommunicationCommands, DelegateCommand> _commands =
            new Dictionary<CommunicationCommands, DelegateCommand>();

        /// <summary>
        /// Each of the ten enum members is registered exactly once, and a duplicate key would make
        /// Dictionary.Add throw during type initialization. Several keys share an action and differ
        /// only in their predicate. EditVertivalSegment reuses the add action, RemoveBallValve and
        /// RemovePoint share point removal, and ConvertToBreakSegment reuses point insertion, whose
        /// break path is chosen by the parameter's PointType.
        /// </summary>
        static CommunicationCommand()
        {
            RegisterCommand(CommunicationCommands.AddVertivalSegment, new DelegateCommand(ExecuteAddVerticalSegment,
                CanAddVerticalSegment));
            RegisterCommand(CommunicationCommands.ConvertToBreakSegment, new DelegateCommand(ExecuteInsertPoint,
                CanConvertToBreakSegment));
            RegisterCommand(CommunicationCommands.ConvertToRegularSegment, new DelegateCommand(ExecuteConvertToRegularSegment,
                CanConvertToRegularSegment));
            RegisterCommand(CommunicationCommands.EditVertivalSegment, new DelegateCommand(ExecuteAddVerticalSegment,
                CanEditAddVerticalSegment));
            RegisterCommand(CommunicationCommands.RemoveVertivalSegment, new DelegateCommand(ExecuteRemoveVerticalSegment,
                CanEditAddVerticalSegment));
            RegisterCommand(CommunicationCommands.RemoveBallValve, new DelegateCommand(ExecuteRemovePoint,
                CanRemoveBallValve));
            RegisterCommand(CommunicationCommands.RemovePoint, new DelegateCommand(ExecuteRemovePoint,
                CanRemovePoint));
            RegisterCommand(CommunicationCommands.InsertPoint, new DelegateCommand(ExecuteInsertPoint,
                CanInsertPoint));
            RegisterCommand(CommunicationCommands.SetBreakLength, new DelegateCommand(ExecuteSetBreakLength,
                CanSetBreakLength));
            RegisterCommand(CommunicationCommands.ReRoute, new DelegateCommand(ExecuteReRoute,
                CanReRoute));
        }

        public static ICommand AddVertivalSegment
        {
            get
            {
                return Get(CommunicationCommands.AddVertivalSegment);
            }
        }
        public static ICommand ConvertToBreakSegment
        {
            get
            {
                return Get(CommunicationCommands.ConvertToBreakSegment);
            }
        }

        public static ICommand ConvertToRegularSegment
        {
            get
            {
                return Get(CommunicationCommands.ConvertToRegularSegment);
            }
        }

        public static ICommand InsertPoint
        {
            get
            {
                return Get(CommunicationCommands.InsertPoint);
            }
        }

        public static ICommand EditVertivalSegment
        {
            get
            {
                return Get(CommunicationCommands.EditVertivalSegment);
            }
        }

        public static ICommand RemoveVertivalSegment
        {
            get
            {
                return Get(CommunicationCommands.RemoveVertivalSegment);
            }
        }

        public static ICommand RemoveBallValve
        {
            get
            {
                return Get(CommunicationCommands.RemoveBallValve);
            }
        }

        public static ICommand RemovePoint
        {
            get
            {
                return Get(CommunicationCommands.RemovePoint);
            }
        }

        public static ICommand SetBreakLength
        {
            get
            {
                return Get(CommunicationCommands.SetBreakLength);
            }
        }

        public static ICommand ReRoute
        {
            get
            {
                return Get(CommunicationCommands.ReRoute);
            }
        }

        private static ICommand Get(CommunicationCommands key)
        {
            return _commands[key];
        }

        private static void RegisterCommand(CommunicationCommands key, DelegateCommand command)
        {
            _commands.Add(key, command);
        }

        /// <summary>
        /// Enabled only for points whose Type is BallValve. Any parameter that is not a
        /// CommunicationPointParam gives false.
        /// </summary>
        private static bool CanRemoveBallValve(object param)
        {
            var pointParam = param as CommunicationPointParam;

            return pointParam != null && pointParam.CommunicationPoint.Type == Core.PointType.BallValve;
        }

        /// <summary>
        /// Only Simple points can be removed. In a Mounting system the point must lie on a segment
        /// or be unconnected; in any other system type only an end point qualifies.
        /// </summary>
        private static bool CanRemovePoint(object param)
        {
            var pointParam = param as CommunicationPointParam;
            if (pointParam != null && pointParam.CommunicationPoint.Type == Core.PointType.Simple)
            {
                if (pointParam.SystemViewModel.SystemType == SystemType.Mounting)
                    return pointParam.CommunicationPoint.IsOnSegmentOrUnconnected;
                return pointParam.CommunicationPoint.IsEndPoint;
            }
            return false;
        }

        /// <summary>
        /// Writes 0 to the point's Elevation and saves the active system in the same transaction.
        /// Its predicate is the one used for editing, so it applies to Elevation points and to
        /// Break points with a non-zero elevation.
        /// </summary>
        private static void ExecuteRemoveVerticalSegment(object param)
        {
            var commParam = (CommunicationPointParam) param;
            using (var tran = commParam.SystemViewModel.ActionManager.CreateTransaction())
            {
                commParam.SystemViewModel.RecordSuspendCalculationsAction();
                commParam.SystemViewModel.ActionManager.RecordSetPropertyAction(commParam.CommunicationPoint, "Elevation", 0d);
                commParam.SystemViewModel.RecordResumeCalculationsAction();
                commParam.SystemViewModel.RecordSaveCurrentActiveSystemAction();
                tran.Commit();
            }
        }

        private static void ExecuteRemovePoint(object param)
        {
            // Unlike most actions here, a parameter of the wrong type is ignored rather than cast.
            // The deletion is delegated to the communication, with no transaction opened in this
            // method.
            var commParam = param as CommunicationPointParam;
            if (commParam != null)
            {
                commParam.Communication.DeleteCommmunicationPoint(commParam.CommunicationPoint);
            }
        }

        /// <summary>
        /// Decides whether the segment under the clicked world point may become a break. It returns
        /// false for a two-point communication, for an index outside the point list, for a segment
        /// touching a connected start or end, and for a segment whose ends are not both Simple or
        /// Elevation.
        /// </summary>
        private static bool CanConvertToBreakSegment(object param)
        {
            var commParam = param as LineSegmentParam;
            if (commParam == null)
                return false;

            var comm = commParam.Communication;
            if (comm.Points.Count == 2)
                return false; // no nеw Break allowed on segment between Start and End
            // The returned index is used as the segment's end point and index - 1 as its start.
            // For index 0 there is no start, so beforeType becomes None and the result is false.
            var index = comm.IndexOfCommunicationPointBeforePoint(commParam.WorldPoint);
            if (index >= 0 && index < comm.Points.Count)
            {
                var beforeType = index - 1 >= 0 ? comm.Points[index - 1].Type : Core.PointType.None;
                var afterType = comm.Points[index].Type;
                // && binds tighter than ||, so this refuses in two cases: the segment starts at
                // the first point while the start is connected, or it ends at the last point while
                // the end is connected. Example: with points [S, A, B, E], index 1 is the segment
                // S–A, which is blocked if the start is connected.
                if (index - 1 >= 0 && ReferenceEquals(comm.Points[index - 1], comm.Points[0]) && comm.IsStartPointConnected || ReferenceEquals(comm.Points[index], comm.Points.Last()) && comm.IsEndPointConnected)
                {
                    return false;
                }
                // Example: index 2 in [S, A, B, E] checks A and B. The segment qualifies only if
                // both are Simple or Elevation, so one touching a Break or BallValve point is
                // refused.
                if (afterType == Core.PointType.Simple || afterType == Core.PointType.Elevation)
                {
                    if (beforeType == Core.PointType.Simple || beforeType == Core.PointType.Elevation)
                        return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Enabled only for mounting-model points whose Type is Break.
        /// </summary>
        private static bool CanConvertToRegularSegment(object param)
        {
            var pointParam = param as CommunicationPointParam;
            if (pointParam != null)
            {
                var point = pointParam.CommunicationPoint as CommunicationPointViewModel;
                if (point != null && point.Type == Core.PointType.Break)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the break point view model in the owning communication that names the clicked
        /// point as its FirstPoint or SecondPoint. That break object is deleted, not the clicked
        /// point itself.
        /// </summary>
        private static void ExecuteConvertToRegularSegment(object param)
        {
            var lineSegmentParam = (CommunicationPointParam)param;
            var mountingPoint = (CommunicationPointViewModel)lineSegmentParam.CommunicationPoint;
            var breakPointViewModel = mountingPoint.Owner.Points.OfType<BreakPointViewModel>().FirstOrDefault(point => point.FirstPoint == mountingPoint || point.SecondPoint == mountingPoint);
            lineSegmentParam.Communication.DeleteCommmunicationPoint(breakPointViewModel);
        }

        /// <summary>
        /// Offered for points that lie on a segment or are unconnected, when they are Simple or are
        /// Break points with Elevation within epsilon of zero. For Break points this is the
        /// complement of CanEditAddVerticalSegment: elevation 0 enables Add, while elevation 2.5
        /// enables Edit and Remove.
        /// </summary>
        private static bool CanAddVerticalSegment(object param)
        {
            var commParam = param as CommunicationPointParam;
            if (commParam != null)
            {
                var point = commParam.CommunicationPoint as CommunicationPointViewModel;
                if (point != null && point.IsOnSegmentOrUnconnected)
                    return point.Type == Core.PointType.Simple || point.Type == Core.PointType.Break && MathUtils.IsWithinEpsilon(point.Elevation);
            }
            return false;
        }

        /// <summary>
        /// Enabled for Elevation points and for Break points with a non-zero elevation. It gates
        /// both EditVertivalSegment and RemoveVertivalSegment.
        /// </summary>
        private static bool CanEditAddVerticalSegment(object param)
        {
            var commParam = param as CommunicationPointParam;
            if (commParam != null)
            {
                var point = commParam.CommunicationPoint as CommunicationPointViewModel;
                if (point != null)
                    return point.Type == Core.PointType.Break && !MathUtils.IsWithinEpsilon(point.Elevation) || point.Type == Core.PointType.Elevation;
            }
            return false;
        }

        /// <summary>
        /// Serves both adding and editing. The dialog opens with the point's current elevation and
        /// accepts negative values, and the entered value is recorded as an Elevation property
        /// change inside the transaction.
        /// </summary>
        private static void ExecuteAddVerticalSegment(object param)
        {
            var commParam = (CommunicationPointParam)param;
            var elevation = GetElevation(((CommunicationPointViewModel)commParam.CommunicationPoint).Elevation, true);
            using (var tran = commParam.SystemViewModel.ActionManager.CreateTransaction())
            {
                commParam.SystemViewModel.RecordSuspendCalculationsAction();
                commParam.SystemViewModel.ActionManager.RecordSetPropertyAction(commParam.CommunicationPoint, "Elevation", elevation);
                commParam.SystemViewModel.RecordResumeCalculationsAction();
                commParam.SystemViewModel.RecordSaveCurrentActiveSystemAction();
                tran.Commit();
            }
        }

        /// <summary>
        /// Accepts any LineSegmentParam; index and type handling happen later, in CreateNewPoint.
        /// </summary>
        private static bool CanInsertPoint(object param)
        {
            var lineSegmentParam = param as LineSegmentParam;
            if (lineSegmentParam == null)
            {
                return false;
            }

            return true;
        }

        private static void ExecuteInsertPoint(object param)
        {
            var linePointParam = (LineSegmentParam)param;
            InsertCommunicationPoint(linePointParam);
        }

        /// <summary>
        /// Enabled when some BreakPointViewModel in the owning communication uses this point as its
        /// FirstPoint or SecondPoint.
        /// </summary>
        private static bool CanSetBreakLength(object param)
        {
            var pointParam = param as CommunicationPointParam;
            if (pointParam == null)
                return false;
            var mountingPoint = pointParam.CommunicationPoint as CommunicationPointViewModel;
            if (mountingPoint == null)
                return false;
            var breakPointViewModel = mountingPoint.Owner.Points.OfType<BreakPointViewModel>().FirstOrDefault(point => point.FirstPoint == mountingPoint || point.SecondPoint == mountingPoint);
            return breakPointViewModel != null;
        }

        /// <summary>
        /// Looks up the same break point as the predicate and prompts for a length, starting from
        /// its current Length with a lower bound of 0. The new Length is recorded in a transaction
        /// on the owner's system.
        /// </summary>
        private static void ExecuteSetBreakLength(object param)
        {
            var pointParam = (CommunicationPointParam)param;
            var mountingPoint = (CommunicationPointViewModel)pointParam.CommunicationPoint;
            var breakPointViewModel = mountingPoint.Owner.Points.OfType<BreakPointViewModel>().FirstOrDefault(point => point.FirstPoint == mountingPoint || point.SecondPoint == mountingPoint);
            var len = GetElevation(breakPointViewModel.Length, false);
            using (var tran = mountingPoint.Owner.System.ActionManager.CreateTransaction())
            {
                mountingPoint.Owner.System.RecordSuspendCalculationsAction();
                mountingPoint.Owner.System.ActionManager.RecordSetPropertyAction(breakPointViewModel, "Length", len);
                mountingPoint.Owner.System.RecordResumeCalculationsAction();
                mountingPoint.Owner.System.RecordSaveCurrentActiveSystemAction();
                tran.Commit();
            }
        }

        /// <summary>
        /// Shows a modal numeric dialog captioned with one of two translated strings. With allRange
        /// true any value down to double.MinValue is allowed; with false the input is limited to 0
        /// or more. The method blocks until the dialog closes, returns EnteredValue, and disposes
        /// the form through the using block.
        /// </summary>
        private static double GetElevation(double currentValue, bool allRange)
        {
            using (var propertyEditor = new Forms.SetDoubleProperyForm(allRange ? TSApplication.Instance.translateString(982) : TSApplication.Instance.translateString(983), currentValue, allRange ? double.MinValue : 0d, double.MaxValue))
            {
                propertyEditor.ShowDialog();
                return propertyEditor.EnteredValue;
            }
        }

        /// <summary>
        /// Opens the outer transaction with calculations suspended, so whatever CreateNewPoint
        /// records, including the nested transaction in the break case, falls between suspend and
        /// resume. The insertion index comes from the clicked world point.
        /// </summary>
        private static void InsertCommunicationPoint(LineSegmentParam lineSegment)
        {
            SystemViewModel sysModel = lineSegment.Communication.System;
            using (var tran = sysModel.ActionManager.CreateTransaction())
            {
                sysModel.RecordSuspendCalculationsAction();

                CreateNewPoint(lineSegment, lineSegment.Communication.IndexOfCommunicationPointBeforePoint(lineSegment.WorldPoint));
                
                sysModel.RecordResumeCalculationsAction();
                sysModel.RecordSaveCurrentActiveSystemAction();
                tran.Commit();
            }
        }

        /// <summary>
        /// Enabled only when the parameter itself is a MountingCommunication, not a point or
        /// segment wrapper.
        /// </summary>
        private static bool CanReRoute(object param)
        {
            return param is MountingCommunication;
        }

        /// <summary>
        /// Dispatches on the concrete type to the matching reroute tool. A MountingCommunication
        /// that is not a Pipe, ControlWire or GroupWire passes CanReRoute but is left unchanged
        /// here.
        /// </summary>
        private static void ExecuteReRoute(object param)
        {
            var comm = (MountingCommunication)param;
            var pipe = comm as Pipe;
            if (pipe != null)
            {
                PipeRerouteTool.StartRerouting(comm.Drawing, pipe);
                return;
            }
            var controlWire = comm as ControlWire;
            if (controlWire != null)
            {
                ControlWireRerouteTool.StartRerouting(comm.Drawing, controlWire);
                return;
            }
            var groupWire = comm as GroupWire;
            if (groupWire != null)
            {
                GroupWireRerouteTool.StartRerouting(comm.Drawing, groupWire);
            }
        }

        /// <summary>
        /// Has two paths. With PointType Break and index &gt;= 1, a BreakPointViewModel spanning
        /// Points[index - 1] and Points[index] is inserted with Points[index + 1] as its reference,
        /// or with null when index is the last slot. Both original ends are then recorded as
        /// deleted and the method returns early. Other types insert one new point with
        /// Points[index] as its reference, and only when index lies within the list. Example: for
        /// [S, A, B, E] and index 2, the break spans A and B with E as its reference.
        /// </summary>
        private static void CreateNewPoint(LineSegmentParam lineSegment, int indexForPoint)
        {
            var communication = lineSegment.Communication;
            SystemViewModel sysModel = communication.System;
            CommunicationPointViewModel newPoint = null;
            if (lineSegment.PointType == Core.PointType.Break)
            {
                if (indexForPoint - 1 >= 0)
                {
                    newPoint = new BreakPointViewModel(sysModel, communication.Points[indexForPoint - 1], communication.Points[indexForPoint]);
                    var afterPoint = indexForPoint + 1 >= communication.Points.Count ? null : communication.Points[indexForPoint + 1];
                    using (var tran = sysModel.ActionManager.CreateTransaction())
                    {
                        var beforePoint = communication.Points[indexForPoint - 1];
                        var nextPoint = communication.Points[indexForPoint];
                        tran.RecordAction(new Presentation.Actions.Mounting.InsertPointAction(communication, newPoint, afterPoint));
                        tran.RecordAction(new Presentation.Actions.Mounting.DeletePointAction(communication, beforePoint));
                        tran.RecordAction(new Presentation.Actions.Mounting.DeletePointAction(communication, nextPoint));
                        sysModel.RecordSaveCurrentActiveSystemAction();
                        tran.Commit();
                        return;
                    }
                }
            }
            else
            {
                newPoint = CreateNewPointInstance(sysModel, lineSegment.PointType, lineSegment.WorldPoint);
            }

            if (indexForPoint >= 0 && indexForPoint < communication.Points.Count)
                sysModel.ActionManager.RecordAction(new Presentation.Actions.Mounting.InsertPointAction(communication, newPoint, communication.Points[indexForPoint]));
        }

        /// <summary>
        /// Break never reaches here because CreateNewPoint handles it separately. BallValve gets
        /// its own view model. Every other type yields a plain CommunicationPointViewModel, and the
        /// Elevation type also prompts for an elevation starting from 0, with negative values
        /// allowed.
        /// </summary>
        private static CommunicationPointViewModel CreateNewPointInstance(SystemViewModel system, Core.PointType pointType, Point2D location)
        {
            if (pointType == Core.PointType.BallValve)
                return new BallValveViewModel(system, location);

            CommunicationPointViewModel newPoint = new CommunicationPointViewModel(system, location);
            if (pointType == Core.PointType.Elevation)
            {
                newPoint.Elevation = GetElevation(0d, true);
            }
            return newPoint;
        }

        /// <summary>
        /// Used only as keys of the private command registry.
        /// </summary>
        private enum CommunicationCommands
        {
            AddVertivalSegment = 0,
            ConvertToBreakSegment = 1,
            ConvertToRegularSegment = 2,
            EditVertivalSegment = 3,
            InsertPoint = 4,
            RemoveBallValve = 5,
            RemovePoint = 6,
            RemoveVertivalSegment = 7,
            SetBreakLength = 8,
            ReRoute = 9
        }
    }
}
