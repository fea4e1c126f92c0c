/*
 * Extension methods that navigate a graph of items joined by directed communications such as
 * pipes, control wires and group wires. GetIndoorSideItem and GetOutdoorSideItem pick the end of a
 * communication whose direction flags match its DirectionState. The filtering and breadth-first
 * helpers build on those two to list neighbours or whole chains toward one side. The pipe length
 * routines add up lengths along such chains, meeting at the system's main pipe. The IsExtension
 * overloads and flag helpers test and edit ExtensionFlags bit masks.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using LanriDor;

namespace Vrf.Core
{
    #region Classes
    public static class VrfExtensions
    {
        #region Methods
        /// <summary>
        /// Returns false for a null item instead of throwing, unlike HasConnections, which throws
        /// through GetConnections.
        /// </summary>
        public static bool CanConnect<T>(this VrfItemModel vrfItem) where T : VrfCommunicationModel
        {
            return vrfItem != null && vrfItem.CanConnect(typeof(T));
        }

        public static bool HasConnections<T>(this VrfItemModel vrfItem) where T : VrfCommunicationModel
        {
            // Throws ArgumentNullException for a null item, because GetConnections checks its
            // argument before Any runs.
            return GetConnections<T>(vrfItem).Any();
        }

        public static bool HasPipeConnections(this VrfItemModel vrfItem)
        {
            return HasConnections<PipeModel>(vrfItem);
        }

        public static bool HasControlWiresConnections(this VrfItemModel vrfItem)
        {
            return HasConnections<ControlWireModel>(vrfItem);
        }

        public static bool HasGroupWiresConnections(this VrfItemModel vrfItem)
        {
            return HasConnections<GroupWireModel>(vrfItem);
        }

        public static IEnumerable<IConnection<T, VrfItemModel>> GetConnections<T>(this VrfItemModel vrfItem) where T : VrfCommunicationModel
        {
            if (vrfItem == null)
            {
                throw new ArgumentNullException("vrfItem");
            }

            // Cast is lazy, so a connection that does not implement the requested interface fails
            // only when the result is enumerated, not here.
            return vrfItem.GetConnections(typeof(T)).Cast<IConnection<T, VrfItemModel>>();
        }

        public static IEnumerable<IConnection<T, IVrfItemModel>> GetConnections<T>(this IVrfItemModel vrfItem) where T : IVrfCommunicationModel
        {
            // This overload has no null check, so a null item fails on the instance call.
            return vrfItem.GetConnections(typeof(T)).Cast<IConnection<T, IVrfItemModel>>();
        }

        public static IEnumerable<T> GetCommunications<T>(this VrfItemModel vrfItem) where T : VrfCommunicationModel
        {
            return vrfItem.GetConnections<T>().Select(connection => connection.Communication);
        }

        /// <summary>
        /// Get the communication models going to the indoor side
        /// </summary>
        public static IEnumerable<TCommunication> GetIndoorSideCommunications<TCommunication>(this VrfItemModel vrfItem) where TCommunication : VrfDirectedCommunication
        {
            // Keeps only communications whose indoor-side end exists and is a different item, so a
            // pipe whose indoor end is vrfItem itself (one arriving from the indoor side) is
            // dropped. A null item yields an empty sequence.
            return GetCommunications<TCommunication>(vrfItem, communication => communication.GetIndoorSideItem());
        }

        /// <summary>
        /// Get the communication models going to the outdoor side
        /// </summary>
        public static IEnumerable<TCommunication> GetOutdoorSideCommunications<TCommunication>(this VrfItemModel vrfItem) where TCommunication : VrfDirectedCommunication
        {
            // Mirror of the indoor-side filter: keeps communications whose outdoor-side end exists
            // and is not vrfItem.
            return GetCommunications<TCommunication>(vrfItem, communication => communication.GetOutdoorSideItem());
        }

        public static IEnumerable<PipeModel> GetIndoorSidePipes(this VrfItemModel vrfItem)
        {
            return vrfItem.GetIndoorSideCommunications<PipeModel>();
        }

        internal static IEnumerable<PipeModel> GetOutdoorSidePipes(this VrfItemModel vrfItem)
        {
            return vrfItem.GetOutdoorSideCommunications<PipeModel>();
        }

        internal static IEnumerable<ControlWireModel> GetOutdoorSideWires(this VrfItemModel vrfItem)
        {
            return vrfItem.GetOutdoorSideCommunications<ControlWireModel>();
        }

        public static IEnumerable<ControlWireModel> GetIndoorSideWires(this VrfItemModel vrfItem)
        {
            return vrfItem.GetIndoorSideCommunications<ControlWireModel>();
        }

        public static IDirectedConnection<PipeModel, VrfItemModel> GetPipeConnection(this VrfUnitModel vrfUnit)
        {
            if (vrfUnit == null)
            {
                return null;
            }

            var connection = vrfUnit.GetConnections<PipeModel>();
            // Takes the first pipe connection in whatever order the unit returns them; it returns
            // null when there is none, and the explicit cast throws if that connection is not
            // directed.
            return (IDirectedConnection<PipeModel, VrfItemModel>)connection.FirstOrDefault();
        }

        public static VrfItemModel GetIndoorSideItem(this VrfDirectedCommunication communication)
        {
            if (communication != null && communication.HasValidDirection)
            {
                // Maps the state to the flag that marks the indoor-facing end. A communication on
                // the outdoor side looks for IndoorToIndoorOrClosedEnd, and any other valid state
                // looks for OutdoorToIndoorOrClosedEnd.
                var communicationDirection = communication.State == DirectionState.OutdoorSide ?
                    CommunicationDirection.IndoorToIndoorOrClosedEnd :
                    CommunicationDirection.OutdoorToIndoorOrClosedEnd;

                // If neither end carries the full flag set, the result stays null and the method
                // returns null, just as it does for an invalid direction.
                IDirectedConnection<VrfDirectedCommunication, VrfItemModel> connection = GetConnectionByDirection(communication, communicationDirection);
                if (connection != null)
                {
                    return connection.Item;
                }
            }

            return null;
        }

        public static VrfItemModel GetOutdoorSideItem(this VrfDirectedCommunication communication)
        {
            if (communication != null && communication.HasValidDirection)
            {
                // An indoor-side communication finds its outdoor end through IndoorToOutdoor, and
                // every other valid state uses MainToBranch.
                var communicationDirection = communication.State == DirectionState.IndoorSide ?
                    CommunicationDirection.IndoorToOutdoor :
                    CommunicationDirection.MainToBranch;

                var connection = GetConnectionByDirection(communication, communicationDirection);
                if (connection != null)
                {
                    return connection.Item;
                }
            }

            return null;
        }

        /// <summary>
        /// Breadth-first walk that starts at the indoor-side item of the root and yields the
        /// reached items that are TItem.
        /// </summary>
        public static IEnumerable<TItem> EnumerateIndoorSideItems<TCommunication, TItem>(this TCommunication rootCommunication)
            where TCommunication : VrfDirectedCommunication
            where TItem : VrfItemModel
        {
            return rootCommunication.EnumerateItems<TCommunication, TItem>(communication => communication.GetIndoorSideItem());
        }

        internal static IEnumerable<TItem> EnumerateOutdoorSideItems<TCommunication, TItem>(this TCommunication rootCommunication)
            where TCommunication : VrfDirectedCommunication
            where TItem : VrfItemModel
        {
            // Same walk as EnumerateIndoorSideItems, but it follows outdoor-side ends.
            return rootCommunication.EnumerateItems<TCommunication, TItem>(communication => communication.GetOutdoorSideItem());
        }

        internal static IEnumerable<TCommunication> EnumerateIndoorSideCommunications<TCommunication>(this TCommunication rootCommunication)
            where TCommunication : VrfDirectedCommunication
        {
            // Yields the communications beyond the root toward the indoor side, breadth-first; the
            // root itself is not yielded.
            return rootCommunication.EnumerateCommunications(communication => communication.GetIndoorSideItem());
        }

        internal static IEnumerable<TCommunication> EnumerateOutdoorSideCommunications<TCommunication>(this TCommunication rootCommunication)
            where TCommunication : VrfDirectedCommunication
        {
            return rootCommunication.EnumerateCommunications(communication => communication.GetOutdoorSideItem());
        }

        /// <summary>
        /// Path length between an indoor and an outdoor unit through the main pipe. It is the main
        /// pipe, plus the chain from the indoor unit up to the main, plus the chain from the
        /// outdoor unit down to the main. It returns 0 when there is no main pipe or when either
        /// unit has no pipe on the needed side. SingleOrDefault throws if a unit has more than one.
        /// Example: main 10, indoor pipe 3 followed by pipes 2 and 4 before the main, outdoor pipe
        /// equal to the main: 10 + 9 + 0 = 19.
        /// </summary>
        internal static double GetPipeLengthToOutdoor(this IndoorModel indoor, OutdoorModel outdoor)
        {
            PipeModel mainPipe = indoor.SystemModel.GetMainPipe();
            if (mainPipe == null)
            {
                return 0;
            }

            PipeModel outdoorPipe = indoor.GetOutdoorSideCommunications<PipeModel>().SingleOrDefault();
            if (outdoorPipe == null)
            {
                return 0;
            }

            PipeModel indoorPipe = outdoor.GetIndoorSideCommunications<PipeModel>().SingleOrDefault();
            if (indoorPipe == null)
            {
                return 0;
            }

            // A unit whose own pipe is the main pipe adds 0, since the main is already counted
            // once. Otherwise TakeWhile stops at the first main pipe met in breadth-first order.
            // If the main pipe is never met, every enumerated pipe is summed.
            double outdoorPipeLength = ReferenceEquals(outdoorPipe, mainPipe) ? 0 : outdoorPipe.Length + outdoorPipe.EnumerateOutdoorSideCommunications<PipeModel>().TakeWhile(pipe => !ReferenceEquals(pipe, mainPipe)).Select(pipe => pipe.Length).Sum();
            double indoorPipeLength = ReferenceEquals(indoorPipe, mainPipe) ? 0 : indoorPipe.Length + indoorPipe.EnumerateIndoorSideCommunications<PipeModel>().TakeWhile(pipe => !ReferenceEquals(pipe, mainPipe)).Select(pipe => pipe.Length).Sum();
            return mainPipe.Length + outdoorPipeLength + indoorPipeLength;
        }
        /// <summary>
        /// The equivalent length is the raw longest length times the system's equivalent ratio. For
        /// example, 40 m at a ratio of 1.2 gives 48. The beforeExtension argument is passed on to
        /// the raw longest length.
        /// </summary>
        public static double GetEquivalentPipeLengthToFurtherOutdoor(this IndoorModel indoor, bool beforeExtension = false)
        {
            SystemModel systemModel = indoor.SystemModel;

            return indoor.GetPipeLengthToFurtherOutdoor(beforeExtension) * systemModel.EquivalentRatio;
        }
        /// <summary>
        /// Largest path length from this indoor unit to any outdoor unit of its system, or 0 when
        /// no outdoor is considered.
        /// </summary>
        public static double GetPipeLengthToFurtherOutdoor(this IndoorModel indoor, bool beforeExtension = false)
        {
            SystemModel systemModel = indoor.SystemModel;

            // With beforeExtension set, an extension indoor unit counts as not yet present, so its
            // length is 0.
            if (indoor.IsExtension())
            {
                if (beforeExtension)
                {
                    return 0;
                }
            }
            // With beforeExtension set, extension outdoor units are skipped. Without it, every
            // outdoor unit is measured.
            var lengths = (from outdoor in systemModel.Outdoors
                           where !outdoor.IsExtension() || !beforeExtension
                           select indoor.GetPipeLengthToOutdoor(outdoor)).ToList();

            // The Count check avoids Max throwing on an empty list; this happens when there are no
            // outdoors or all of them are extensions.
            return lengths.Count > 0 ? lengths.Max() : 0;
        }

        /// <summary>
        /// Lazily follows a chain of group wires from one connection. It yields the current wire,
        /// moves to the item at the far end, and continues with another group-wire connection
        /// there. It stops when the far item is null or offers no other connection.
        /// </summary>
        internal static IEnumerable<GroupWireModel> EnumerateGroupWires(this IConnection<GroupWireModel, VrfItemModel> connection)
        {
            var con = connection;
            while (con != null)
            {
                yield return con.Communication;

                VrfItemModel oppositeItem = con.OppositeConnection.Item;
                // Excludes the connection just arrived through and the starting connection. The
                // second exclusion stops a ring of wires from leading back to the start and
                // looping forever. FirstOrDefault runs before the assignment, so the lambda still
                // sees the previous con.
                con = oppositeItem != null ? oppositeItem.GetConnections<GroupWireModel>().FirstOrDefault(c => c != con.OppositeConnection && c != connection) : null;
            }
        }
        #endregion Methods

        #region Utilties
        /// <summary>
        /// A connection matches only if all bits of the requested direction are set in its flags.
        /// The start point is checked first, so it wins when both ends match.
        /// </summary>
        private static IDirectedConnection<VrfDirectedCommunication, VrfItemModel> GetConnectionByDirection(VrfDirectedCommunication communication, CommunicationDirection communicationDirection)
        {
            if ((communication.StartPointConnection.CommunicationDirection & communicationDirection) == communicationDirection)
            {
                return communication.StartPointConnection;
            }

            if ((communication.EndPointConnection.CommunicationDirection & communicationDirection) == communicationDirection)
            {
                return communication.EndPointConnection;
            }

            return null;
        }

        private delegate VrfItemModel VrfItemProvider(VrfDirectedCommunication communication);
        private static IEnumerable<TCommunication> GetCommunications<TCommunication>(VrfItemModel vrfItem, VrfItemProvider itemProvider)
            where TCommunication : VrfDirectedCommunication
        {
            // Shared filter for the indoor-side and outdoor-side listings. It keeps a
            // communication only if the provider gives a non-null item other than vrfItem, so only
            // communications leading away from the item pass.
            return vrfItem != null
                ?
                vrfItem.GetCommunications<TCommunication>().Where(communication =>
                {
                    VrfItemModel item = itemProvider(communication);
                    return item != null && !ReferenceEquals(item, vrfItem);
                })
                :
                Enumerable.Empty<TCommunication>();
        }

        /// <summary>
        /// Queue-based breadth-first traversal. For each dequeued item, the communications whose
        /// side item is that item itself are skipped, so only links leading further toward the
        /// chosen side are followed. An item's successors are enqueued before the item is yielded,
        /// and the items are yielded in dequeue order, starting with the root's side item when it
        /// is a TItem.
        /// </summary>
        private static IEnumerable<TItem> EnumerateItems<TCommunication, TItem>(this TCommunication rootCommunication, VrfItemProvider itemProvider)
            where TCommunication : VrfDirectedCommunication
            where TItem : VrfItemModel
        {
            VrfItemModel vrfItem = itemProvider(rootCommunication);
            if (vrfItem != null)
            {
                Queue<VrfItemModel> queue = new Queue<VrfItemModel>();
                queue.Enqueue(vrfItem);
                while (queue.Count > 0)
                {
                    VrfItemModel model = queue.Dequeue();
                    // Items found through several paths are enqueued and yielded once per path.
                    foreach (TCommunication communication in model.GetCommunications<TCommunication>().Where(communication => !ReferenceEquals(itemProvider(communication), model)))
                    {
                        VrfItemModel item = itemProvider(communication);
                        if (item != null)
                        {
                            queue.Enqueue(item);
                        }
                    }

                    TItem result = model as TItem;
                    if (result != null)
                    {
                        yield return result;
                    }
                }
            }
        }

        /// <summary>
        /// Breadth-first listing of communications rather than items. The queue is seeded with the
        /// communications leaving the root's side item, so the root communication itself is never
        /// yielded.
        /// </summary>
        private static IEnumerable<TCommunication> EnumerateCommunications<TCommunication>(this TCommunication rootCommunication, VrfItemProvider itemProvider)
            where TCommunication : VrfDirectedCommunication
        {
            VrfItemModel vrfItem = itemProvider(rootCommunication);
            if (vrfItem != null)
            {
                Queue<TCommunication> queue = new Queue<TCommunication>();
                foreach (TCommunication communication in GetCommunications<TCommunication>(vrfItem, itemProvider))
                {
                    VrfItemModel item = itemProvider(communication);
                    if (item != null)
                    {
                        queue.Enqueue(communication);
                    }
                }

                while (queue.Count > 0)
                {
                    TCommunication communication = queue.Dequeue();
                    VrfItemModel item = itemProvider(communication);
                    // Expands each dequeued communication through its side item, using the same
                    // away-from-the-item filter, so the walk only moves in one direction.
                    foreach (TCommunication connection in GetCommunications<TCommunication>(item, itemProvider))
                    {
                        VrfItemModel nextItem = itemProvider(connection);
                        if (nextItem != null)
                        {
                            queue.Enqueue(connection);
                        }
                    }

                    yield return communication;
                }
            }
        }

        /// <summary>
        /// Walks outward from an indoor unit's pipe through pass-through fittings until it reaches
        /// a pipe branch. It returns null when the unit's own pipe is the main pipe, when another
        /// kind of item is reached, or when the next pipe is the main pipe.
        /// </summary>
        internal static PipeBranchModel GetBranch(this IndoorModel indoorModel)
        {
            var connection = indoorModel.GetPipeConnection();
            // A unit connected directly by the main pipe has no branch between itself and the
            // outdoor side.
            if (connection == null || connection.Communication.State == DirectionState.Main)
            {
                return null;
            }

            PipeModel currentPipe;
            VrfItemModel item = connection.Communication.GetOutdoorSideItem();
            do
            {
                PipeBranchModel branchModel = item as PipeBranchModel;
                if (branchModel != null)
                {
                    return branchModel;
                }

                // Solenoids, ball valves, extension ball valves and connectors are stepped over by
                // taking their first outdoor-side pipe. If there is none, currentPipe is null and
                // GetOutdoorSideItem returns null, which ends the loop.
                if (item is SolenoidModel || item is ExtensionBallValveModel || item is CommunicationConnector || item is BallValveModel)
                {
                    currentPipe = item.GetOutdoorSidePipes().FirstOrDefault();
                    item = currentPipe.GetOutdoorSideItem();
                }
                else
                {
                    // Any other item, including null, stops the walk with no branch found.
                    currentPipe = null;
                }
            }
            while (currentPipe != null && currentPipe.State != DirectionState.Main);
            return null;
        }

        public static bool IsExtension(this SystemElementModel systemElementModel)
        {
            return systemElementModel.ExtensionFlags.IsExtension();
        }

        private static bool IsExtension(this ExtensionFlags flags)
        {
            // Every value other than Installation counts as an extension, including combinations
            // that contain the Installation bits.
            return flags != ExtensionFlags.Installation;
        }

        public static bool Contains(this ExtensionFlags flags, ExtensionFlags flag)
        {
            // True only when every bit of flag is set in flags.
            return (flags & flag) == flag;
        }

        public static ExtensionFlags Add(this ExtensionFlags flags, ExtensionFlags flag)
        {
            return flags | flag;
        }

        internal static ExtensionFlags Remove(this ExtensionFlags flags, ExtensionFlags flag)
        {
            // Clears the bits of flag and leaves the other bits as they are.
            return flags & ~flag;
        }

        public static bool IsExtension(this TPipeSegment segment)
        {
            return segment.ExtensionFlags.IsExtension();
        }

        public static bool IsExtension(this TPipe pipe)
        {
            return pipe.ExtensionFlags.IsExtension();
        }

        /// <summary>
        /// 是否継設備
        /// </summary>
        /// <param name="imageObject">比較対象オブジェクト</param>
        /// <returns>継設備／継設備でない　真／偽</returns>
        public static bool IsExtension(this TImageObject imageObject)
        {
            return imageObject.ExtensionFlags.IsExtension();
        }
        #endregion
    }
    #endregion Classes
}
