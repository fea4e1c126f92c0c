/*
 * Turns a TProject design model into a ProjectData object graph for saving, one SystemData per
 * system, each holding its rooms and a flat list of items and connections. Write creates three
 * static lookup maps, walks the project through GetProjectData, and clears the maps in a finally
 * block. Each unit, branch, solenoid and adaptor is registered in _createdItems as it is produced,
 * so pipes and wires produced later can point at those same data objects for their endpoints.
 * Because the maps are static fields, a nested or concurrent call to Write would reset and share
 * them with the running call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Persistence;
using Vrf.Persistence.Data;
using LanriDor.Design;

namespace LanriDor.Persistence
{
	internal sealed class ProjectWriter
	{
		/// <summary>
		/// Maps each model item to the data object written for it. GetSystemItemData reads it by
		/// indexer, so connection endpoints must have been registered earlier in the same Write
		/// call. Entries persist across systems within one call, so an endpoint written in an
		/// earlier system also resolves.
		/// </summary>
		private static Dictionary<object, SystemItemData> _createdItems;
		/// <summary>
		/// Caches RoomData per room, so a room reached from a system's room list and from an
		/// indoor's RoomInfo ends up as one shared RoomData object.
		/// </summary>
		private static Dictionary<object, RoomData> _rooms;
		/// <summary>
		/// Caches SystemData per system model; a null result is cached too.
		/// </summary>
		private static Dictionary<object, SystemData> _systems;

		public static ProjectData Write(TProject project)
		{
			if (project == null)
			{
				throw new ArgumentNullException("project");
			}
			// The maps are rebuilt on every call so entries from a previous project cannot be
			// matched.
			_createdItems = new Dictionary<object, SystemItemData>(new DataEqualityComparer());
			_rooms = new Dictionary<object, RoomData>(new DataEqualityComparer());
			_systems = new Dictionary<object, SystemData>(new DataEqualityComparer());
			try
			{
				ProjectData projectData = GetProjectData(project);
				return projectData;
			}
			finally
			{
				// Runs even when conversion throws, so the static fields never keep references to
				// the last project's model.
				_createdItems = null;
				_rooms = null;
				_systems = null;
			}
		}

		private static ProjectData GetProjectData(TProject project)
		{
			ProjectData projectDatum = new ProjectData()
			{
				Designer = project.Designer,
				Name = project.ProjectName
			};
			if (project.controlsXmlSpec != null)
			{
				// Stored as the spec's ToString text; when the spec is null the field is left
				// unassigned.
				projectDatum.ControlsXmlSpec = project.controlsXmlSpec.ToString();
			}
			// When systems is null, Systems is left unassigned rather than set to an empty array.
			if (project.systems != null)
			{
				IList<SystemModel> systemModels = project.SystemModels;
				projectDatum.Systems = new SystemData[systemModels.Count];
				for (int i = 0; i < systemModels.Count; i++)
				{
					SystemData systemData = GetSystemData(systemModels[i]);
					projectDatum.Systems[i] = systemData;
				}
			}
			return projectDatum;
		}

		private static SystemData GetSystemData(SystemModel system)
		{
			SystemData systemMountingData;
			// Returns the cached result when this system was already converted.
			if (_systems.TryGetValue(system, out systemMountingData))
			{
				return systemMountingData;
			}
			// Any SystemType other than Mounting or Referral leaves systemMountingData null from
			// the failed TryGetValue, and that null is what gets cached and returned.
			if (system.SystemType == SystemType.Mounting)
			{
				systemMountingData = GetSystemMountingData(system);
			}
			else if (system.SystemType == SystemType.Referral)
			{
				systemMountingData = GetSystemPrincipleData(system);
			}
			_systems.Add(system, systemMountingData);
			return systemMountingData;
		}

		/// <summary>
		/// Fills the fields common to both system kinds and builds the system's rooms and item
		/// list; both GetSystemPrincipleData and GetSystemMountingData call it after creating their
		/// subtype.
		/// </summary>
		private static void SetBaseSystemData(SystemModel system, SystemData systemData)
		{
			systemData.EquivalentRatio = system.EquivalentRatio;
			systemData.FsMulti = system.FsMulti;
			systemData.Id = system.Id;
			systemData.SystemNumber = system.SystemNo;
			systemData.LengthOrHeightChanged = system.LengthOrHeightChanged;
			systemData.Name = system.SystemName;
			systemData.PaintPipeCodes = system.PaintPipeCodes;
			systemData.PaintPipeLengths = system.PaintPipeLengths;
			systemData.ShowBranchModels = system.ShowBranchModels;
			systemData.ShowCorrectedCoolingValues = system.ShowCorrectedCoolingValues;
			systemData.ShowCorrectedHeatingValues = system.ShowCorrectedHeatingValues;
			systemData.ShowDistributedCoolingValues = system.ShowDistributedCoolingValues;
			systemData.ShowDistributedHeatingValues = system.ShowDistributedHeatingValues;
			systemData.SplitSystem = system.SplitSystem;
			systemData.SplitSystemType = system.SplitSystemType;
			systemData.ThreePipe = system.ThreePipe;
			systemData.SNetNumber = system.SNetNumber;
			systemData.IsPipesUpsizedManualyForMini = system.IsPipesUpsizedManualyForMini;
			// Cooling and heating conditions are copied independently; a missing group leaves its
			// four fields unassigned.
			if (system.DesignConditions != null)
			{
				if (system.DesignConditions.cooling != null)
				{
					systemData.CoolingIndoorDryBulb = system.DesignConditions.cooling.indoorDryBulb;
					systemData.CoolingIndoorWetBulb = system.DesignConditions.cooling.indoorWetBulb;
					systemData.CoolingIndoorRh = system.DesignConditions.cooling.indoorRH;
					systemData.CoolingOutdoorDryBulb = system.DesignConditions.cooling.outdoorDryBulb;
				}
				if (system.DesignConditions.heating != null)
				{
					systemData.HeatingOutdoorDryBulb = system.DesignConditions.heating.outdoorDryBulb;
					systemData.HeatingOutdoorWetBulb = system.DesignConditions.heating.outdoorWetBulb;
					systemData.HeatingOutdoorRh = system.DesignConditions.heating.outdoorRH;
					systemData.HeatingIndoorDryBulb = system.DesignConditions.heating.indoorDryBulb;
				}
			}
			if (system.Rooms != null)
			{
				systemData.Rooms = new RoomData[system.Rooms.Count];
				for (int i = 0; i < system.Rooms.Count; i++)
				{
					// Each element is cast to TRoom, so a room of another type throws
					// InvalidCastException here.
					RoomData roomData = GetRoomData((TRoom)system.Rooms[i]);
					systemData.Rooms[i] = roomData;
				}
			}

			// Order matters: AddRange fully enumerates each lazy sequence, so every unit, branch,
			// solenoid and adaptor is in _createdItems before CreateCommunication looks up
			// connection endpoints.
			List<PersistenceData> persistenceDatas = new List<PersistenceData>();
			persistenceDatas.AddRange(CreateUnits(system));
			persistenceDatas.AddRange(CreatePipeLayerItems(system));
			persistenceDatas.AddRange(CreateWireLayerItems(system));
			persistenceDatas.AddRange(CreateCommunication(system));
			systemData.Items = persistenceDatas.ToArray();
		}

		private static SystemPrincipleData GetSystemPrincipleData(SystemModel system)
		{
			SystemPrincipleData systemDatum = new SystemPrincipleData();
			SetBaseSystemData(system, systemDatum);
			return systemDatum;
		}

		private static SystemMountingData GetSystemMountingData(SystemModel system)
		{
			// When the system's drawing is not a MountingDrawing this returns null before
			// SetBaseSystemData, so none of that system's rooms or items are written or
			// registered.
			MountingDrawing drawing = SystemDrawing.GetDrawing(system) as MountingDrawing;
			if (drawing == null)
			{
				return null;
			}
			SystemMountingData systemMountingData;
			SystemMountingData systemMountingDatum = new SystemMountingData()
			{
				BackgroundDocumentPath = drawing.BackgroundPath,
				Scale = drawing.Scale,
				StyleData = new StyleData()
				{
					BackgroundColor = drawing.BackgroundColor
				}
			};
			systemMountingData = systemMountingDatum;
			SetBaseSystemData(system, systemMountingData);
			// Opacity is only copied when a background image exists; otherwise the field keeps its
			// default.
			if (drawing.BackgroundImage != null)
			{
				systemMountingData.BackgroundImageOpacity = drawing.BackgroundImage.Opacity;
			}
			return systemMountingData;
		}

		private static RoomData GetRoomData(TRoom room)
		{
			RoomData roomDatum;
			// A room already written returns the same RoomData instance, keeping references
			// shared.
			if (_rooms.TryGetValue(room, out roomDatum))
			{
				return roomDatum;
			}
			roomDatum = new RoomData()
			{
				CoolingDb = room.coolingDB,
				CoolingRh = room.coolingRH,
				CoolingWb = room.coolingWB,
				HeatingDb = room.heatingDB,
				Height = room.Height,
				Length = room.Length,
				Name = room.RoomName,
				RequiredHeating = room.RequiredHeating,
				RequiredSensible = room.RequiredSensible,
				RequiredTotal = room.RequiredTotal,
				Width = room.Width
			};
			_rooms.Add(room, roomDatum);
			return roomDatum;
		}

		/// <summary>
		/// Lazy iterator: items are registered only as the caller enumerates. Dictionary.Add throws
		/// ArgumentException if the same model (by the map's comparer) is produced twice, for
		/// example a unit listed in two systems.
		/// </summary>
		private static IEnumerable<PersistenceData> CreateUnits(SystemModel systemModel)
		{
			foreach (IndoorModel indoor in systemModel.Indoors)
			{
				var indoorData = GetIndoorData(indoor);
				_createdItems.Add(indoor, indoorData);
				yield return indoorData;
			}
			foreach (OutdoorModel outdoor in systemModel.Outdoors)
			{
				var outdoorData = GetOutdoorData(outdoor);
				_createdItems.Add(outdoor, outdoorData);
				yield return outdoorData;
			}
		}

		private static IEnumerable<PersistenceData> CreatePipeLayerItems(SystemModel systemModel)
		{
			foreach (PipeBranchModel pipeBranch in systemModel.PipeBranchs)
			{
				// Headers get a HeaderData carrying their four control points; every other branch
				// gets a plain PipeBranchData with only its location.
				if (pipeBranch is HeaderModel)
				{
					var headerData = GetSystemItemData<HeaderData>((IVrfItemModel)pipeBranch);
					headerData.BottomControlPoint = (Point3D)(((HeaderModel)pipeBranch).BottomControlPoint);
					headerData.LeftControlPoint = (Point3D)(((HeaderModel)pipeBranch).LeftControlPoint);
					headerData.RightControlPoint = (Point3D)(((HeaderModel)pipeBranch).RightControlPoint);
					headerData.TopControlPoint = (Point3D)(((HeaderModel)pipeBranch).TopControlPoint);
					_createdItems.Add(pipeBranch, headerData);
					yield return headerData;
				}
				else
				{
					var pipeBranchData = GetSystemItemData<PipeBranchData>(pipeBranch);
					_createdItems.Add(pipeBranch, pipeBranchData);
					yield return pipeBranchData;
				}
			}
			foreach (SolenoidModel solenoid in systemModel.Solenoids)
			{
				var solenoidData = GetSystemItemData<SolenoidData>(solenoid);
				_createdItems.Add(solenoid, solenoidData);
				yield return solenoidData;
			}
		}

		private static IEnumerable<PersistenceData> CreateWireLayerItems(SystemModel systemModel)
		{
			foreach (WireBranchModel wireBranch in systemModel.WireBranchs)
			{
				var wireBranchData = GetSystemItemData<WireBranchData>(wireBranch);
				_createdItems.Add(wireBranch, wireBranchData);
				yield return wireBranchData;
			}
			foreach (InterfaceAdaptorModel interfaceAdaptor in systemModel.InterfaceAdaptors)
			{
				var interfaceAdaptorData = GetSystemItemData<InterfaceAdaptorData>(interfaceAdaptor);
				// Adaptors additionally record their SCtype as Type.
				interfaceAdaptorData.Type = interfaceAdaptor.SCtype;
				_createdItems.Add(interfaceAdaptor, interfaceAdaptorData);
				yield return interfaceAdaptorData;
			}
		}

		/// <summary>
		/// Pipes, control wires and group wires are not registered in _createdItems; they only
		/// refer to registered items through their endpoints.
		/// </summary>
		private static IEnumerable<PersistenceData> CreateCommunication(SystemModel systemModel)
		{
			foreach (PipeModel pipe in systemModel.Pipes)
			{
				yield return GetCommunicationData<PipeData>(pipe);
			}
			foreach (ControlWireModel controlWire in systemModel.ControlWires)
			{
				yield return GetCommunicationData<ControlWireData>(controlWire);
			}
			foreach (GroupWireModel groupWire in systemModel.GroupWires)
			{
				yield return GetCommunicationData<GroupWireData>(groupWire);
			}
		}

		private static SystemItemData GetSystemItemData(IVrfItemModel vrfItem)
		{
			// The indexer throws KeyNotFoundException when the item was never produced in this
			// Write call.
			return _createdItems[vrfItem];
		}

		private static IndoorData GetIndoorData(IndoorModel indoor)
		{
			IndoorData indoorDatum = new IndoorData()
			{
				ControlId = indoor.ZoneControllerId,
				Extension = indoor.IsExtension,
				FanSpeed = indoor.FanSpeed,
				Elevation = indoor.Elevation,
				InterfaceAdaptorForFsm = indoor.InterfaceAdaptorForFsm,
				Location = (Point3D)indoor.Location,
				MainController = indoor.MainController,
				Model = indoor.Data.model,
				OffCoilTemperature = indoor.OffCoilTemperature,
				OffCoilTemperatureControl = indoor.OffCoilTemperatureControl,
				RemoteSensor = indoor.RemoteSensor,
				Rotation = indoor.Rotation,
				ScheduleTimer = indoor.ScheduleTimer,
				SpecialisedWirelessMain = indoor.SpecialisedWirelessMain,
				SpecialisedWirelessSub = indoor.SpecialisedWirelessSub,
				SubController = indoor.SubController,
				T10 = indoor.T10,
				UnitNumber = indoor.UnitNumber,
				ZoneId = indoor.ZoneId,
				HasExpansionValve = indoor.HasExpansionValve,
				RunningCurrent = indoor.AhuRunningCurrent,
				InputPower = indoor.AhuInputPower,
				FusedIsolator = indoor.AhuFusedIsolator,
				InsideDiameter = indoor.InsideDiameter,
				DistanceBetweenTubeSheets = indoor.DistanceBetweenTubeSheets,
				NumberOfPaths = indoor.NumberOfPaths,
				NumberOfSteps = indoor.NumberOfSteps,
				NumberOfRows = indoor.NumberOfRows,
				CoolingWaterTemperature = indoor.CoolingWaterOutletTemperature,
				HeatingWaterTemperature = indoor.HeatingWaterOutletTemperature,
				UseFreshAir = indoor.UseFreshAir,
				UseDefaultPowerParameters = indoor.UseDefaultPowerParameters,
				AirVolumeOfAhu = indoor.AirVolumeOfAhu,
				AhuLength = indoor.AhuLength,
				AhuWidth = indoor.AhuWidth,
				AhuHeight = indoor.AhuHeight
			};
			// Room data comes from the shared cache, so an indoor and its system's room list refer
			// to the same RoomData.
			if (!object.ReferenceEquals(indoor.RoomInfo, null))
			{
				indoorDatum.Room = GetRoomData(indoor.RoomInfo);
			}
			// Indoors without a wire group get GroupId -1 and IsMaster is left unassigned.
			if (!object.ReferenceEquals(indoor.WireGroup, null))
			{
				indoorDatum.GroupId = indoor.WireGroup.Id;
				indoorDatum.IsMaster = indoor.WireGroup.IsMaster(indoor);
			}
			else
			{
				indoorDatum.GroupId = -1;
			}
			return indoorDatum;
		}

		private static OutdoorData GetOutdoorData(OutdoorModel outdoor)
		{
			OutdoorData outdoorDatum = new OutdoorData()
			{
				Elevation = outdoor.Elevation,
				Extension = outdoor.IsExtension,
				Location = (Point3D)outdoor.Location,
				Model = outdoor.ModelName,
				Rotation = outdoor.Rotation
			};
			return outdoorDatum;
		}

		/// <summary>
		/// Creates the data object and sets only Location; callers set any subtype fields after it
		/// returns.
		/// </summary>
		private static T GetSystemItemData<T>(IVrfItemModel vrfItem)
			where T : SystemItemData, new()
		{
			T t;
			t = new T()
			{
				Location = (Point3D)vrfItem.Location
			};
			return t;
		}

		private static T GetCommunicationData<T>(IVrfCommunicationModel vrfCommunication)
			where T : CommunicationData, new()
		{
			T t = new T();
			if (vrfCommunication.StartPointConnectedItem != null)
			{
				t.FirstConnectedItem = GetSystemItemData(vrfCommunication.StartPointConnectedItem);
			}
			if (vrfCommunication.EndPointConnectedItem != null)
			{
				t.SecondConnectedItem = GetSystemItemData(vrfCommunication.EndPointConnectedItem);
			}
			t.Length = vrfCommunication.Length;

			t.Points = GetCommunicationItems(vrfCommunication).ToArray();
			return t;
		}

		/// <summary>
		/// Converts each point on a pipe or wire, choosing the data type from the point's runtime
		/// type.
		/// </summary>
		private static IEnumerable<CommunicationPointData> GetCommunicationItems(IVrfCommunicationModel vrfCommunication)
		{
			foreach (CommunicationPointModel communication in vrfCommunication.Points)
			{
				// Break points are tested before ball valves; a point of any other type falls back
				// to a plain CommunicationPointData with elevation, location and type only.
				var breakPointModel = communication as BreakPointModel;
				var ballValveModel = communication as BallValveModel;
				if (breakPointModel != null)
				{
					yield return GetBreakPointData(breakPointModel);
				}
				else if (ballValveModel != null)
				{
					yield return GetBallValveData(ballValveModel);
				}
				else
				{
					yield return GetCommunicationItemData(communication);
				}
			}
		}

		private static CommunicationPointData GetCommunicationItemData(CommunicationPointModel communicationPoint)
		{
			return new CommunicationPointData()
			{
				Elevation = communicationPoint.Elevation,
				Location = (Point3D)communicationPoint.Location,
				PointType = communicationPoint.Type
			};
		}

		/// <summary>
		/// Carries the same three values as a plain point; only the data type distinguishes a ball
		/// valve when read back.
		/// </summary>
		private static BallValveData GetBallValveData(BallValveModel ballValve)
		{
			return new BallValveData()
			{
				Elevation = ballValve.Elevation,
				Location = (Point3D)ballValve.Location,
				PointType = ballValve.Type
			};
		}

		/// <summary>
		/// Both end points of the break are converted with GetCommunicationItemData whatever their
		/// runtime type, so they are always stored as plain points.
		/// </summary>
		private static BreakPointData GetBreakPointData(BreakPointModel breakPoint)
		{
			BreakPointData breakPointData;
			breakPointData = new BreakPointData()
			{
				Elevation = breakPoint.Elevation,
				FirstPoint = GetCommunicationItemData(breakPoint.FirstPoint),
				SecondPoint = GetCommunicationItemData(breakPoint.SecondPoint),
				Id = breakPoint.Id,
				Length = breakPoint.Length,
				Location = (Point3D)breakPoint.Location,
				PointType = breakPoint.Type
			};
			return breakPointData;
		}
	}
}
