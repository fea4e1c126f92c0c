/*
 * Converts a legacy project and its systems into the newer view-model form. ToAdvanced snapshots
 * and detaches the legacy systems, then sends each one through ConvertSystem. ConvertSystem fills
 * the static fields and runs a fixed sequence of steps: rooms and wire groups, units, pipes and
 * their merging, branches and solenoids, pipe lengths, controllers and control wires, wire
 * branches, headers, group wires and texts. Every helper reads and writes those shared fields, so
 * the helpers are only meaningful while ConvertSystem runs. Legacy positions are in grid cells and
 * are mapped to points by scaling with the system's grid steps, with Y negated.
 */
namespace LanriDor.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Linq;

    using Vrf;
    using Vrf.Actions;
    using Vrf.Core;
    using Vrf.Persistence;
    using Vrf.Presentation;
    using Vrf.Presentation.Actions.Principle;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;

    /// <summary>
    /// Extension class with no instance state. All working state lives in the static fields below,
    /// which ConvertSystem sets up for each system and resets to null when that system is done.
    /// </summary>
    public static class ProjectConverter
    {
        /// <summary>
        /// System being built. Every Create step adds to it and takes its grid steps from it. It is
        /// null outside ConvertSystem.
        /// </summary>
        private static SystemViewModel _currentSystem;

        /// <summary>
        /// Legacy source system. Most Create steps copy a legacy collection to a list and then
        /// clear it, so converted items leave the legacy system.
        /// </summary>
        private static TSystem _oldSystem;

        /// <summary>
        /// Lookup from each legacy room to the room created for it, filled by CreateRooms.
        /// ConvertIndoor reads it to assign an indoor's room.
        /// </summary>
        private static IDictionary<TRoom, RoomViewModel> _rooms;

        /// <summary>
        /// Outdoors, indoors and interface adaptors, in creation order. These are the only items
        /// ConnectCommunicationsToUnits will attach loose communication ends to. Adaptors are added
        /// after pipes are connected, so only control wires can reach them.
        /// </summary>
        private static ICollection<ItemViewModel> _createdUnits;

        /// <summary>
        /// Lookup from each legacy wiring group to its WireGroup. CreateWireGroups fills it before
        /// CreateUnits, because ConvertIndoor indexes into it.
        /// </summary>
        private static Dictionary<TWiringGroup, WireGroup> _wireGroups;

        /// <summary>
        /// Builds the project from the legacy project first, then converts each legacy system into
        /// it in the original order. The return value of ConvertSystem is not needed, because the
        /// system is added to the project inside it.
        /// </summary>
        public static ProjectViewModel ToAdvanced(this TProject oldProject)
        {
            var project = new ProjectViewModel(oldProject);
            // The list copy must be taken before the clear. Otherwise the loop would enumerate an
            // emptied collection.
            var oldSystems = oldProject.systems.ToList();
            // The converted systems take the legacy ones' places in the same project.
            oldProject.ClearSystemsWithDict();
            foreach (var oldSystem in oldSystems)
            {
                ConvertSystem(oldSystem, project);
            }

            return project;
        }

        /// <summary>
        /// Runs the whole conversion for one legacy system. The order of the steps matters: pipes
        /// must be merged and attached to units before branches and solenoids split them, and the
        /// same holds for control wires before wire branches. Headers are converted only after
        /// every pipe and wire is connected.
        /// </summary>
        private static SystemViewModel ConvertSystem(TSystem oldSystem, ProjectViewModel projectViewModel)
        {
            // Capacities come from the legacy counts. The dictionaries use
            // InstanceEqualityComparer for lookups by legacy object.
            _rooms = new Dictionary<TRoom, RoomViewModel>(oldSystem.Rooms.Count, new InstanceEqualityComparer<TRoom>());
            _createdUnits = new Collection<ItemViewModel>();
            _wireGroups = new Dictionary<TWiringGroup, WireGroup>(oldSystem.WiringGroups.Count, new InstanceEqualityComparer<TWiringGroup>());
            _oldSystem = oldSystem;
            try
            {
                _currentSystem = new SystemViewModel(new SystemModel(oldSystem));
                // The system joins the project before any step runs. The steps read
                // _currentSystem.Project, for example for wire groups and group routes.
                projectViewModel.AddSystem(_currentSystem);
                // Calculations stay suspended across all the edits below. CreateHeaders briefly
                // resumes them, and the final resume comes after CreateTexts.
                _currentSystem.Model.SuspendCalculations();
                CreateRooms();
                CreateWireGroups();
                OutdoorViewModel rootOutdoor;
                // rootOutdoor is the first outdoor converted, or null if there is none.
                // SetPipeLengths starts its walk there.
                CreateUnits(out rootOutdoor);
                CreatePipes();
                // Ball valves are inserted as points into the raw two-point pipes, before merging
                // joins those pipes into longer runs.
                CreateBallValves();
                // Pipe pieces that share an end location are joined into single runs. The ends of
                // those runs are then attached to units at matching locations.
                MergeCommunications<PipeViewModel>();
                ConnectCommunicationsToUnits<PipeViewModel>();
                ICollection<PipeBranchViewModel> headers;
                // Every branch is placed now, but headers are only collected here. They are
                // converted at the end, once all wires exist.
                CreatePipeBranches(out headers);
                CreateSolenoids();
                // Lengths are assigned after solenoids have split the pipes, so every final pipe
                // piece can receive a length.
                SetPipeLengths(rootOutdoor);
                // Controllers are created before the control wires, so the adaptors are in
                // _createdUnits when wire ends are matched to units.
                CreateSystemsControllers();
                CreateControlWires();
                MergeCommunications<ControlWireViewModel>();
                ConnectCommunicationsToUnits<ControlWireViewModel>();
                CreateWireBranches();
                CreateHeaders(headers);
                CleanUpWireBranches();
                CreateGroupWire();
                CreateTexts();

                // The post-processing calls run only after calculations resume on the fully
                // connected system.
                _currentSystem.Model.ResumeCalculations();
                _currentSystem.ConvertStraghtWiresToVShaped();
                _currentSystem.Project.UpdateAllGroupRoutes();
                _currentSystem.ConvertLegacyBallValves();

                return _currentSystem;
            }
            finally
            {
                // Clearing the action manager removes the split and merge actions recorded during
                // conversion from its history. Resetting the fields drops references to the legacy
                // objects.
                _currentSystem.ActionManager.Clear();
                _oldSystem = null;
                _rooms = null;
                _currentSystem = null;
                _wireGroups = null;
                _createdUnits = null;
            }
        }

        /// <summary>
        /// Starts the length walk at the far end of the root outdoor's first pipe. With no outdoor,
        /// or an outdoor without pipes, no lengths are set. Pipes not reachable from that outdoor
        /// keep whatever length they had.
        /// </summary>
        private static void SetPipeLengths(OutdoorViewModel rootOutdoor)
        {
            if (rootOutdoor != null)
            {
                var firstEndPoint = rootOutdoor.GetEndPoints<PipeViewModel>().FirstOrDefault();
                if (firstEndPoint != null)
                {
                    SetPipeLengths(firstEndPoint.OppositeEndPoint);
                }
            }
        }

        /// <summary>
        /// Recursive walk over the pipe network. At each endpoint it reads the pipe length stored
        /// in the legacy data of the item there, and assigns it to the pipe that arrived at that
        /// item. It then follows every other pipe leaving the item. No visited set is kept, so the
        /// walk relies on the pipes forming a tree away from the outdoor.
        /// </summary>
        private static void SetPipeLengths(IEndPoint<PipeViewModel, ItemViewModelBase> endPoint)
        {
            // A pipe end with no item attached stops the walk along that path.
            if (endPoint.Item != null)
            {
                var model = endPoint.Item.Model;
                double length = 0;
                var indoor = model as IndoorModel;
                if (indoor != null)
                {
                    length = indoor.PipeLength;
                }
                else
                {
                    var outdoor = model as OutdoorModel;
                    if (outdoor != null)
                    {
                        length = outdoor.LegacyModel.PipeLength;
                    }
                    else
                    {
                        var branch = model as PipeBranchModel;
                        if (branch != null)
                        {
                            length = branch.LegacyModel.pipeLength;
                        }
                        else
                        {
                            var solenoid = model as SolenoidModel;
                            if (solenoid != null)
                            {
                                length = solenoid.LegacyModel.PipeLength;
                            }
                        }
                    }
                }

                // Remaining model types are ignored.
                endPoint.Communication.Length = length > 0 ? length : 0;
                // The endpoint the walk arrived through is excluded, so the walk does not step
                // back along the same pipe.
                foreach (var ep in endPoint.Item.GetEndPoints<PipeViewModel>().Where(epoint => epoint != endPoint))
                {
                    SetPipeLengths(ep.OppositeEndPoint);
                }
            }
        }

        /// <summary>
        /// Solenoids are read from DrawingObjects, which CreateUnits has already stripped of
        /// indoors. Each solenoid is placed, and the first pipe passing through its location is
        /// split there. Both halves are then attached to the solenoid. A solenoid on no pipe stays
        /// unconnected.
        /// </summary>
        private static void CreateSolenoids()
        {
            var oldSolenoids = _oldSystem.DrawingObjects.OfType<TSolenoid>().ToList();
            foreach (var oldDuctBranch in oldSolenoids)
            {
                var solenoid = ConvertSolenoid(oldDuctBranch);
                _currentSystem.AddViewModel(solenoid);

                var containingPipe = _currentSystem.ViewModels.OfType<PipeViewModel>().FirstOrDefault(
                    pipe => CommunicationContainsPoint(pipe, solenoid.Location));
                if (containingPipe != null)
                {
                    // Each split yields two pieces that each end exactly at the solenoid location,
                    // which is what the exact-location match in TryConnectCommunicationToItem
                    // needs.
                    var action = new SplitCommunicationAction(_currentSystem, containingPipe, solenoid.Location);
                    _currentSystem.ActionManager.RecordAction(action);
                    TryConnectCommunicationToItem(action.FirstVisual, solenoid);
                    TryConnectCommunicationToItem(action.SecondVisual, solenoid);
                }
            }
        }

        /// <summary>
        /// Converts every legacy branch and connects it to the pipes. Branches flagged as headers
        /// are also returned, so CreateHeaders can convert them after the wiring steps.
        /// </summary>
        private static void CreatePipeBranches(out ICollection<PipeBranchViewModel> headers)
        {
            var oldDuctBranches = _oldSystem.Branches.OfType<TBranchImageLocation>().ToList();

            headers = new List<PipeBranchViewModel>();

            foreach (var oldDuctBranch in oldDuctBranches)
            {
                var branch = ConvertPipeBranch(oldDuctBranch);
                if (oldDuctBranch.isHeader)
                {
                    headers.Add(branch);
                }

                _currentSystem.AddViewModel(branch);
                ConnectBranchToPipes(branch);
            }
        }

        /// <summary>
        /// Turns T-junctions of control wires into wire branches. It collects the distinct
        /// locations of unconnected wire ends. At each one, if another wire passes through, it
        /// places a branch, attaches the free end and splits the passing wire there. Example: a
        /// free end at (100,-200) and a wire from (0,-200) to (300,-200) give a branch joined to
        /// three wire pieces.
        /// </summary>
        private static void CreateWireBranches()
        {
            var liveWireLocations = _currentSystem.ViewModels.OfType<ControlWireViewModel>()
                .Where(wire => !wire.EndPoint1.IsConnected).Select(
                    wire => ((CommunicationPointViewModel)wire.EndPoint1.CommunicationPoint).Location)
                .Concat(
                    _currentSystem.ViewModels.OfType<ControlWireViewModel>()
                        .Where(wire => !wire.EndPoint2.IsConnected)
                        .Select(wire => ((CommunicationPointViewModel)wire.EndPoint2.CommunicationPoint).Location))
                .Distinct()
                .ToList();

            foreach (var point in liveWireLocations)
            {
                // The wire is looked up again for each location, because earlier splits have
                // replaced wires in ViewModels.
                ControlWireViewModel controlWire =
                    _currentSystem.ViewModels.OfType<ControlWireViewModel>()
                        .FirstOrDefault(
                            wire =>
                            !wire.EndPoint1.IsConnected
                            && ((CommunicationPointViewModel)wire.EndPoint1.CommunicationPoint).Location == point
                            || !wire.EndPoint2.IsConnected
                            && ((CommunicationPointViewModel)wire.EndPoint2.CommunicationPoint).Location == point);
                if (controlWire != null)
                {
                    var otherCommunication =
                        _currentSystem.ViewModels.OfType<ControlWireViewModel>()
                            .FirstOrDefault(wire => controlWire != wire && CommunicationContainsPoint(wire, point));
                    // If no other wire passes through the point, the free end is left as it is.
                    if (otherCommunication != null)
                    {
                        var branch = new WireBranchViewModel { Location = point };
                        _currentSystem.AddViewModel(branch);
                        TryConnectCommunicationToItem(controlWire, branch);
                        var action = new SplitCommunicationAction(_currentSystem, otherCommunication, branch.Location);
                        _currentSystem.ActionManager.RecordAction(action);
                        TryConnectCommunicationToItem(action.FirstVisual, branch);
                        TryConnectCommunicationToItem(action.SecondVisual, branch);
                    }
                }
            }
        }

        /// <summary>
        /// Removes wire branches that sit on a major grid column, at 0.4 or 0.6 of a major cell in
        /// Y, and directly above or below a principle item they connect to. The wire leaving such a
        /// branch to the right is rerouted straight to that item, and the branch is deleted.
        /// </summary>
        private static void CleanUpWireBranches()
        {
            var branches = _currentSystem.ViewModels.OfType<WireBranchViewModel>().Where(branch => branch.Location.X % _currentSystem.MajorGridStep == 0);
            // Matches are collected first because branches is a lazy query over ViewModels.
            // Removing branches while enumerating it would change the sequence being enumerated.
            var toMove = new List<Pair<ItemViewModel>>();
            foreach (var eachBranch in branches)
            {
                // Math.Abs makes negative Y values, which the Y negation produces, give the same
                // fraction. Example with a major step of 50: Y = -120 gives -20 % 50 = -20, then
                // -0.4, then 0.4, which matches.
                var remainderPart = Math.Abs(eachBranch.Location.Y % _currentSystem.MajorGridStep / Convert.ToDouble(_currentSystem.MajorGridStep));
                // Both comparisons use <= 0, so only exact fractions of 0.4 or 0.6 pass.
                if (Math.Abs(remainderPart - 0.4) <= 0 || Math.Abs(remainderPart - 0.6) <= 0)
                {
                    var endPoint = eachBranch.GetEndPoints<ControlWireViewModel>().FirstOrDefault(
                        e => e.OppositeEndPoint.Item is PrincipleItemViewModel);
                    if (endPoint != null)
                    {
                        // Only the case where the principle item shares the branch's X, that is,
                        // lies straight above or below it, is handled.
                        if (MathUtils.Equals(eachBranch.Location.X, (float)((ItemViewModel)endPoint.OppositeEndPoint.Item).Location.X))
                        {
                            toMove.Add(new Pair<ItemViewModel>(eachBranch, (ItemViewModel)endPoint.OppositeEndPoint.Item));
                        }
                    }
                }
            }

            for (var i = toMove.Count - 1; i >= 0; i--)
            {
                var wireBranch = toMove[i].First;
                // SingleOrDefault throws if two wires leave the branch to the right on its row. If
                // none does, the branch is kept.
                var matchingEndPoint = wireBranch.GetEndPoints<ControlWireViewModel>().SingleOrDefault(
                    endPoint => RightEndPointSelector(wireBranch.Location, endPoint));
                if (matchingEndPoint != null)
                {
                    var wire = matchingEndPoint.Communication;
                    var point = (CommunicationPointViewModel)matchingEndPoint.CommunicationPoint;
                    var connectedItem = toMove[i].Second;

                    // Rebuilds whichever end of the wire sat on the branch. The branch point is
                    // replaced by a point 3 minor steps to its right, then a point 3 minor steps
                    // right of the item, then the item location. Example with a minor step of 10,
                    // branch (200,-140) and item (200,-300): the wire now starts (200,-300),
                    // (230,-300), (230,-140).
                    if (wire.StartPoint == point)
                    {
                        var newFirst = new CommunicationPointViewModel(wireBranch.Location.Add(_currentSystem.MinorGridStep * 3, 0));
                        wire.RemoveFirstPoint();
                        wire.AddPointFirst(newFirst);
                        var pointForUnit = new CommunicationPointViewModel(connectedItem.Location.Add(_currentSystem.MinorGridStep * 3, 0));
                        wire.AddPointFirst(pointForUnit);
                        var pointForConnection = new CommunicationPointViewModel(connectedItem.Location);
                        wire.AddPointFirst(pointForConnection);
                    }
                    else
                    {
                        var newLast = new CommunicationPointViewModel(wireBranch.Location.Add(_currentSystem.MinorGridStep * 3, 0));
                        wire.RemoveLastPoint();
                        wire.AddPointLast(newLast);
                        var pointForUnit = new CommunicationPointViewModel(connectedItem.Location.Add(_currentSystem.MinorGridStep * 3, 0));
                        wire.AddPointLast(pointForUnit);
                        var pointForConnection = new CommunicationPointViewModel(connectedItem.Location);
                        wire.AddPointLast(pointForConnection);
                    }

                    // The endpoint moves from the branch to the item before the branch is removed,
                    // so the rerouted wire stays connected.
                    wireBranch.Disconnect(matchingEndPoint);
                    connectedItem.Connect(matchingEndPoint);
                    wireBranch.Remove();
                }
            }
        }

        /// <summary>
        /// Picks the wire end at the branch whose neighbouring point lies on the same row and
        /// strictly to the right. Example with branch (200,-140): a neighbour at (400,-140) is
        /// true, (100,-140) or (200,-300) is false. Ends that are neither the start nor the end
        /// point return false.
        /// </summary>
        private static bool RightEndPointSelector(Point wireBranchLocation, IEndPoint<ControlWireViewModel, ItemViewModelBase> endPoint)
        {
            if (endPoint.CommunicationPoint == endPoint.Communication.StartPoint)
            {
                if (endPoint.Communication.SecondFromBegin.Location.Y == wireBranchLocation.Y)
                {
                    return endPoint.Communication.SecondFromBegin.Location.X > wireBranchLocation.X;
                }
            }
            else if (endPoint.CommunicationPoint == endPoint.Communication.EndPoint)
            {
                if (endPoint.Communication.SecondFromEnd.Location.Y == wireBranchLocation.Y)
                {
                    return endPoint.Communication.SecondFromEnd.Location.X > wireBranchLocation.X;
                }
            }

            return false;
        }

        /// <summary>
        /// The resume/suspend pair lets the model leave its suspended state once, with everything
        /// connected, before the headers are converted. It then stays suspended until ConvertSystem
        /// resumes it. Nothing happens when there are no headers.
        /// </summary>
        private static void CreateHeaders(ICollection<PipeBranchViewModel> branches)
        {
            if (branches.Count > 0)
            {
                _currentSystem.Model.ResumeCalculations();
                _currentSystem.Model.SuspendCalculations();
                foreach (var pipeBranchViewModel in branches)
                {
                    pipeBranchViewModel.ConvertToHeader();
                }
            }
        }

        /// <summary>
        /// First attaches every pipe that ends exactly at the branch, remembering the last one
        /// attached. Then it splits the first other pipe that passes through the branch location
        /// and attaches both halves. Merged runs that passed through a branch point are cut back
        /// into pieces this way.
        /// </summary>
        private static void ConnectBranchToPipes(PipeBranchViewModel pipeBranchViewModel)
        {
            PipeViewModel connectedPipe = null;
            var allPipes = _currentSystem.ViewModels.OfType<PipeViewModel>().ToList();
            foreach (var pipeViewModel in allPipes)
            {
                if (TryConnectCommunicationToItem(pipeViewModel, pipeBranchViewModel))
                {
                    connectedPipe = pipeViewModel;
                }
            }

            var containingPipe = _currentSystem.ViewModels.OfType<PipeViewModel>().FirstOrDefault(
                pipe => connectedPipe != pipe && CommunicationContainsPoint(pipe, pipeBranchViewModel.Location));
            if (containingPipe != null)
            {
                var action = new SplitCommunicationAction(_currentSystem, containingPipe, pipeBranchViewModel.Location);
                _currentSystem.ActionManager.RecordAction(action);
                TryConnectCommunicationToItem(action.FirstVisual, pipeBranchViewModel);
                TryConnectCommunicationToItem(action.SecondVisual, pipeBranchViewModel);
            }
        }

        /// <summary>
        /// Connects the item to whichever end lies exactly on its location, checking EndPoint1
        /// first. It returns whether a connection was made. It does not check whether that end is
        /// already connected.
        /// </summary>
        private static bool TryConnectCommunicationToItem(
            CommunicationViewModelBase communicationViewModel,
            ItemViewModel itemViewModel)
        {
            if (((CommunicationPointViewModel)communicationViewModel.EndPoint1.CommunicationPoint).Location == itemViewModel.Location)
            {
                itemViewModel.Connect(communicationViewModel.EndPoint1);
                return true;
            }

            if (((CommunicationPointViewModel)communicationViewModel.EndPoint2.CommunicationPoint).Location == itemViewModel.Location)
            {
                itemViewModel.Connect(communicationViewModel.EndPoint2);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Breaks the point chain into consecutive segments. Each segment is tested only with the
        /// vertical and horizontal on-segment checks.
        /// </summary>
        private static bool CommunicationContainsPoint(CommunicationViewModel pipe, Point point)
        {
            return pipe.Points.Select(communicationPoint => communicationPoint.Location).EnumerateSegments().Any(
                segment => segment.IsPointOnVerticalSegment(point) || segment.IsPointOnHorizontalSegment(point));
        }

        /// <summary>
        /// Rooms are snapshotted before the legacy collection is cleared. Dictionary.Add throws if
        /// the same legacy room appears twice.
        /// </summary>
        private static void CreateRooms()
        {
            var oldRooms = _oldSystem.Rooms.Cast<TRoom>().ToList();
            _oldSystem.Rooms.Clear();
            foreach (var oldRoom in oldRooms)
            {
                var newRoom = RoomViewModel.CreateFromLegacy(oldRoom);
                _currentSystem.AddRoom(newRoom);
                _rooms.Add(oldRoom, newRoom);
            }
        }

        /// <summary>
        /// TryGetValue skips a legacy group listed more than once, so each group gets exactly one
        /// WireGroup registered with the project.
        /// </summary>
        private static void CreateWireGroups()
        {
            var oldWireGroups = _oldSystem.WiringGroups.Cast<TWiringGroup>().ToList();
            _oldSystem.WiringGroups.Clear();
            foreach (var oldWireGroup in oldWireGroups)
            {
                WireGroup groupViewModel;
                if (!_wireGroups.TryGetValue(oldWireGroup, out groupViewModel))
                {
                    groupViewModel = new WireGroup(_currentSystem.Project);
                    _currentSystem.Project.AddGroup(groupViewModel);
                    _wireGroups.Add(oldWireGroup, groupViewModel);
                }
            }
        }

        /// <summary>
        /// Each legacy pipe line becomes a straight two-point pipe. Joining them into runs is left
        /// to MergeCommunications.
        /// </summary>
        private static void CreatePipes()
        {
            var oldPipeLines = _oldSystem.PipeLines.OfType<TPipeLine>().ToList();
            _oldSystem.PipeLines.Clear();
            foreach (var oldPipeLine in oldPipeLines)
            {
                var pipe = ConvertCommunication<PipeViewModel>(oldPipeLine.PipeStart, oldPipeLine.PipeEnd);
                _currentSystem.AddViewModel(pipe);
            }
        }

        /// <summary>
        /// Same two-point conversion as CreatePipes, applied to control wires.
        /// </summary>
        private static void CreateControlWires()
        {
            var oldControlWires = _oldSystem.ControlWires.OfType<TControlWire>().ToList();
            _oldSystem.ControlWires.Clear();
            foreach (var oldControlWire in oldControlWires)
            {
                var controlWire = ConvertCommunication<ControlWireViewModel>(oldControlWire.wireStart, oldControlWire.wireEnd);
                _currentSystem.AddViewModel(controlWire);
            }
        }

        /// <summary>
        /// Ball valves are not added as view models. Each one becomes a point inserted into the
        /// first pipe that passes through its location, relative to the point
        /// IndexOfCommunicationPointBeforePoint returns. A valve on no pipe, or with a result of
        /// -1, is dropped. ConvertLegacyBallValves later processes these points.
        /// </summary>
        private static void CreateBallValves()
        {
            var oldBallValves = _oldSystem.BallValves.OfType<TBallValve>().ToList();
            _oldSystem.BallValves.Clear();
            foreach (var oldBallValve in oldBallValves)
            {
                var ballValve = new BallValveViewModel(GetPipeBranchLocation(oldBallValve.XPos, oldBallValve.YPos));
                var containingPipe = _currentSystem.ViewModels.OfType<PipeViewModel>()
                    .FirstOrDefault(pipe => CommunicationContainsPoint(pipe, ballValve.Location));
                if (containingPipe != null)
                {
                    var previousPointIndex = containingPipe.IndexOfCommunicationPointBeforePoint(ballValve.Location);
                    if (previousPointIndex != -1)
                    {
                        containingPipe.InsertPointBefore(ballValve, containingPipe.Points[previousPointIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Repeats passes until a full pass makes no merge. After any merge the pass restarts,
        /// because the list has changed. Each merge adds one result and removes two inputs, so n
        /// communications allow at most n-1 merges.
        /// </summary>
        private static void MergeCommunications<T>() where T : CommunicationViewModel
        {
            var communications = _currentSystem.ViewModels.OfType<T>().ToList();
            bool done;
            do
            {
                done = true;
                // The loop runs over a copy, because the inner method edits the list.
                foreach (var communication in communications.ToList())
                {
                    if (MergeCommunications(communication.EndPoint1, communications))
                    {
                        done = false;
                        break;
                    }
                    if (MergeCommunications(communication.EndPoint2, communications))
                    {
                        done = false;
                        break;
                    }
                }
            }
            while (done == false);
        }

        /// <summary>
        /// Finds the first other communication with an end at the same location as this endpoint
        /// and merges the two, keeping the list in step. Items at that point are not considered,
        /// because units are only attached afterwards.
        /// </summary>
        private static bool MergeCommunications<T>(
            IEndPoint<CommunicationViewModel, ItemViewModel> endpoint,
            ICollection<T> otherCommunications)
            where T : CommunicationViewModel
        {
            var location = ((CommunicationPointViewModel)endpoint.CommunicationPoint).Location;
            MergeCommunicationAction action = null;
            T otherCommunication = default(T);
            foreach (var pipe in otherCommunications.Where(pipe => pipe != endpoint.Communication))
            {
                if (((CommunicationPointViewModel)pipe.EndPoint1.CommunicationPoint).Location == location)
                {
                    action = new MergeCommunicationAction(_currentSystem, endpoint, pipe.EndPoint1);
                    otherCommunication = pipe;
                    break;
                }

                if (((CommunicationPointViewModel)pipe.EndPoint2.CommunicationPoint).Location == location)
                {
                    action = new MergeCommunicationAction(_currentSystem, endpoint, pipe.EndPoint2);
                    otherCommunication = pipe;
                    break;
                }
            }

            if (action != null)
            {
                _currentSystem.ActionManager.RecordAction(action);
                // Result is cast through object because its static type is not T.
                otherCommunications.Add((T)(object)action.Result);
                otherCommunications.Remove(otherCommunication);
                otherCommunications.Remove((T)endpoint.Communication);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Attaches each communication end to the first created unit that sits exactly on it. Ends
        /// not on any unit stay free for branches, solenoids and wire branches to pick up.
        /// </summary>
        private static void ConnectCommunicationsToUnits<T>() where T : CommunicationViewModel
        {
            var pipeLines = _currentSystem.ViewModels.OfType<T>().ToList();
            foreach (var currentPipe in pipeLines)
            {
                var unit = _createdUnits.FirstOrDefault(u => CanConnectUnit(currentPipe.EndPoint1, u));
                if (unit != null)
                {
                    unit.Connect(currentPipe.EndPoint1);
                }

                unit = _createdUnits.FirstOrDefault(u => CanConnectUnit(currentPipe.EndPoint2, u));
                if (unit != null)
                {
                    unit.Connect(currentPipe.EndPoint2);
                }
            }
        }

        /// <summary>
        /// Exact point equality only. An end one pixel away from a unit is not attached.
        /// </summary>
        private static bool CanConnectUnit(
            IEndPoint<CommunicationViewModel, ItemViewModel> endpoint,
            ItemViewModel unit)
        {
            var location = ((CommunicationPointViewModel)endpoint.CommunicationPoint).Location;
            return unit.Location == location;
        }

        /// <summary>
        /// Outdoors come from OutdoorUnits, which is cleared. Indoors come from DrawingObjects and
        /// are removed one by one, leaving solenoids there for CreateSolenoids. rootOutdoor becomes
        /// the first outdoor, or stays null.
        /// </summary>
        private static void CreateUnits(out OutdoorViewModel rootOutdoor)
        {
            rootOutdoor = null;
            var oldOutdoors = _oldSystem.OutdoorUnits.OfType<TOutdoor>().ToList();
            _oldSystem.OutdoorUnits.Clear();
            foreach (var oldOutdoor in oldOutdoors)
            {
                var outdoor = ConvertOutdoor(oldOutdoor);
                rootOutdoor = rootOutdoor ?? outdoor;
                _currentSystem.AddViewModel(outdoor);
                _createdUnits.Add(outdoor);
            }

            var oldIndoors = _oldSystem.DrawingObjects.OfType<TIndoor>().ToList();
            foreach (var oldIndoor in oldIndoors)
            {
                var indoor = ConvertIndoor(oldIndoor);
                _currentSystem.AddViewModel(indoor);
                _oldSystem.DrawingObjects.Remove(oldIndoor);
                _createdUnits.Add(indoor);
            }
        }

        /// <summary>
        /// Moves the project-level controllers that reference this system out of the legacy project
        /// and into this system as interface adaptors. They are placed like indoors. Without a
        /// legacy project, nothing happens.
        /// </summary>
        private static void CreateSystemsControllers()
        {
            if (_oldSystem.project != null)
            {
                // ToList makes a snapshot, so the removals below do not disturb the filtering
                // query.
                var projectControllers =
                    _oldSystem.project.projectControllers.OfType<TSystemController>().Where(
                        controller => controller.systemRef != null && controller.systemRef == _oldSystem).ToList();

                foreach (var projectController in projectControllers)
                {
                    _oldSystem.project.projectControllers.Remove(projectController);
                }

                foreach (var oldController in projectControllers)
                {
                    var interfaceAdapter = new InterfaceAdaptorViewModel(new InterfaceAdaptorModel(oldController)) { Location = GetIndoorLocation(oldController.x, oldController.y) };
                    _currentSystem.AddViewModel(interfaceAdapter);
                    _createdUnits.Add(interfaceAdapter);
                }
            }
        }

        /// <summary>
        /// Builds the indoor view model, with its room and group membership, and sets default
        /// outlet temperatures and conditions. An indexed lookup throws KeyNotFoundException if the
        /// indoor's room or group was not in this system's legacy collections.
        /// </summary>
        private static IndoorViewModel ConvertIndoor(TIndoor oldIndoor)
        {
            var indoorModel = new IndoorModel(oldIndoor);
            // This assignment writes to the legacy indoor itself.
            if (_oldSystem.fsMulti || _oldSystem.splitSystem)
            {
                oldIndoor.HasExpansionValve = false;
            }

            // The flag is only ever set to true here. Otherwise the model keeps the value the
            // IndoorModel constructor gave it.
            if (oldIndoor.HasExpansionValve)
            {
                indoorModel.HasExpansionValve = true;
            }

            var indoorMiddleLevelViewModel = new IndoorViewModel(indoorModel);
            if (oldIndoor.roomInfo != null)
            {
                indoorMiddleLevelViewModel.Room = _rooms[oldIndoor.roomInfo];
            }

            if (oldIndoor.group != null)
            {
                var groupViewModel = _wireGroups[oldIndoor.group];
                groupViewModel.Add(indoorMiddleLevelViewModel);

                if (oldIndoor.group.masterIndoor == oldIndoor)
                {
                    groupViewModel.Master = indoorMiddleLevelViewModel;
                }
            }

            indoorMiddleLevelViewModel.Location = GetIndoorLocation(oldIndoor.XPos, oldIndoor.YPos);

            indoorModel.CoolingWaterOutletTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultCoolingWaterOutletTemperature);
            indoorMiddleLevelViewModel.HeatingWaterOutletTemperature = ExtraData.GetParam<float>(SimpleDataParams.DefaultHeatingWaterOutletTemperature);
            indoorMiddleLevelViewModel.AirOutletTemperature = AirOutletTemperature.Standard;
            indoorMiddleLevelViewModel.AirCurtainInstallationCondition = InstallationCondition.Normal;
            
            return indoorMiddleLevelViewModel;
        }

        /// <summary>
        /// RefreshConnections runs before the location is assigned.
        /// </summary>
        private static OutdoorViewModel ConvertOutdoor(TOutdoor oldOutdoor)
        {   
            var outdoor = new OutdoorViewModel(new OutdoorModel(oldOutdoor));
            outdoor.RefreshConnections();
            var location = GetOutdoorLocation(oldOutdoor.XPos, oldOutdoor.YPos);
            outdoor.Location = location;

            return outdoor;
        }

        /// <summary>
        /// Creates a straight communication from two legacy points mapped with GetPointLocation. T
        /// needs a parameterless constructor.
        /// </summary>
        private static T ConvertCommunication<T>(PointF start, PointF end)
            where T : CommunicationViewModel, new()
        {
            var communicationViewModel = new T();
            var point1 = new CommunicationPointViewModel(GetPointLocation(start));
            communicationViewModel.AddPointLast(point1);
            var point2 = new CommunicationPointViewModel(GetPointLocation(end));
            communicationViewModel.AddPointLast(point2);
            
            return communicationViewModel;
        }

        /// <summary>
        /// Solenoids are positioned with the pipe-branch mapping, the same one CreateSolenoids uses
        /// to find the pipe to split.
        /// </summary>
        private static SolenoidViewModel ConvertSolenoid(TSolenoid oldSolenoid)
        {
            var solenoidViewModel = new SolenoidViewModel(oldSolenoid.DataObject.Id);
            var location = GetPipeBranchLocation(oldSolenoid.XPos, oldSolenoid.YPos);
            solenoidViewModel.Location = location;
            
            return solenoidViewModel;
        }

        /// <summary>
        /// Branches use the half-cell pipe-branch mapping, so they land on the same points as the
        /// pipe ends mapped by GetPointLocation.
        /// </summary>
        private static PipeBranchViewModel ConvertPipeBranch(TBranchImageLocation oldBranch)
        {
            var pipeBranchViewModel = new PipeBranchViewModel(new PipeBranchModel(oldBranch));
            var location = GetPipeBranchLocation(oldBranch.XPos, oldBranch.YPos);
            pipeBranchViewModel.Location = location;
            
            return pipeBranchViewModel;
        }

        /// <summary>
        /// Maps a legacy pipe or wire point to a point. X is shifted by half a cell, and Y by half
        /// a cell or, when its fraction is 0.6, by 0.6. Both are scaled by the major step, Y is
        /// negated, and the result is snapped to the minor grid. Example with a major step of 50:
        /// (3.5, 2.5) and (3.5, 2.6) both give (150,-100) before SnapToGrid.
        /// </summary>
        private static Point GetPointLocation(PointF oldPoint)
        {
            var majorDistance = _currentSystem.MajorGridStep;
            var minorDistance = _currentSystem.MinorGridStep;
            if (MathUtils.IsWithinEpsilon(Math.Abs(oldPoint.Y - (int)oldPoint.Y - 0.6f)))
            {
                // Middle of thick line.
                return new Point((int)((oldPoint.X - 0.5) * majorDistance), -(int)((oldPoint.Y - 0.6) * majorDistance)).SnapToGrid(minorDistance);
            }

            return new Point((int)((oldPoint.X - 0.5) * majorDistance), -(int)((oldPoint.Y - 0.5) * majorDistance)).SnapToGrid(minorDistance);
        }

        /// <summary>
        /// Outdoors shift only X by half a cell and snap to the major grid. Example with a major
        /// step of 50: (4.5, 2) gives (200,-100) before snapping.
        /// </summary>
        private static Point GetOutdoorLocation(float xLocation, float yLocation)
        {
            var majorDistance = _currentSystem.MajorGridStep;
            return new Point((int)((xLocation - 0.5) * majorDistance), -(int)(yLocation * majorDistance)).SnapToGrid(majorDistance);
        }

        /// <summary>
        /// Indoors and interface adaptors use unshifted cell coordinates on the major grid. Example
        /// with a major step of 50: (3, 2) gives (150,-100) before snapping.
        /// </summary>
        private static Point GetIndoorLocation(float xLocation, float yLocation)
        {
            var majorDistance = _currentSystem.MajorGridStep;
            return new Point((int)(xLocation * majorDistance), -(int)(yLocation * majorDistance)).SnapToGrid(majorDistance);
        }

        // ReSharper disable InconsistentNaming
        private static Point GetPipeBranchLocation(float xLocation, float yLocation)
        {
            // Shared by branches, solenoids, ball valves and texts. Both axes shift by half a
            // cell, and the result snaps to the minor grid.
            var majorDistance = _currentSystem.MajorGridStep;
            var minorDistance = _currentSystem.MinorGridStep;
            return new Point((int)((xLocation - 0.5) * majorDistance), -(int)((yLocation - 0.5) * majorDistance)).SnapToGrid(minorDistance);
        }
        // ReSharper restore InconsistentNaming

        private static void CreateGroupWire()
        {
            // Links the indoors of each involved wire group into a chain of group wires, each
            // joining an indoor to the next one. A group of n indoors gets n-1 wires. The
            // manager's HandleMode is moved off Normal while the wires are added and is set back
            // to Normal afterwards.
            _currentSystem.GroupManager.HandleMode = (WireGroupManager.Mode)(-1);
            foreach (var group in _currentSystem.GetInvolvedWireGroups())
            {
                using (var iterator = group.Items.GetEnumerator())
                {
                    if (iterator.MoveNext())
                    {
                        // Every group item is cast to IndoorViewModel, so any other item type
                        // throws InvalidCastException. A null item is skipped, and the chain
                        // resumes from the previous indoor.
                        var indoorViewModel1 = (IndoorViewModel)iterator.Current;
                        while (iterator.MoveNext() && indoorViewModel1 != null)
                        {
                            var indoorViewModel2 = (IndoorViewModel)iterator.Current;
                            if (indoorViewModel2 != null)
                            {
                                var communicationViewModel = new GroupWireViewModel();
                                communicationViewModel.AddPointLast(
                                    new CommunicationPointViewModel(indoorViewModel1.Location));
                                communicationViewModel.AddPointLast(
                                    new CommunicationPointViewModel(indoorViewModel2.Location));
                                _currentSystem.AddViewModel(communicationViewModel);
                                indoorViewModel1.Connect(communicationViewModel.EndPoint1);
                                indoorViewModel2.Connect(communicationViewModel.EndPoint2);
                                indoorViewModel1 = indoorViewModel2;
                            }
                        }
                    }
                }
            }

            _currentSystem.GroupManager.HandleMode = WireGroupManager.Mode.Normal;
        }

        /// <summary>
        /// Legacy text items are copied as text drawing elements, using the pipe-branch mapping.
        /// The legacy collection is not cleared.
        /// </summary>
        private static void CreateTexts()
        {
            var oldTexts = _oldSystem.textItems.Cast<TTextItem>().ToList();
            foreach (var oldText in oldTexts)
            {
                _currentSystem.AddDrawingElementViewModel(
                    new TextViewModel { Text = oldText.text, Location = GetPipeBranchLocation(oldText.X, oldText.Y) });
            }
        }
    }
}
