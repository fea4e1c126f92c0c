using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf.Actions;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// Tool that finds the zero length pipe of a principle drawing and selects it depending on the indoor side and outdoor side traversal.
    /// </summary>
    internal sealed class FindZeroLengthPipeTool : FindZeroLengthTool
    {
        /// <summary>
        /// Creates a new instance of <see cref="FindZeroLengthPipeTool"/>.
        /// </summary>
        /// <param name="drawing">The principle drawing whose zero length pipe needs to be found.</param>
        public FindZeroLengthPipeTool(PrincipleDrawing drawing) : base(drawing) { }

        /// <summary>
        /// Creates a new instance of <see cref="FindZeroLengthPipeTool"/> with a specific start up <paramref name="startupCommunication"/>.
        /// </summary>
        /// <param name="drawing">The principle drawing whose zero length pipe needs to be found.</param>
        /// <param name="startupCommunication">The start up <see cref="CommunicationViewModel"/></param>
        public FindZeroLengthPipeTool(PrincipleDrawing drawing, CommunicationViewModel startupCommunication) : base(drawing, startupCommunication) { }

        /// <summary>
        /// Gets the pipes from the <see cref="Drawing"/> in the order to use for the calculation: indoor side first, then outdoor side, then the main pipe.
        /// </summary>
        protected override IEnumerable<CommunicationViewModel> GetZeroLengthCommunications()
        {
            var communications = new List<CommunicationViewModel>();
            
            // get the main pipe
            var viewModels = Drawing.System;
            var allPipes = viewModels.ViewModels.OfType<PipeViewModel>().ToList();
            // The main pipe is found by comparing its model with the system model's main pipe
            // reference.
            var startPipe = allPipes.FirstOrDefault(p => p.Model == viewModels.Model.GetMainPipe());
            if (startPipe != null)
            {
                // go through the indoor side pipe tree
                TraverseIndoorSidePipeTree(startPipe, communications);

                // go through the outdoor side pipe tree
                TraverseOutdoorSidePipeTree(startPipe, communications);

                // set the main pipe after the calculation has been finished
                communications.Add(startPipe);
                // Pipes not reached from the main pipe are appended in their order within the
                // drawing, so every pipe appears once in the result.
                if (communications.Count < allPipes.Count)
                {
                    communications.AddRange(allPipes.Where(pipe => !communications.Contains(pipe)).Cast<CommunicationViewModel>());
                }
            }

            // Without a main pipe nothing is collected and the base class order is used.
            return communications.Count == 0 ? base.GetZeroLengthCommunications() : communications;
        }


        /// <summary>
        /// Traverses the indoor side pipe tree and adds the communications in the order to be calculated.
        /// </summary>
        /// <param name="communications">The communications that are already added.</param>
        /// <param name="currentPipe">The current pipe that needs to be traversed.</param>
        private void TraverseIndoorSidePipeTree(PipeViewModel currentPipe, IList<CommunicationViewModel> communications)
        {
            var item = currentPipe.GetIndoorSideItem() as ItemViewModel;
            if (item == null) return;

            // The pipe we arrived through is left out, so only pipes leading further away remain.
            var indoorSideCommunications = item.GetCommunications<PipeViewModel>().Where(pipe => pipe != currentPipe).ToList();
            // More than two further pipes on one item are ordered by position as a header instead
            // of by the two-pipe rule below.
            if (indoorSideCommunications.Count > 2)
            {
                TraverseHeaderCommunications(communications, indoorSideCommunications, item);                
                return;
            }

            var firstPipe = indoorSideCommunications.FirstOrDefault();
            var secondPipe = indoorSideCommunications.Count == 2 ? indoorSideCommunications[1] : null;

            var firstItem = firstPipe.GetIndoorSideItem();
            var secondItem = secondPipe.GetIndoorSideItem();

            // No further pipe ends this branch of the walk.
            if (firstPipe == null) return;
            if (secondPipe == null)
            {
                communications.Add(firstPipe);
                TraverseIndoorSidePipeTree(firstPipe, communications);
            }
            else
            {
                var secondItemIsBranch = IsItemPipeBranch(secondItem);
                if (!IsItemPipeBranch(firstItem))
                {
                    var defaultFirstPipeSecondPoint = GetSecondCommunicationPoint(firstPipe, item).Location;
                    var defaultSecondPipeSecondPoint = GetSecondCommunicationPoint(secondPipe, item).Location;

                    // Screen coordinates grow downward, so this puts first the pipe whose bend
                    // next to the item is higher, or on the same height further left. This only
                    // happens when the second item is not a branch.
                    if ((!secondItemIsBranch && (defaultSecondPipeSecondPoint.Y < defaultFirstPipeSecondPoint.Y || (defaultFirstPipeSecondPoint.Y == defaultSecondPipeSecondPoint.Y && defaultFirstPipeSecondPoint.X > defaultSecondPipeSecondPoint.X))))
                    {
                        var temp = firstPipe;
                        firstPipe = secondPipe;
                        secondPipe = temp;
                    }
                    AddIndoorSidePipesToFinalList(firstPipe, secondPipe, communications);
                }
                else
                {
                    var firstPipeSecondPoint = GetSecondCommunicationPoint(firstPipe, item).Location;
                    var secondPipeSecondPoint = GetSecondCommunicationPoint(secondPipe, item).Location;

                    // With both items branches, the pipe whose bend is lower, or on the same
                    // height further right, becomes the second pipe, so it is walked first.
                    if ((secondItemIsBranch && (firstPipeSecondPoint.Y > secondPipeSecondPoint.Y || (firstPipeSecondPoint.Y == secondPipeSecondPoint.Y && firstPipeSecondPoint.X > secondPipeSecondPoint.X))))
                    {
                        var temp = firstPipe;
                        firstPipe = secondPipe;
                        secondPipe = temp;
                    }
                    // When the first item is a branch, the second pipe is added and walked before
                    // the first.
                    AddIndoorSidePipesToFinalList(secondPipe, firstPipe, communications);
                }
            }
        }

        /// <summary>
        /// Traverses the pipes of the header using the start / end point of the pipes.
        /// </summary>
        private void TraverseHeaderCommunications(IList<CommunicationViewModel> communications, IList<PipeViewModel> indoorSideCommunications, ItemViewModel item)
        {
            var pipes = new List<PipeViewModel>();

            // Header pipes are taken by side of the header: left (nearest far end first by
            // ascending X), then below (descending Y), then right (ascending X), then above
            // (descending Y). A pipe whose far end lies on the header location is placed by its
            // bend next to the header instead.
            pipes.AddRange(indoorSideCommunications.Where(pipe => GetPointConnectedToOutdoorSideItem(pipe).X < item.Location.X || (GetPointConnectedToOutdoorSideItem(pipe) == item.Location && GetSecondCommunicationPoint(pipe, item).Location.X < item.Location.X)).OrderBy(pipe => GetPointConnectedToOutdoorSideItem(pipe).X));
            pipes.AddRange(indoorSideCommunications.Where(pipe => GetPointConnectedToOutdoorSideItem(pipe).Y > item.Location.Y || (GetPointConnectedToOutdoorSideItem(pipe) == item.Location && GetSecondCommunicationPoint(pipe, item).Location.Y > item.Location.Y)).OrderByDescending(pipe => GetPointConnectedToOutdoorSideItem(pipe).Y));
            pipes.AddRange(indoorSideCommunications.Where(pipe => GetPointConnectedToOutdoorSideItem(pipe).X > item.Location.X || (GetPointConnectedToOutdoorSideItem(pipe) == item.Location && GetSecondCommunicationPoint(pipe, item).Location.X > item.Location.X)).OrderBy(pipe => GetPointConnectedToOutdoorSideItem(pipe).X));
            pipes.AddRange(indoorSideCommunications.Where(pipe => GetPointConnectedToOutdoorSideItem(pipe).Y < item.Location.Y || (GetPointConnectedToOutdoorSideItem(pipe) == item.Location && GetSecondCommunicationPoint(pipe, item).Location.Y < item.Location.Y)).OrderByDescending(pipe => GetPointConnectedToOutdoorSideItem(pipe).Y));

            foreach (var pipe in pipes)
            {
                // Each header pipe is added before the pipes beyond it are walked.
                communications.Add(pipe);
                TraverseIndoorSidePipeTree(pipe, communications);
            }
        }

        /// <summary>
        /// Gets the pipe location that is connected to the outdoor side item.
        /// </summary>
        private Point GetPointConnectedToOutdoorSideItem(PipeViewModel pipe)
        {
            var item = pipe.GetIndoorSideItem() as ItemViewModel;
            if (item != null)
            {
                // Returns whichever end of the pipe does not lie on its indoor side item, or
                // Point.Empty when the pipe has no such item.
                return pipe.EndPoint.Location != item.Location ? pipe.EndPoint.Location : pipe.StartPoint.Location;
            }
            return Point.Empty;
        }

        /// <summary>
        /// Traverses the outdoor side pipe tree and adds the communications in the order to be calculated.
        /// </summary>
        /// <param name="communications">The communications that are already added.</param>
        /// <param name="currentPipe">The current pipe that needs to be traversed.</param>
        private void TraverseOutdoorSidePipeTree(PipeViewModel currentPipe, IList<CommunicationViewModel> communications)
        {
            var item = currentPipe.GetOutdoorSideItem() as ItemViewModel;
            if (item == null) return;

            var outdoorSideCommunications = item.GetCommunications<PipeViewModel>().Where(pipe => pipe != currentPipe).ToList();

            var firstPipe = outdoorSideCommunications.FirstOrDefault();
            var secondPipe = outdoorSideCommunications.Count == 2 ? outdoorSideCommunications[1] : null;

            var firstItem = firstPipe.GetOutdoorSideItem();
            var secondItem = secondPipe.GetOutdoorSideItem();

            if (firstPipe == null) return;
            if (secondPipe == null)
            {
                // The outdoor side is walked depth first with each pipe added after the pipes
                // beyond it, the reverse of the indoor side, where a pipe comes before its
                // subtree.
                TraverseOutdoorSidePipeTree(firstPipe, communications);
                communications.Add(firstPipe);
            }
            else
            {
                if (!IsItemPipeBranch(firstItem))
                {
                    AddOutdoorSidePipesToFinalList(communications, secondPipe, item, firstPipe, secondItem);
                }
                else
                {
                    AddOutdoorSidePipesToFinalList(communications, firstPipe, item, secondPipe, secondItem);
                }
            }
        }

        /// <summary>
        /// Adds the outdoor side pipes in the correct order to the communications.
        /// </summary>
        private void AddOutdoorSidePipesToFinalList(IList<CommunicationViewModel> communications, PipeViewModel firstPipe, ItemViewModel item, PipeViewModel secondPipe, IItemViewModel secondItem)
        {
            var defaultFirstPipeSecondPoint = GetSecondCommunicationPoint(firstPipe, item).Location;
            var defaultSecondPipeSecondPoint = GetSecondCommunicationPoint(secondPipe, item).Location;

            // The lower pipe is walked first unless the second item is a branch; the order then
            // stays as the caller passed it.
            if (!IsItemPipeBranch(secondItem) && defaultFirstPipeSecondPoint.Y > defaultSecondPipeSecondPoint.Y)
            {
                var temp = secondPipe;
                secondPipe = firstPipe;
                firstPipe = temp;
            }
            // Each pipe follows its own subtree, so the first pipe's whole branch is listed before
            // anything of the second pipe.
            TraverseOutdoorSidePipeTree(firstPipe, communications);
            communications.Add(firstPipe);
            TraverseOutdoorSidePipeTree(secondPipe, communications);
            communications.Add(secondPipe);
        }

        /// <summary>
        /// Gets a value indicating whether the <paramref name="item"/> is a <see cref="PipeBranchViewModel"/>.
        /// </summary>
        private bool IsItemPipeBranch(IItemViewModel item)
        {
            // special case for simple ball valve connected to main pipe which is actually a PipeBranch
            if (item is SimpleBallValveViewModel || item is SolenoidViewModel)
            {
                // A ball valve or solenoid is judged by the item on its indoor side, repeated
                // through chained valves, so a valve in front of a branch sorts like the branch
                // itself.
                var indoorSidePipes = item.GetIndoorSideCommunications<PipeViewModel>().FirstOrDefault();
                if (indoorSidePipes != null)
                {
                    var indoorSideItem = indoorSidePipes.GetIndoorSideItem();
                    return IsItemPipeBranch(indoorSideItem);
                }
            }

            // A missing item counts as a branch, so a pipe with no item at its far end sorts like
            // a pipe leading to a branch.
            return item == null || item is PipeBranchViewModel || item is HeaderViewModel;
        }

        /// <summary>
        /// Gets the second point of the <paramref name="communication"/> based on the <paramref name="item"/>.
        /// </summary>
        /// <param name="communication">The <see cref="CommunicationViewModel"/> whose second location to get.</param>
        /// <param name="item">The <see cref="ItemViewModel"/> to which the <paramref name="communication"/> is connected.</param>
        private CommunicationPointViewModel GetSecondCommunicationPoint(CommunicationViewModel communication, ItemViewModel item)
        {
            var points = communication.Points;
            // A pipe's points run from start to end, so if the first point sits on the item the
            // neighbouring point is points[1]; otherwise the pipe ends at the item and its
            // neighbour is the second-to-last point. The pipe needs at least two points.
            return points[0].Location == item.Location ? points[1] : points[points.Count - 2];
        }

        /// <summary>
        /// Adds the indoor side pipe tree in the correct order in the given <paramref name="communications"/> list.
        /// </summary>
        /// <param name="communications">The final calculations list.</param>
        /// <param name="firstPipe">The first <see cref="PipeViewModel"/>.</param>
        /// <param name="secondPipe">The second <see cref="PipeViewModel"/>.</param>
        private void AddIndoorSidePipesToFinalList(PipeViewModel firstPipe, PipeViewModel secondPipe, IList<CommunicationViewModel> communications)
        {
            communications.Add(firstPipe);
            TraverseIndoorSidePipeTree(firstPipe, communications);
            communications.Add(secondPipe);
            TraverseIndoorSidePipeTree(secondPipe, communications);
        }
    }
}
