/*
 * Converts communication view models, such as pipes, into CommunicationData for storage and back
 * again. There are two parallel sets of methods, one for the Mounting view models and one for the
 * Principle view models. Saving creates the data object, copies the length, turns each point view
 * model into point data by its runtime type and, for PipeData, records the solenoid slot used at
 * each end. Loading creates the view model by reflection, adds its points in stored order, then
 * connects the two items to its end points, using the stored slots for solenoids. Principle
 * loading first rewrites the slots of solenoids flagged IsV21orV22 from point positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels;
using MountingViewModels = Vrf.Presentation.ViewModels.Mounting;
using PrincipleViewModels = Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Persistence.DataConverters {
    public static class CommunicationDataConverter {
        #region Get Mounting Communication Data

        /// <summary>
        /// Builds Mounting save data. ToArray runs the lazy point iterator at once, so Points holds
        /// a snapshot of the view model's points at call time.
        /// </summary>
        public static T GetCommunicationData<T>(MountingViewModels.CommunicationViewModel vrfCommunication, SystemItemData item1, SystemItemData item2)
            where T : CommunicationData, new() {
            var communicationData = new T {
                FirstConnectedItem = item1,
                SecondConnectedItem = item2,
                Length = vrfCommunication.Length,
                Points = GetCommunicationItems(vrfCommunication).ToArray()
            };

            // Slots are only resolved for PipeData, and any other T keeps its default slot values.
            // The cast below assumes a PipeData result is only requested for a PipeViewModel,
            // because any other view model yields null and the IsIncreasingPipe read throws.
            if(communicationData is PipeData) {
                communicationData.FirstConnectedItemSlot = GetSlotNo(vrfCommunication, vrfCommunication.EndPoint1);
                communicationData.SecondConnectedItemSlot = GetSlotNo(vrfCommunication, vrfCommunication.EndPoint2);

                (communicationData as PipeData).IsIncreasingPipe = (vrfCommunication as MountingViewModels.PipeViewModel).IsIncreasingPipe;
            }

            return communicationData;
        }

        #endregion

        #region GET Principle Communication Data

        /// <summary>
        /// Principle counterpart of the Mounting overload. It differs only in the view model types
        /// and in the point conversion that GetCommunicationItems picks by overload.
        /// </summary>
        public static T GetCommunicationData<T>(PrincipleViewModels.CommunicationViewModel vrfCommunication, SystemItemData item1, SystemItemData item2)
            where T : CommunicationData, new() {
            var communicationData = new T {
                FirstConnectedItem = item1,
                SecondConnectedItem = item2,
                Length = vrfCommunication.Length,
                Points = GetCommunicationItems(vrfCommunication).ToArray()
            };

            if(communicationData is PipeData) {
                communicationData.FirstConnectedItemSlot = GetSlotNo(vrfCommunication, vrfCommunication.EndPoint1);
                communicationData.SecondConnectedItemSlot = GetSlotNo(vrfCommunication, vrfCommunication.EndPoint2);

                (communicationData as PipeData).IsIncreasingPipe = (vrfCommunication as PrincipleViewModels.PipeViewModel).IsIncreasingPipe;
            }

            return communicationData;
        }

        #endregion

        #region Slot No

        /// <summary>
        /// Returns 0 when the end point is missing or its item is not a solenoid, so 0 serves both
        /// as "no slot" and as the first slot. Otherwise the solenoid reports which of its slots
        /// holds this communication.
        /// </summary>
        private static int GetSlotNo(CommunicationViewModelBase communicationViewModelBase, Vrf.Presentation.IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint) {
            var slotNo = 0;

            if(endPoint != null) {
                var solenoidState = endPoint.Item as ISolenoidViewModel;
                if(solenoidState != null) {
                    slotNo = solenoidState.GetSlotNo(communicationViewModelBase);
                }
            }

            return slotNo;
        }

        #endregion

        #region Get Mounting VrfCommunication

        public static TCommunicationModel GetMountingCommunication<TCommunicationModel>(CommunicationData communicationData, IItemViewModel item1, IItemViewModel item2, MountingViewModels.SystemViewModel systemModel)
            where TCommunicationModel : MountingViewModels.CommunicationViewModel {
            // TCommunicationModel has no new() constraint, so a type without a public
            // parameterless constructor fails here at run time (MissingMethodException) rather
            // than at compile time.
            var vrfCommunication = (TCommunicationModel)Activator.CreateInstance(typeof(TCommunicationModel));
            vrfCommunication.Length = communicationData.Length;

            // When the created view model is a pipe, communicationData must be PipeData, or the
            // as-cast gives null and the property read throws.
            if(vrfCommunication is MountingViewModels.PipeViewModel) {
                (vrfCommunication as MountingViewModels.PipeViewModel).IsIncreasingPipe = (communicationData as PipeData).IsIncreasingPipe;
            }


            // Points are appended one by one in their stored order, so the saved sequence of
            // points and break points is reproduced as it was.
            foreach(var communicationItem in CreateCommunicationPoints(communicationData.Points, systemModel)) {
                vrfCommunication.AddPointLast(communicationItem);
            }

            // A null item leaves EndPoint1 unconnected. Solenoids are attached to the slot saved
            // in FirstConnectedItemSlot, and every other item uses a plain Connect.
            if(item1 != null) {
                if(item1 is ISolenoidViewModel) {
                    (item1 as ISolenoidViewModel).ConnectToSlot(vrfCommunication.EndPoint1, communicationData.FirstConnectedItemSlot);
                }
                else {
                    item1.Connect(vrfCommunication.EndPoint1);
                }
            }

            // Same rule as for item1, applied to EndPoint2 with SecondConnectedItemSlot.
            if(item2 != null) {
                if(item2 is ISolenoidViewModel) {
                    (item2 as ISolenoidViewModel).ConnectToSlot(vrfCommunication.EndPoint2, communicationData.SecondConnectedItemSlot);
                }
                else {
                    item2.Connect(vrfCommunication.EndPoint2);
                }
            }

            return vrfCommunication;
        }

        /// <summary>
        /// Lazily maps each stored point to a Mounting view model by runtime type. Break points and
        /// ball valves get their own view models, and any other data type falls back to a plain
        /// point, which keeps only location and elevation.
        /// </summary>
        private static IEnumerable<MountingViewModels.CommunicationPointViewModel> CreateCommunicationPoints(IEnumerable<CommunicationPointData> communicationItems, MountingViewModels.SystemViewModel systemModel) {
            foreach(var data in communicationItems) {
                var breakPointData = data as BreakPointData;
                if(breakPointData != null) {
                    yield return GetBreakPoint(breakPointData, systemModel);
                }
                else {
                    var ballValveData = data as BallValveData;
                    if(ballValveData != null) {
                        yield return GetBallValve(ballValveData, systemModel);
                    }
                    else {
                        yield return GetCommunicationPoint(data, systemModel);
                    }
                }
            }
        }

        private static MountingViewModels.CommunicationPointViewModel GetCommunicationPoint(CommunicationPointData communicationPointData, MountingViewModels.SystemViewModel systemModel) {
            // Location is cast to Point2D, so only the planar part is passed in, while Elevation
            // is restored separately from the data.
            return new MountingViewModels.CommunicationPointViewModel(systemModel, (Point2D)communicationPointData.Location) { Elevation = communicationPointData.Elevation };
        }

        private static MountingViewModels.BallValveViewModel GetBallValve(BallValveData ballValveData, MountingViewModels.SystemViewModel systemModel) {
            return new MountingViewModels.BallValveViewModel(systemModel, (Point2D)ballValveData.Location);
        }

        /// <summary>
        /// The two inner points are rebuilt as plain points before the break point wraps them. Id
        /// and Length come from the data, so a reloaded break point keeps its identity and length.
        /// </summary>
        private static MountingViewModels.BreakPointViewModel GetBreakPoint(BreakPointData breakPointData, MountingViewModels.SystemViewModel systemModel) {
            var firstPoint = GetCommunicationPoint(breakPointData.FirstPoint, systemModel);
            var secondPoint = GetCommunicationPoint(breakPointData.SecondPoint, systemModel);

            return new MountingViewModels.BreakPointViewModel(systemModel, firstPoint, secondPoint) {
                Id = breakPointData.Id,
                Length = breakPointData.Length
            };
        }

        #endregion

        #region Get Mounting Communication Data

        /// <summary>
        /// Save-side mirror of CreateCommunicationPoints, with the same type order. Break point and
        /// ball valve are tested before the plain fallback, and any other point subtype is saved as
        /// plain point data.
        /// </summary>
        private static IEnumerable<CommunicationPointData> GetCommunicationItems(MountingViewModels::CommunicationViewModel vrfCommunication) {
            foreach(var communicationItem in vrfCommunication.Points) {
                var breakPoint = communicationItem as MountingViewModels.BreakPointViewModel;
                if(breakPoint != null) {
                    yield return GetBreakPointData(breakPoint);
                }
                else {
                    var ballValve = communicationItem as MountingViewModels.BallValveViewModel;
                    if(ballValve != null) {
                        yield return GetBallValveData(ballValve);
                    }
                    else {
                        yield return GetCommunicationItemData(communicationItem);
                    }
                }
            }
        }

        private static CommunicationPointData GetCommunicationItemData(MountingViewModels.CommunicationPointViewModel communicationPoint) {
            return new CommunicationPointData {
                Elevation = communicationPoint.Elevation,
                Location = communicationPoint.Location,
                PointType = communicationPoint.Type
            };
        }

        private static BallValveData GetBallValveData(MountingViewModels.BallValveViewModel ballValve) {
            return new BallValveData {
                Elevation = ballValve.Elevation,
                Location = ballValve.Location,
                PointType = ballValve.Type
            };
        }

        /// <summary>
        /// The inner FirstPoint and SecondPoint are always saved as plain point data, whatever
        /// their runtime type.
        /// </summary>
        private static BreakPointData GetBreakPointData(MountingViewModels.BreakPointViewModel breakPoint) {
            return new BreakPointData {
                Elevation = breakPoint.Elevation,
                FirstPoint = GetCommunicationItemData(breakPoint.FirstPoint),
                SecondPoint = GetCommunicationItemData(breakPoint.SecondPoint),
                Id = breakPoint.Id,
                Length = breakPoint.Length,
                PointType = breakPoint.Type
            };
        }

        #endregion

        #region Get Principle VrfCommunication

        public static TCommunicationModel GetPrincipleCommunication<TCommunicationModel>(CommunicationData communicationData, IItemViewModel item1, IItemViewModel item2)
            where TCommunicationModel : PrincipleViewModels.CommunicationViewModel {
            // The same reflection rule as in the Mounting path applies: the type needs a public
            // parameterless constructor.
            var vrfCommunication = (TCommunicationModel)Activator.CreateInstance(typeof(TCommunicationModel));
            vrfCommunication.Length = communicationData.Length;

            // This runs before the items are connected, because it rewrites FirstConnectedItemSlot
            // and SecondConnectedItemSlot in communicationData itself. The ConnectToSlot calls
            // below then use the recalculated values, and the caller's data object stays changed
            // afterwards.
            ConvertPrincipleSolenoidSlotsFromV21orV22(communicationData);

            if(vrfCommunication is PrincipleViewModels.PipeViewModel) {
                (vrfCommunication as PrincipleViewModels.PipeViewModel).IsIncreasingPipe = (communicationData as PipeData).IsIncreasingPipe;
            }

            foreach(var communicationItem in CreateCommunicationPoints(communicationData.Points)) {
                vrfCommunication.AddPointLast(communicationItem);
            }

            if(item1 != null) {
                if(item1 is ISolenoidViewModel) {
                    (item1 as ISolenoidViewModel).ConnectToSlot(vrfCommunication.EndPoint1, communicationData.FirstConnectedItemSlot);
                }
                else {
                    item1.Connect(vrfCommunication.EndPoint1);
                }
            }

            if(item2 != null) {
                if(item2 is ISolenoidViewModel) {
                    (item2 as ISolenoidViewModel).ConnectToSlot(vrfCommunication.EndPoint2, communicationData.SecondConnectedItemSlot);
                }
                else {
                    item2.Connect(vrfCommunication.EndPoint2);
                }
            }

            return vrfCommunication;
        }

        /// <summary>
        /// Non-pipe data is left untouched. For pipes, each end is recomputed only when its item is
        /// a SolenoidData with IsV21orV22 set, and other ends keep their stored slot.
        /// </summary>
        private static void ConvertPrincipleSolenoidSlotsFromV21orV22(CommunicationData communicationData) {
            var pipeData = communicationData as PipeData;

            if(pipeData == null) {
                return;
            }

            // The first item is measured against the first point and the second item against the
            // last point. Points.First() and Points.Last() throw InvalidOperationException when
            // Points is empty, so a flagged solenoid end needs at least one point.
            if(pipeData.FirstConnectedItem is SolenoidData && (pipeData.FirstConnectedItem as SolenoidData).IsV21orV22) {
                pipeData.FirstConnectedItemSlot = CalculatePrincipleSolenoidSlotNoFromV21orV22(pipeData.FirstConnectedItem as SolenoidData, pipeData.Points.First());
            }

            if(pipeData.SecondConnectedItem is SolenoidData && (pipeData.SecondConnectedItem as SolenoidData).IsV21orV22) {
                pipeData.SecondConnectedItemSlot = CalculatePrincipleSolenoidSlotNoFromV21orV22(pipeData.SecondConnectedItem as SolenoidData, pipeData.Points.Last());
            }
        }

        /// <summary>
        /// Derives a slot index from the horizontal distance between the solenoid and the pipe's
        /// end point, in steps of slotWidth. Only X is used, so vertical offset does not matter.
        /// </summary>
        private static int CalculatePrincipleSolenoidSlotNoFromV21orV22(SolenoidData connectedSolenoid, CommunicationPointData communicationPoint) {
            const double slotWidth = 16;
            
            var deltaXFromConnectedPoint = Math.Abs(connectedSolenoid.Location.X - communicationPoint.Location.X);

            // Distances under half a slot (below 8) map to slot 0. For example, a delta of 5
            // returns 0.
            if(deltaXFromConnectedPoint < slotWidth / 2.0) {
                return 0;
            }

            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one. A
            // delta of 24 gives 1.5 and returns 2, a delta of 40 gives 2.5 and returns 2, and a
            // delta of 8 passes the check above but gives 0.5 and returns 0.
            return Convert.ToInt32(deltaXFromConnectedPoint / slotWidth);
        }

        /// <summary>
        /// Principle counterpart of the Mounting point factory, with the same type order and
        /// plain-point fallback, but no system model is passed in.
        /// </summary>
        private static IEnumerable<PrincipleViewModels.CommunicationPointViewModel> CreateCommunicationPoints(IEnumerable<CommunicationPointData> communicationItems) {
            foreach(var data in communicationItems) {
                var breakPointData = data as BreakPointData;
                if(breakPointData != null) {
                    yield return GetBreakPoint(breakPointData);
                }
                else {
                    var ballValveData = data as BallValveData;
                    if(ballValveData != null) {
                        yield return GetBallValve(ballValveData);
                    }
                    else {
                        yield return GetCommunicationPoint(data);
                    }
                }
            }
        }

        private static PrincipleViewModels.CommunicationPointViewModel GetCommunicationPoint(CommunicationPointData communicationPointData) {
            // The location is cast to System.Drawing.Point, and elevation is not read, so
            // Principle points carry only a position.
            return new PrincipleViewModels.CommunicationPointViewModel((System.Drawing.Point)communicationPointData.Location);
        }

        private static PrincipleViewModels.BallValveViewModel GetBallValve(BallValveData ballValveData) {
            return new PrincipleViewModels.BallValveViewModel((System.Drawing.Point)ballValveData.Location);
        }

        /// <summary>
        /// Unlike the Mounting version, no Id or Length is restored. Only the two inner points are
        /// rebuilt.
        /// </summary>
        private static PrincipleViewModels.BreakPointViewModel GetBreakPoint(BreakPointData breakPointData) {
            var firstPoint = GetCommunicationPoint(breakPointData.FirstPoint);
            var secondPoint = GetCommunicationPoint(breakPointData.SecondPoint);
            return new PrincipleViewModels.BreakPointViewModel(firstPoint, secondPoint);
        }

        #endregion

        #region Get Principle Communication Data
        /// <summary>
        /// Save-side mirror for Principle view models. Break points, then ball valves, are tested
        /// before the plain-point fallback.
        /// </summary>
        private static IEnumerable<CommunicationPointData> GetCommunicationItems(PrincipleViewModels::CommunicationViewModel vrfCommunication) {
            foreach(var communicationItem in vrfCommunication.Points) {
                var breakPoint = communicationItem as PrincipleViewModels.BreakPointViewModel;
                if(breakPoint != null) {
                    yield return GetBreakPointData(breakPoint);
                }
                else {
                    var ballValve = communicationItem as PrincipleViewModels.BallValveViewModel;
                    if(ballValve != null) {
                        yield return GetBallValveData(ballValve);
                    }
                    else {
                        yield return GetCommunicationItemData(communicationItem);
                    }
                }
            }
        }

        /// <summary>
        /// Only the inner points and the type are stored. Elevation, Id and Length stay at their
        /// defaults in Principle data.
        /// </summary>
        private static BreakPointData GetBreakPointData(PrincipleViewModels.BreakPointViewModel breakPoint) {
            return new BreakPointData {
                FirstPoint = GetCommunicationItemData(breakPoint.FirstPoint),
                SecondPoint = GetCommunicationItemData(breakPoint.SecondPoint),
                PointType = breakPoint.Type
            };
        }

        /// <summary>
        /// The view model's location is cast to Point3D for storage. Elevation is not written,
        /// unlike in the Mounting conversion.
        /// </summary>
        private static CommunicationPointData GetCommunicationItemData(PrincipleViewModels.CommunicationPointViewModel communicationPoint) {
            return new CommunicationPointData {
                Location = (Point3D)communicationPoint.Location,
                PointType = communicationPoint.Type
            };
        }

        private static BallValveData GetBallValveData(PrincipleViewModels.BallValveViewModel ballValve) {
            return new BallValveData {
                Location = (Point3D)ballValve.Location,
                PointType = ballValve.Type
            };
        }

        #endregion
    }
}
