/*
 * Extension and helper methods over the VRF view models. They check whether items can connect,
 * fetch typed end points and communications, and sort an item's pipes and wires into indoor or
 * outdoor side using the direction flags on each communication model. They also build indoor-unit
 * labels and rebuild group wire routes in principle systems. Every side filter goes through one
 * private GetCommunications, which asks a provider (GetIndoorSideItem or GetOutdoorSideItem) which
 * item lies on that side and keeps communications whose item is some other item.
 * UpdateAllGroupRoutes drives group routing inside one transaction: it removes the old group
 * wires, links neighbouring systems with connector pairs, then routes wires and break points
 * within each system, recording every change as an action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor;

namespace Vrf.Presentation
{
	public static class ViewModelsExtensions
	{
		#region Общие ViewModels

		/// <summary>
		/// Only elements that also implement IItemViewModel can connect; any other element, or
		/// null, gives false without asking the communication.
		/// </summary>
		public static bool CanConnect(this SystemElementViewModel systemElementViewModel, ICommunicationViewModel communicationViewModel)
		{
			var indoorViewModel = systemElementViewModel as IItemViewModel;
			return indoorViewModel != null && indoorViewModel.CanConnect(communicationViewModel);
		}

		/// <summary>
		/// An end point that is already connected is refused even when the item could accept its
		/// communication; a null item or end point gives false.
		/// </summary>
		public static bool CanConnect(this ItemViewModelBase item, IEndPoint<ICommunicationViewModel, IItemViewModel> endpoint)
		{
			return item != null && endpoint != null && !endpoint.IsConnected && item.CanConnect(endpoint.Communication);
		}

		/// <summary>
		/// The null check fires at call time because the LINQ query is returned rather than
		/// yielded. The end points for type T are cast lazily, so a mismatched end point throws
		/// InvalidCastException only when the result is enumerated.
		/// </summary>
		public static IEnumerable<IEndPoint<T, ItemViewModelBase>> GetEndPoints<T>(this ItemViewModelBase item) where T : ICommunicationViewModel
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			return item.GetEndPoints(typeof(T)).Cast<IEndPoint<T, ItemViewModelBase>>();
		}

		/// <summary>
		/// Asks for every communication end point, then keeps those whose communication's model is
		/// a T. The filter is therefore on the model type, not the view-model type.
		/// </summary>
		public static IEnumerable<IEndPoint<ICommunicationViewModel, IItemViewModel>> GetEndPointsByCommunicationModel<T>(this IItemViewModel item) where T : VrfCommunicationModel
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			return item.GetEndPoints(typeof(ICommunicationViewModel)).Where(endPoint => endPoint.Communication.Model is T);
		}

		/// <summary>
		/// Same as the one-type overload, but both the communication and item types of the cast are
		/// chosen by the caller.
		/// </summary>
		public static IEnumerable<IEndPoint<TCommunication, TItem>> GetEndPoints<TCommunication, TItem>(this IItemViewModel item)
			where TCommunication : ICommunicationViewModel where TItem : IItemViewModel
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			return item.GetEndPoints(typeof(TCommunication)).Cast<IEndPoint<TCommunication, TItem>>();
		}

		/// <summary>
		/// Collects the T end points of every item in the group. Each item is cast to the mounting
		/// IndoorViewModel, so any other item type throws during enumeration. systemViewModel is
		/// only checked for null and does not narrow the result.
		/// </summary>
		public static IEnumerable<IEndPoint<T, ItemViewModelBase>> GetConnections<T>(this WireGroup wireGroup,
			ViewModels.Mounting.SystemViewModel systemViewModel) where T : ICommunicationViewModel
		{
			if (wireGroup == null)
			{
				throw new ArgumentNullException("wireGroup");
			}

			if (systemViewModel == null)
			{
				throw new ArgumentNullException("systemViewModel");
			}

			return wireGroup.Items.Cast<ViewModels.Mounting.IndoorViewModel>().SelectMany(indoorViewModel => indoorViewModel.GetEndPoints(typeof(T))).Cast<IEndPoint<T, ItemViewModelBase>>();
		}

		/// <summary>
		/// Principle-view twin of the overload above; here group items are cast to the principle
		/// IndoorViewModel.
		/// </summary>
		public static IEnumerable<IEndPoint<T, ItemViewModelBase>> GetConnections<T>(this WireGroup wireGroup,
			SystemViewModel systemViewModel) where T : ICommunicationViewModel
		{
			if (wireGroup == null)
			{
				throw new ArgumentNullException("wireGroup");
			}

			if (systemViewModel == null)
			{
				throw new ArgumentNullException("systemViewModel");
			}

			return wireGroup.Items.Cast<IndoorViewModel>().SelectMany(indoorViewModel => indoorViewModel.GetEndPoints(typeof(T))).Cast<IEndPoint<T, ItemViewModelBase>>();
		}

		#endregion

		#region Общие SystemViewModel

		/// <summary>
		/// Lazily yields the system's connectors that BelongToSystemPart accepts; nothing is
		/// evaluated until the caller enumerates.
		/// </summary>
		public static IEnumerable<SystemElementViewModel> GetConnectors(this ViewModels.Mounting.SystemViewModel.SystemPart systemPart)
		{
			foreach (ViewModels.Mounting.CommunicationConnectorViewModel connectorViewModel in systemPart.SystemViewModel.CommunicationConnectors)
			{
				if (BelongToSystemPart(connectorViewModel, systemPart))
				{
					yield return connectorViewModel;
				}
			}
		}

		public static bool BelongToSystemPart(this ViewModels.Mounting.CommunicationConnectorViewModel connectorViewModel, ViewModels.Mounting.SystemViewModel.SystemPart systemPart)
		{
			// A group wire connector belongs only to the part that directly contains it, whatever
			// its end points are.
			if (connectorViewModel is ViewModels.Mounting.GroupWireConnectorViewModel)
			{
				return connectorViewModel.ViewModelContainer == systemPart;
			}

			var endPointsList = connectorViewModel.GetEndPoints().ToList();
			// A connector with fewer than two end points counts as belonging to every part. For
			// example, a connector with one dangling end point shows up in both parts.
			if (endPointsList.Count < 2)
			{
				return true;
			}

			// Otherwise the connector belongs to this part when at least one of its communications
			// sits in it.
			return endPointsList.Any(endPoint => endPoint.Communication.SystemPart == systemPart);
		}

		#endregion

		#region CommunicationViewModels

		/// <summary>
		/// Maps each typed end point to its communication. If one item is attached to the same
		/// communication through two end points, that communication appears twice.
		/// </summary>
		public static IEnumerable<T> GetCommunications<T>(this IItemViewModel item) where T : ICommunicationViewModel
		{
			return GetEndPoints<T, IItemViewModel>(item).Select(endPoint => endPoint.Communication);
		}

		/// <summary>
		/// The pipe and wire getters below are thin typed wrappers over the side filters: one set
		/// for principle view models, one for mounting view models.
		/// </summary>
		public static IEnumerable<PipeViewModel> GetIndoorSidePipes(this ItemViewModel vrfItem)
		{
			return GetIndoorSideCommunications<PipeViewModel>(vrfItem);
		}

		public static IEnumerable<PipeViewModel> GetOutdoorSidePipes(this ItemViewModel vrfItem)
		{
			return GetOutdoorSideCommunications<PipeViewModel>(vrfItem);
		}

		internal static IEnumerable<ViewModels.Mounting.PipeViewModel> GetIndoorSidePipes(this ViewModels.Mounting.ItemViewModel vrfItem)
		{
			return GetIndoorSideCommunications<ViewModels.Mounting.PipeViewModel>(vrfItem);
		}

		internal static IEnumerable<ViewModels.Mounting.PipeViewModel> GetOutdoorSidePipes(this ViewModels.Mounting.ItemViewModel vrfItem)
		{
			return GetOutdoorSideCommunications<ViewModels.Mounting.PipeViewModel>(vrfItem);
		}

		public static IEnumerable<ControlWireViewModel> GetIndoorSideWires(this ItemViewModel vrfItem)
		{
			return GetIndoorSideCommunications<ControlWireViewModel>(vrfItem);
		}

		public static IEnumerable<ControlWireViewModel> GetOutdoorSideWires(this ItemViewModel vrfItem)
		{
			return GetOutdoorSideCommunications<ControlWireViewModel>(vrfItem);
		}

		public static IEnumerable<ViewModels.Mounting.ControlWireViewModel> GetIndoorSideWires(this ViewModels.Mounting.ItemViewModel vrfItem)
		{
			return GetIndoorSideCommunications<ViewModels.Mounting.ControlWireViewModel>(vrfItem);
		}

		public static IEnumerable<ViewModels.Mounting.ControlWireViewModel> GetOutdoorSideWires(this ViewModels.Mounting.ItemViewModel vrfItem)
		{
			return GetOutdoorSideCommunications<ViewModels.Mounting.ControlWireViewModel>(vrfItem);
		}

		/// <summary>
		/// The wire that leaves a wire branch, from the wires on its outdoor and indoor sides. With
		/// one wire on each side the direction states decide; with an unknown direction the outdoor
		/// wire only if its own state is Unknown. Otherwise the single wire on one side, or null.
		/// </summary>
		internal static TWire GetOutgoingWire<TWire>(IEnumerable<TWire> outdoorSideWires, IEnumerable<TWire> indoorSideWires) where TWire : class, IDirectedCommunicationViewModel
		{
			// Both sides are materialised once, so the counts and index lookups below do not
			// re-run the caller's queries.
			var outdoorConnections = outdoorSideWires.ToList();
			var indoorConnections = indoorSideWires.ToList();

			// With exactly one wire per side, Outgoing on either wire is checked before Incoming.
			// For example, outdoor Incoming with indoor Outgoing returns the outdoor wire.
			if (outdoorConnections.Count == 1 && indoorConnections.Count == 1)
			{
				if (outdoorConnections[0].State == DirectionState.Outgoing || indoorConnections[0].State == DirectionState.Outgoing)
				{
					return outdoorConnections[0];
				}
				if (outdoorConnections[0].State == DirectionState.Incoming || indoorConnections[0].State == DirectionState.Incoming)
				{
					return indoorConnections[0];
				}
				return outdoorConnections[0].State == DirectionState.Unknown ? outdoorConnections[0] : null;
			}

			// Reached when the two sides do not both hold exactly one wire. A single outdoor wire
			// wins, so one outdoor wire and three indoor wires return the outdoor wire.
			if (outdoorConnections.Count == 1)
			{
				return outdoorConnections[0];
			}

			if (indoorConnections.Count == 1)
			{
				return indoorConnections[0];
			}

			// Zero or several wires on both sides gives no outgoing wire.
			return null;
		}

		/// <summary>
		/// Keeps communications whose indoor-side item exists and is not this item itself.
		/// </summary>
		public static IEnumerable<TCommunication> GetIndoorSideCommunications<TCommunication>(this IItemViewModel vrfItem) where TCommunication : CommunicationViewModelBase, IDirectedCommunicationViewModel, ICommunicationViewModel
		{
			return GetCommunications<TCommunication>(vrfItem, GetIndoorSideItem);
		}

		/// <summary>
		/// The cast makes the call bind to the IItemViewModel overload, not back into this one.
		/// </summary>
		public static IEnumerable<TCommunication> GetIndoorSideCommunications<TCommunication>(this ItemViewModel vrfItem) where TCommunication : CommunicationViewModelBase, IDirectedCommunicationViewModel
		{
			return GetIndoorSideCommunications<TCommunication>(vrfItem as IItemViewModel);
		}

		/// <summary>
		/// Mounting variant; it filters through the mounting overload of the private
		/// GetCommunications.
		/// </summary>
		public static IEnumerable<TCommunication> GetOutdoorSideCommunications<TCommunication>(this ViewModels.Mounting.ItemViewModel vrfItem) where TCommunication : CommunicationViewModelBase, IDirectedCommunicationViewModel
		{
			return GetCommunications<TCommunication>(vrfItem, GetOutdoorSideItem);
		}

		public static IEnumerable<TCommunication> GetOutdoorSideCommunications<TCommunication>(this ItemViewModel vrfItem) where TCommunication : CommunicationViewModelBase, IDirectedCommunicationViewModel
		{
			return GetCommunications<TCommunication>(vrfItem, GetOutdoorSideItem);
		}

		/// <summary>
		/// The state picks the direction flag as the models do: OutdoorSide maps to
		/// IndoorToIndoorOrClosedEnd, any other state to OutdoorToIndoorOrClosedEnd. Null or an
		/// invalid direction gives null.
		/// </summary>
		public static IItemViewModel GetIndoorSideItem(this IDirectedCommunicationViewModel communication)
		{
			if (communication != null && communication.HasValidDirection)
			{
				CommunicationDirection communicationDirection = communication.State == DirectionState.OutdoorSide ? CommunicationDirection.IndoorToIndoorOrClosedEnd : CommunicationDirection.OutdoorToIndoorOrClosedEnd;
				// The chosen flag is matched against the model's start and end connections, so the
				// result is the item on EndPoint1 or on EndPoint2.
				return GetConnectionByDirection(communication as CommunicationViewModelBase, communicationDirection);
			}

			return null;
		}

		/// <summary>
		/// IndoorSide maps to IndoorToOutdoor and any other state to MainToBranch.
		/// </summary>
		public static IItemViewModel GetOutdoorSideItem(this IDirectedCommunicationViewModel communication)
		{
			if (communication != null && communication.HasValidDirection)
			{
				CommunicationDirection communicationDirection = communication.State == DirectionState.IndoorSide ? CommunicationDirection.IndoorToOutdoor : CommunicationDirection.MainToBranch;
				// Same lookup as GetIndoorSideItem with the outdoor-side flags; null or an invalid
				// direction gives null.
				return GetConnectionByDirection(communication as CommunicationViewModelBase, communicationDirection);
			}

			return null;
		}

		/// <summary>
		/// Any flag value other than exactly Installation counts as an extension.
		/// </summary>
		public static bool IsExtension(this CommunicationViewModelBase communicationViewModelBase)
		{
			return communicationViewModelBase.ExtensionFlags != ExtensionFlags.Installation;
		}

		public static bool IsExtension(this IItemViewModel itemViewModel)
		{
			return itemViewModel.ExtensionFlags != ExtensionFlags.Installation;
		}

		#endregion

		#region IndoorViewModels

		/// <summary>
		/// Builds the unit's label and may clear its room as a side effect. A room listed neither
		/// in the system's rooms nor in the project's rooms is reset to null before the names are
		/// read.
		/// </summary>
		public static string GetIndoorUnitText(this ViewModels.IIndoorViewModel indoorViewModel)
		{
			ViewModels.SystemViewModelBase systemViewModelBase = indoorViewModel.System;
			var result = new List<string>(2);

			if (!systemViewModelBase.Rooms.Contains(indoorViewModel.Room))
			{
				// A system without a project counts as not finding the room.
				if (systemViewModelBase.Project == null || !systemViewModelBase.Project.Rooms.Contains(indoorViewModel.Room))
				{
					indoorViewModel.Room = null;
				}
			}

			if (systemViewModelBase.PaintIndoorUnitNames && !string.IsNullOrEmpty(indoorViewModel.UnitName))
			{
				result.Add(indoorViewModel.UnitName);
			}

			if (systemViewModelBase.PaintRoomNames && !string.IsNullOrEmpty(indoorViewModel.RoomName))
			{
				result.Add(indoorViewModel.RoomName);
			}

			// Parts are joined with "; ", so unit A1 in room Hall gives "A1; Hall". With both
			// paint flags off, or both names empty, the result is an empty string.
			return string.Join("; ", result.ToArray());
		}

		/// <summary>
		/// The first outdoor unit's model name is used as the hydrobox name, so First throws when
		/// the system has none. Both suggestion calls update the legacy model before the nominal
		/// capacities are read back. Min throws if those capacities are empty.
		/// </summary>
		public static void SuggestParametersForPACiAirCurtainUnit(this ViewModels.IIndoorViewModel indoorViewModel, ViewModels.SystemViewModelBase systemViewModel)
		{
			string hydroboxModelName = systemViewModel.OutdoorViewModels.First().ModelName;
			TSApplication.Instance.TALVATOData.SuggestAirCurtainInstallationCondition(indoorViewModel.Model.LegacyModel);
			TSApplication.Instance.TALVATOData.SuggestPACiAirCurtainCapacities(indoorViewModel.Model.LegacyModel, systemViewModel.SplitSystemType, hydroboxModelName, indoorViewModel.ModelName);
			// Temperatures are compared as their integer enum values, and the lowest one is cast
			// back and applied.
			int minAirOutletTemperature = indoorViewModel.Model.AirCurtainNominalCapacities.Min(c => (int)c.AirOutletTemperature);
			indoorViewModel.AirOutletTemperature = (AirOutletTemperature)minAirOutletTemperature;
			indoorViewModel.AirCurtainInstallationCondition = InstallationCondition.Standard;
		}

		#endregion

		/// <summary>
		/// Signature shared by GetIndoorSideItem and GetOutdoorSideItem, so the side filters and
		/// the traversal can take either one.
		/// </summary>
		delegate IItemViewModel VrfItemProvider(IDirectedCommunicationViewModel communication);

		/// <summary>
		/// A null item gives an empty sequence instead of throwing. The provider runs lazily on
		/// each enumeration. != on interface types compares references, so only the very same
		/// instance is excluded.
		/// </summary>
		static IEnumerable<TCommunication> GetCommunications<TCommunication>(IItemViewModel vrfItem, VrfItemProvider itemProvider) where TCommunication : CommunicationViewModelBase, Vrf.Presentation.ViewModels.IDirectedCommunicationViewModel
		{
			if (vrfItem != null)
			{
				return GetCommunications<TCommunication>(vrfItem).Where(communication =>
				{
					IItemViewModel item = itemProvider(communication);
					return item != null && item != vrfItem;
				});

			}

			return Enumerable.Empty<TCommunication>();
		}

		/// <summary>
		/// Mounting counterpart of the helper above, with the same null handling and the same
		/// reference comparison against the item.
		/// </summary>
		static IEnumerable<TCommunication> GetCommunications<TCommunication>(ViewModels.Mounting.ItemViewModel vrfItem, VrfItemProvider itemProvider) where TCommunication : CommunicationViewModelBase, Vrf.Presentation.ViewModels.IDirectedCommunicationViewModel
		{
			if (vrfItem != null)
			{
				return GetCommunications<TCommunication>(vrfItem).Where(communication =>
				{
					IItemViewModel item = itemProvider(communication);
					return item != null && item != vrfItem;
				});

			}

			return Enumerable.Empty<TCommunication>();
		}

		/// <summary>
		/// A direction matches when all of its bits are set in a connection's direction. The start
		/// connection is tested first, so if both ends match, EndPoint1's item is returned. Models
		/// that are not VrfDirectedCommunication give null.
		/// </summary>
		static IItemViewModel GetConnectionByDirection(CommunicationViewModelBase communication, CommunicationDirection communicationDirection)
		{
			var directedCommunication = communication.Model as VrfDirectedCommunication;
			if (directedCommunication != null)
			{
				if ((directedCommunication.StartPointConnection.CommunicationDirection & communicationDirection) == communicationDirection)
				{
					return communication.EndPoint1.Item;
				}

				if ((directedCommunication.EndPointConnection.CommunicationDirection & communicationDirection) == communicationDirection)
				{
					return communication.EndPoint2.Item;
				}
			}

			return null;
		}

		/// <summary>
		/// Walks breadth-first from the item on the root's indoor side and yields each reached item
		/// of type TItem, in the order it is visited.
		/// </summary>
		public static IEnumerable<TItem> EnumerateIndoorSideItems<TCommunication, TItem>(this TCommunication rootCommunication)
			where TCommunication : CommunicationViewModel, IDirectedCommunicationViewModel
			where TItem : ItemViewModel, IItemViewModel
		{
			return EnumerateItems<TCommunication, TItem>(rootCommunication, GetIndoorSideItem);
		}

		static IEnumerable<TItem> EnumerateItems<TCommunication, TItem>(TCommunication rootCommunication, VrfItemProvider itemProvider)
			where TCommunication : CommunicationViewModel, IDirectedCommunicationViewModel
			where TItem : ItemViewModel, IItemViewModel
		{
			// Without an indoor-side item on the root there is nothing to walk, and the sequence
			// is empty.
			IItemViewModel vrfItem = itemProvider(rootCommunication);

			if (vrfItem != null)
			{
				// Items are queued without a visited set. Each dequeued item follows only its
				// communications whose indoor-side item is a different item.
				var itemViewModels = new Queue<IItemViewModel>();
				itemViewModels.Enqueue(vrfItem);

				while (itemViewModels.Count > 0)
				{
					IItemViewModel item = itemViewModels.Dequeue();

					// Communications whose indoor-side item is the current item point back toward
					// where the walk came from, so they are skipped.
					foreach (TCommunication communication in item.GetCommunications<TCommunication>().Where(communication => itemProvider(communication) != item))
					{
						IItemViewModel childItem = itemProvider(communication);
						if (childItem != null)
						{
							itemViewModels.Enqueue(childItem);
						}
					}

					// Items of other types are still walked through but are not yielded.
					var typedItem = item as TItem;
					if (typedItem != null)
					{
						yield return typedItem;
					}
				}
			}
		}

		#region SystemViewModel -> Group routes

		/// <summary>
		/// Moves the end of each control wire attached to an outdoor unit onto the unit's wire
		/// connection. Wires with direction End go to the indoor-side point, all others to the
		/// outdoor-side point. Systems without control wires are left untouched.
		/// </summary>
		public static void UpdateWireConnectionsOnOutdoors(this SystemViewModel principleSystem)
		{
			if (principleSystem.ViewModels.OfType<ControlWireViewModel>().Any())
			{
				foreach (OutdoorViewModel outdoorViewModel in principleSystem.ViewModels.OfType<OutdoorViewModel>())
				{
					// ToList takes a snapshot of the end points before any point in the loop is
					// moved.
					foreach (IEndPoint<ControlWireViewModel, ItemViewModelBase> indoorEndPoint in outdoorViewModel.GetEndPoints<ControlWireViewModel>().ToList())
					{
						Point wireConnectionLocation = (Point)outdoorViewModel.WireConnection.OutdoorSidePoint;

						if (indoorEndPoint.Communication.HasValidDirection && indoorEndPoint.Communication.State == DirectionState.End)
						{
							wireConnectionLocation = (Point)outdoorViewModel.WireConnection.IndoorSidePoint;
						}

						Point commPointLocation = ((CommunicationPointViewModel)indoorEndPoint.CommunicationPoint).Location;
						// The location is written only when it differs according to
						// MathUtils.Equals.
						if (!MathUtils.Equals(wireConnectionLocation, commPointLocation))
						{
							((CommunicationPointViewModel)indoorEndPoint.CommunicationPoint).Location = wireConnectionLocation;
						}
					}
				}
			}
		}

		/// <summary>
		/// Straightens a kink at the item end of control wires. It happens when the second point
		/// doubles back across the first point's X before a horizontal segment continues the other
		/// way.
		/// </summary>
		public static void RerouteJaggedWires(this SystemViewModel principleSystem)
		{
			if (principleSystem.ViewModels.OfType<ControlWireViewModel>().Any())
			{
				foreach (PrincipleItemViewModel principleItemViewModel in principleSystem.ViewModels.OfType<PrincipleItemViewModel>())
				{
					foreach (IEndPoint<ControlWireViewModel, ItemViewModel> endPoint in principleItemViewModel.GetEndPoints<ControlWireViewModel>())
					{
						// Only wires with at least three points have a bend to inspect.
						if (endPoint.Communication.Points.Count > 2)
						{
							// p1 is the point at the item's connection; p2 and p3 are the next two
							// points along the wire.
							var pathPoints = endPoint.Communication.EnumeratePointsFromConnection(endPoint).Take(3).ToList();
							CommunicationPointViewModel p1 = pathPoints[0];
							CommunicationPointViewModel p2 = pathPoints[1];
							CommunicationPointViewModel p3 = pathPoints[2];

							// A direction is wrong when p2 and p3 lie on opposite sides of p1 in
							// X. For example, p1.X=100, p2.X=80, p3.X=140 sets
							// isWrongXDirectFromP1.
							bool isWrongXDirectFromP1 = p2.Location.X < p1.Location.X && p3.Location.X > p1.Location.X;
							bool isWrongXDirectToP1 = p2.Location.X > p1.Location.X && p3.Location.X < p1.Location.X;

							// Only wires whose first point sits on the item's matching connection
							// point are adjusted: the indoor side for End wires, the outdoor side
							// for all others.
							if (MathUtils.Equals(endPoint.Communication.State == DirectionState.End ? (Point)principleItemViewModel.WireConnection.IndoorSidePoint : (Point)principleItemViewModel.WireConnection.OutdoorSidePoint, p1.Location))
							{
								// Needs a horizontal p2-p3 segment. A vertical line from p1 down
								// to p2's height is tested against it. Trace with p1=(100,0),
								// p2=(80,50), p3=(140,50) and grid step 10: the line meets the
								// segment at (100,50), so p2 moves +20 to X=100.
								if (MathUtils.Equals(p2.Location.Y, p3.Location.Y) && (isWrongXDirectFromP1 || isWrongXDirectToP1))
								{
									var lineSegment = new Pair<Point2D> { First = (Point2D)p1.Location, Second = (Point2D)new Point(p1.Location.X, p2.Location.Y) };
									var fixSegment = new Pair<Point2D> { First = (Point2D)p2.Location, Second = (Point2D)p3.Location };
									Point2D intersection;
									if (MathUtils.GetIntersectionOfSegments(lineSegment, fixSegment, out intersection))
									{
										if (isWrongXDirectFromP1)
										{
											p2.Location = p2.Location.Add(principleSystem.MinorGridStep * 2, 0);
										}

										if (isWrongXDirectToP1)
										{
											p2.Location = p2.Location.Add(-principleSystem.MinorGridStep * 2, 0);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds every group wire in the affected principle systems inside one transaction. The
		/// order is: mark the manager Unhandled, suspend calculations, remove old group wires, link
		/// systems, route within each system, then restore Normal mode and resume.
		/// </summary>
		public static void UpdateAllGroupRoutes(this ProjectViewModel project, params SystemViewModelBase[] includeSystems)
		{
			using (var transaction = project.ActionManager.CreateTransaction())
			{
				project.RecordSetPropertyAction(project.GroupManager, "HandleMode", ViewModels.WireGroupManager.Mode.Unhandled);
				// Takes the systems touched by any wire group plus the explicitly included ones,
				// drops duplicates, and keeps only principle systems.
				List<SystemViewModel> systems = project.WireGroups
					.SelectMany(g => g.GetInvolvedSystems())
					.Concat(includeSystems)
					.Distinct()
					.OfType<SystemViewModel>()
					.ToList();

				// Suspending calculations is paired with the resume recorded after routing, and
				// both cover the same list of systems.
				project.GroupManager.RecordSuspendCalculationsAction(systems.Cast<SystemViewModelBase>());

				foreach (SystemViewModel principleSystem in systems)
				{
					// Old group wires are removed from all systems before any new wire is built.
					principleSystem.RemoveFormerGroupWires();
				}

				// Cross-system stubs are made first. ConnectUnitsWithBreakPointsWithinSingleSystem
				// later counts each unit's group wire end points, and those counts include these
				// stubs.
				foreach (WireGroup wireGroup in project.WireGroups.Where(g => g.Items.Any(i => i is IndoorViewModel)))
				{
					wireGroup.UpdateCrossSystemWireGroupRoutes();
				}

				foreach (SystemViewModel principleSystem in systems)
				{
					// The occupied points start from the cells around each unit's connection. They
					// grow as each group is routed, so later groups in the same system route
					// around earlier wires.
					var unitsOccupiedPoints = new List<Point>(principleSystem.GetOcuppiedPoints());
					foreach (WireGroup wireGroup in project.WireGroups.Where(g => g.GetInvolvedSystems().Contains(principleSystem)))
					{
						principleSystem.UpdateSingleWireGroupRoutes(wireGroup, unitsOccupiedPoints);
						ConnectUnitsWithBreakPointsWithinSingleSystem(principleSystem, wireGroup);
					}
				}

				project.RecordSetPropertyAction(project.GroupManager, "HandleMode", ViewModels.WireGroupManager.Mode.Normal);
				project.GroupManager.RecordResumeCalculationsAction(systems.Cast<SystemViewModelBase>());

				// Commit is reached only when every step above finished without throwing.
				transaction.Commit();
			}
		}

		/// <summary>
		/// For each indoor unit, takes the corner points GetCornerPointsAroundPoint gives at two
		/// minor steps from its group wire connection. Only those on the row one step above a top
		/// connection, or below a bottom one, are kept. For example, connection Y=200, step 10, top
		/// position keeps the points at Y=190.
		/// </summary>
		static IEnumerable<Point> GetOcuppiedPoints(this SystemViewModel principleSystem)
		{
			var pointsToReturn = new List<Point>();
			foreach (IndoorViewModel indoorViewModel in principleSystem.ViewModels.OfType<IndoorViewModel>())
			{
				double occupiedPointsY = indoorViewModel.GroupWireConnection.Location.Y - principleSystem.MinorGridStep;
				if (!indoorViewModel.GroupWireConnection.IsPositionTop)
				{
					occupiedPointsY = indoorViewModel.GroupWireConnection.Location.Y + principleSystem.MinorGridStep;
				}

				pointsToReturn.AddRange(MathExtensions.GetCornerPointsAroundPoint((Point)indoorViewModel.GroupWireConnection.Location, principleSystem.MinorGridStep * 2)
					.Where(point => MathUtils.Equals(point.Y, occupiedPointsY)));
			}

			return pointsToReturn;
		}

		/// <summary>
		/// Works on a snapshot, so wires removed inside the loop do not change the sequence being
		/// enumerated.
		/// </summary>
		static void RemoveFormerGroupWires(this SystemViewModel principleSystem)
		{
			ProjectViewModel project = principleSystem.Project;
			foreach (GroupWireViewModel viewModel in principleSystem.ViewModels.OfType<GroupWireViewModel>().ToList())
			{
				// Each connected end is disconnected. If it was attached to a cross-system
				// connector, that connector is also removed from the system through an invoke
				// action whose undo adds it back.
				if (viewModel.EndPoint1.IsConnected)
				{
					IItemViewModel firstItemViewModel = viewModel.EndPoint1.Item;
					principleSystem.RecordDisconnectAction((ItemViewModelBase)firstItemViewModel, viewModel.EndPoint1);
					if (firstItemViewModel is GroupWireConnectorViewModel)
					{
						var connector = firstItemViewModel as GroupWireConnectorViewModel;
						var oppositeItem = connector.OppositeItemViewModel as GroupWireConnectorViewModel;

						if (oppositeItem != null)
						{
							project.RecordSetPropertyAction(oppositeItem, "OppositeItemViewModel", connector);
						}

						project.RecordInvokeAction(() => principleSystem.RemoveCommunicationConnector(connector), () => principleSystem.AddCommunicationConnector(connector));
					}
				}

				// The second end gets the same treatment as the first before the wire itself is
				// removed.
				if (viewModel.EndPoint2.IsConnected)
				{
					IItemViewModel secondItemViewModel = viewModel.EndPoint2.Item;
					principleSystem.RecordDisconnectAction((ItemViewModelBase)secondItemViewModel, viewModel.EndPoint2);
					if (secondItemViewModel is GroupWireConnectorViewModel)
					{
						var connector = secondItemViewModel as GroupWireConnectorViewModel;
						var oppositeItem = connector.OppositeItemViewModel as GroupWireConnectorViewModel;

						if (oppositeItem != null)
						{
							project.RecordSetPropertyAction(oppositeItem, "OppositeItemViewModel", connector);
						}

						project.RecordInvokeAction(() => principleSystem.RemoveCommunicationConnector(connector), () => principleSystem.AddCommunicationConnector(connector));
					}
				}

				principleSystem.RecordRemoveViewModelAction(viewModel);
			}
		}

		/// <summary>
		/// Takes this system's units from the group, sorts them by X, and groups them by row. Rows
		/// are handled from the highest Y value down. GroupBy keeps the X order within each row,
		/// and each pair from EnumerateItemPairs gets its own wire.
		/// </summary>
		static void UpdateSingleWireGroupRoutes(this SystemViewModel principleSystem, WireGroup wireGroup, List<Point> unitsOccupiedPoints)
		{
			var groups = wireGroup.Items.Cast<IndoorViewModel>()
				.Where(x => x.System == principleSystem)
				.OrderBy(indoor => indoor.Location.X)
				.GroupBy(indoor => indoor.Location.Y)
				.ToList().OrderByDescending(g => g.Key);

			foreach (var group in groups)
			{
				foreach (var pair in group.EnumerateItemPairs())
				{
					IEnumerable<CommunicationPointViewModel> pathPoints = CreateGroupWirePointsPath(principleSystem, pair.First, pair.Second, unitsOccupiedPoints);
					var wireViewModel = new GroupWireViewModel();
					wireViewModel.AddPointsRange(pathPoints);
					// Every grid point along the new wire's segments is marked occupied before the
					// next pair is routed.
					unitsOccupiedPoints.AddRange(wireViewModel.EnumerateSegments().SelectMany(segment => ((Point2D)segment.First.Location).EnumeratePointsOnGrid((Point2D)segment.Second.Location, principleSystem.MinorGridStep)));
					principleSystem.RecordAddViewModelAction(wireViewModel);
					// The wire is added before it is connected: EndPoint1 goes to the first unit
					// of the pair, EndPoint2 to the second.
					principleSystem.RecordConnectAction(pair.First, wireViewModel.EndPoint1);
					principleSystem.RecordConnectAction(pair.Second, wireViewModel.EndPoint2);
				}
			}
		}

		static void UpdateCrossSystemWireGroupRoutes(this WireGroup wireGroup)
		{
			// Units are grouped by system Id in ascending order, so only systems next to each
			// other in Id order are linked.
			var groups = wireGroup.Items.Cast<IndoorViewModel>()
				.GroupBy(i => i.System.Id)
				.OrderBy(g => g.Key)
				.ToList();

			if (groups.Count() > 1)
			{
				var neighborItems = new List<Pair<IndoorViewModel>>();
				for (int i = 0; i < groups.Count() - 1; i++)
				{
					// Descending Y then ascending X makes Last the rightmost unit of the lowest-Y
					// row in the lower-Id system. First is the leftmost unit of the highest-Y row
					// in the next system.
					IndoorViewModel indoor1 = groups[i].OrderByDescending(indoor => indoor.Location.Y).ThenBy(indoor => indoor.Location.X).Last();
					IndoorViewModel indoor2 = groups[i + 1].OrderByDescending(indoor => indoor.Location.Y).ThenBy(indoor => indoor.Location.X).First();
					neighborItems.Add(new Pair<IndoorViewModel>(indoor1, indoor2));
				}

				foreach (Pair<IndoorViewModel> pair in neighborItems)
				{
					// The left unit's stub heads right and the right unit's stub heads left. Each
					// stub's loose EndPoint2 is then joined to one connector of a pair.
					var lBreakPointWireViewModel = CreateBreakPointBetweenSystems(pair.First, true);
					var rBreakPointWireViewModel = CreateBreakPointBetweenSystems(pair.Second, false);

					var communicationConnector1 = new GroupWireConnectorViewModel();
					// The two connectors share one model, point at each other, and get a single Id
					// from the project, which marks them as a pair.
					var communicationConnector2 = new GroupWireConnectorViewModel(communicationConnector1.Model);
					communicationConnector1.OppositeItemViewModel = communicationConnector2;
					communicationConnector2.OppositeItemViewModel = communicationConnector1;
					string id = pair.First.System.Project.GetId(typeof(GroupWireConnectorViewModel));
					communicationConnector1.Id = communicationConnector2.Id = id;

					pair.First.System.RecordInvokeAction(() => pair.First.System.AddCommunicationConnector(communicationConnector1), () => pair.First.System.RemoveCommunicationConnector(communicationConnector1));
					pair.Second.System.RecordInvokeAction(() => pair.Second.System.AddCommunicationConnector(communicationConnector2), () => pair.Second.System.RemoveCommunicationConnector(communicationConnector2));

					pair.First.System.RecordConnectAction(communicationConnector1, lBreakPointWireViewModel.EndPoint2);
					pair.Second.System.RecordConnectAction(communicationConnector2, rBreakPointWireViewModel.EndPoint2);
				}
			}
		}

		static void ConnectUnitsWithBreakPointsWithinSingleSystem(SystemViewModel principleSystem, WireGroup wireGroup)
		{
			List<IndoorViewModel> indoors = wireGroup.Items.Cast<IndoorViewModel>()
				.Where(i => i.System == principleSystem)
				.OrderByDescending(indoor => indoor.Location.Y)
				.ThenBy(indoor => indoor.Location.X)
				.ToList();

			// A lone unit needs no break points.
			if (indoors.Count <= 1)
			{
				return;
			}

			#region Соединение единичных групп в построеных системах

			// Two units on one row are left to the row routing done by
			// UpdateSingleWireGroupRoutes.
			if (indoors.Count == 2)
			{
				if (indoors[0].Location.Y == indoors[1].Location.Y)
				{
					return;
				}
			}

			// firstUnit is captured before the filter below, so it stays the highest-row, leftmost
			// unit even after that unit is dropped.
			IndoorViewModel firstUnit = indoors[0];
			IndoorViewModel firstSelectedUnit = null;
			IndoorViewModel lastSelectedUnit = null;

			// A lower-Id system in the group means the first unit already has an incoming
			// cross-system stub. Likewise, a higher-Id system marks the last unit.
			if (wireGroup.Items.Cast<IndoorViewModel>().Any(i => i.System.Id < principleSystem.Id))
			{
				firstSelectedUnit = indoors.First();
			}

			if (wireGroup.Items.Cast<IndoorViewModel>().Any(i => i.System.Id > principleSystem.Id))
			{
				lastSelectedUnit = indoors.Last();
			}

			// Units with two or more group wire ends are already fully connected and are dropped.
			indoors = indoors.Where(indoor => indoor.GetEndPoints(typeof(GroupWireViewModel)).Count() <= 1).ToList();

			bool previousUnitIsLone = false;
			foreach (Pair<IndoorViewModel> pair in indoors.EnumerateItemPairs())
			{
				IndoorViewModel item1 = pair.First;
				IndoorViewModel item2 = pair.Second;
				// Counts are re-read on each pair because break points added earlier raise them.
				// An item2 joined in the previous pair may now be full.
				int item1EndPoints = item1.GetEndPoints(typeof(GroupWireViewModel)).Count();
				if (item1EndPoints > 1)
				{
					previousUnitIsLone = false;
					continue;
				}

				// The first unit, if it already holds one end, is skipped unless it is the
				// cross-system entry unit.
				if (item1EndPoints == 1 && item1 == firstUnit && item1 != firstSelectedUnit)
				{
					previousUnitIsLone = false;
					continue;
				}

				// item1's stub points right for the entry unit. An unconnected item1 points toward
				// item2. Otherwise it points right only when its row has no unit to its right and
				// the previous pair's second stub did not point right.
				bool toRight1 = item1 == firstSelectedUnit || (item1EndPoints == 0 ? item1.Location.X < item2.Location.X : !HasUnitToTheRight(item1) && !previousUnitIsLone);
				// item2's stub never points right on the last selected unit. For example,
				// unconnected units with item1.X=200 and item2.X=100 give toRight1 false and
				// toRight2 true.
				bool toRight2 = item2 != lastSelectedUnit && (item2.GetEndPoints(typeof(GroupWireViewModel)).Count() == 0 ? item1.Location.X > item2.Location.X : HasUnitToTheLeft(item2));
				previousUnitIsLone = toRight2;
				CreateBreakPointsWithinSingleSystem(item1, toRight1, item2, toRight2);
			}

			#endregion
		}

		/// <summary>
		/// Counts only same-system units of the unit's own group on exactly the same Y; an
		/// ungrouped unit has no neighbours.
		/// </summary>
		static bool HasUnitToTheLeft(IndoorViewModel indoor)
		{
			if (!indoor.HasGroup)
			{
				return false;
			}

			if (indoor.WireGroup.Items.Cast<IndoorViewModel>().Where(i => i.System == indoor.System)
				  .Any(i => i.Location.Y == indoor.Location.Y && i.Location.X < indoor.Location.X))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Mirror of HasUnitToTheLeft for units with a larger X.
		/// </summary>
		static bool HasUnitToTheRight(IndoorViewModel indoor)
		{
			if (!indoor.HasGroup)
			{
				return false;
			}

			if (indoor.WireGroup.Items.Cast<IndoorViewModel>().Where(i => i.System == indoor.System)
				  .Any(i => i.Location.Y == indoor.Location.Y && i.Location.X > indoor.Location.X))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Builds one wire from two three-point stubs. Each stub's tip is replaced, and the two
		/// tips become the halves of a single BreakPointViewModel. The path runs item1, its bend,
		/// the break point, item2's bend, then item2.
		/// </summary>
		static void CreateBreakPointsWithinSingleSystem(IndoorViewModel item1, bool toRight1, IndoorViewModel item2, bool toRight2)
		{
			var breakpointViewModel = new GroupWireViewModel();

			List<CommunicationPointViewModel> pointsList1 = CreateGroupWirePointsPathForBreakPoint(item1, toRight1);
			List<CommunicationPointViewModel> pointsList2 = CreateGroupWirePointsPathForBreakPoint(item2, toRight2);

			CommunicationPointViewModel item1Point = pointsList1[2];
			CommunicationPointViewModel item2Point = pointsList2[2];

			pointsList1.RemoveAt(2);
			pointsList2.RemoveAt(2);
			pointsList1.Add(new BreakPointViewModel(new CommunicationPointViewModel(item1Point.Location), new CommunicationPointViewModel(item2Point.Location)));

			// Reversed so the path ends at item2's connection, matching EndPoint2.
			pointsList2.Reverse();
			pointsList1.AddRange(pointsList2);
			breakpointViewModel.AddPointsRange(pointsList1);

			item1.System.RecordAddViewModelAction(breakpointViewModel);
			item1.System.RecordConnectAction(item1, breakpointViewModel.EndPoint1);
			item1.System.RecordConnectAction(item2, breakpointViewModel.EndPoint2);
		}

		/// <summary>
		/// Builds a stub whose break point's second half is offset from the tip by one fifth of a
		/// minor step. Example with step 10 and tip (120,90): the offset is -2 in X and +2 in Y to
		/// the right, giving (118,92), or -2 in Y to the left, giving (118,88).
		/// </summary>
		static GroupWireViewModel CreateBreakPointBetweenSystems(IndoorViewModel item, bool toRight)
		{
			var breakpointViewModel = new GroupWireViewModel();
			List<CommunicationPointViewModel> pointsList = CreateGroupWirePointsPathForBreakPoint(item, toRight);

			CommunicationPointViewModel itemPoint = pointsList[2];

			pointsList.RemoveAt(2);
			var breakPointViewmodel = new BreakPointViewModel(new CommunicationPointViewModel(itemPoint.Location), new CommunicationPointViewModel(itemPoint.Location.Add((item.System.MinorGridStep / -5), (item.System.MinorGridStep / 5) * (toRight ? 1 : -1))));
			pointsList.Add(breakPointViewmodel);
			breakpointViewModel.AddPointsRange(pointsList);
			item.System.RecordAddViewModelAction(breakpointViewModel);
			// Only EndPoint1 is connected here; callers join EndPoint2 to a connector.
			item.System.RecordConnectAction(item, breakpointViewModel.EndPoint1);
			return breakpointViewModel;
		}

		/// <summary>
		/// The connector is added and connected directly, not through recorded actions. The stub
		/// itself is still recorded by CreateBreakPointBetweenSystems.
		/// </summary>
		public static void GenerateFakePrincipleCrossSystemConnector(this IndoorViewModel indoor, bool toRightDirection)
		{
			GroupWireViewModel wireViewModel = CreateBreakPointBetweenSystems(indoor, toRightDirection);
			var communicationConnector = new GroupWireConnectorViewModel();
			indoor.System.AddCommunicationConnector(communicationConnector);
			communicationConnector.Connect(wireViewModel.EndPoint2);
		}

		/// <summary>
		/// Returns the connection point, a point one minor step up and one sideways, then a further
		/// step sideways at that height. Example with step 10 and connection (100,200) going right:
		/// (100,200), (110,190), (120,190).
		/// </summary>
		static List<CommunicationPointViewModel> CreateGroupWirePointsPathForBreakPoint(IndoorViewModel indoorFrom, bool fromLeftToRightDirection)
		{
			var returnPoints =  new List<CommunicationPointViewModel>();
			int directionMultiplier = fromLeftToRightDirection ? 1 : -1;
			var points = new List<Point>
				{
					(Point)indoorFrom.GroupWireConnection.Location,
					new Point((int)indoorFrom.GroupWireConnection.Location.X + directionMultiplier * indoorFrom.System.MinorGridStep, (int)indoorFrom.GroupWireConnection.Location.Y - indoorFrom.System.MinorGridStep),
					new Point((int)indoorFrom.GroupWireConnection.Location.X + directionMultiplier * indoorFrom.System.MinorGridStep * 2, (int)indoorFrom.GroupWireConnection.Location.Y - indoorFrom.System.MinorGridStep),
				};
			returnPoints.Add(new CommunicationPointViewModel(points[0]));
			returnPoints.Add(new CommunicationPointViewModel(points[1]));
			returnPoints.Add(new CommunicationPointViewModel(points[2]));

			return returnPoints;
		}

		/// <summary>
		/// Keeps only the router's first two and last two points, which drops its middle. A break
		/// point is inserted between them when the wire is broken. Router output with fewer than
		/// four points gives an empty list, and a null result gives a straight two-point wire.
		/// </summary>
		static IEnumerable<CommunicationPointViewModel> CreateGroupWirePointsPath(SystemViewModel principleSystem, IndoorViewModel indoorFrom, IndoorViewModel indoorTo, IEnumerable<Point> unitsOccupiedPoints)
		{
			var pointsList = new List<CommunicationPointViewModel>();
			IEnumerable<Point> linePoints = new PathRouter(principleSystem.MinorGridStep)
				.GetWirePathPoints((Point)indoorFrom.GroupWireConnection.Location, (Point)indoorTo.GroupWireConnection.Location, true, true, unitsOccupiedPoints, Direction.HorizontalFirst);
			if (linePoints != null)
			{
				List<Point> points = linePoints.ToList();
				if (points.Count >= 4)
				{
					Point point0 = points[0];
					Point point1 = points[1];
					Point point3 = points[points.Count - 2];
					Point point4 = points[points.Count - 1];

					pointsList.Add(new CommunicationPointViewModel(point0));
					pointsList.Add(new CommunicationPointViewModel(point1));

					if (IsBrokenGroupWire(principleSystem, indoorFrom, indoorTo))
					{
						// Example with step 10, point0 (100,200), point1 (110,190), point3
						// (190,190), point4 (200,200): point2 is (120,190) and point2c is
						// (180,190), each one step inside the bends.
						Point point2 = point1.Add(point1.X > point0.X ? principleSystem.MinorGridStep : -principleSystem.MinorGridStep, 0);
						Point point2c = point3.Add(point3.X < point4.X ? -principleSystem.MinorGridStep : principleSystem.MinorGridStep, 0);
						pointsList.Add(new BreakPointViewModel(new CommunicationPointViewModel(point2), new CommunicationPointViewModel(point2c)));
					}

					pointsList.Add(new CommunicationPointViewModel(point3));
					pointsList.Add(new CommunicationPointViewModel(point4));
				}
			}
			else
			{
				pointsList.Add(new CommunicationPointViewModel((Point)indoorFrom.GroupWireConnection.Location));
				pointsList.Add(new CommunicationPointViewModel((Point)indoorTo.GroupWireConnection.Location));
			}

			return pointsList;
		}

		/// <summary>
		/// Units on different rows always get a break point. On one row, they get one only when a
		/// grouped unit of the system sits strictly between them in X.
		/// </summary>
		static bool IsBrokenGroupWire(SystemViewModel principleSystem, IndoorViewModel indoorFrom, IndoorViewModel indoorTo)
		{
			if (MathUtils.Equals(indoorFrom.Location.Y, indoorTo.Location.Y))
			{
				IndoorViewModel leftIndoor = indoorFrom;
				IndoorViewModel rightIndoor = indoorTo;
				if (indoorFrom.Location.X > indoorTo.Location.X)
				{
					leftIndoor = indoorTo;
					rightIndoor = indoorFrom;
				}

				return principleSystem.IndoorViewModels.Cast<IndoorViewModel>().Any(indoor =>
				{
					if (MathUtils.Equals(indoor.Location.Y, leftIndoor.Location.Y) &&
						leftIndoor.Location.X < indoor.Location.X &&
						indoor.Location.X < rightIndoor.Location.X)
					{
						return indoor.HasGroup;
					}

					return false;
				});
			}

			return true;
		}
		#endregion
	}
}
