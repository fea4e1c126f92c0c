/*
 * Rebuilds an in-memory project model from its persisted data form. Read sets up four lookup maps,
 * builds the project and clears the maps when it finishes, whether it returns or throws. Each
 * system is built in a fixed order: rooms first, then items (indoors, outdoors, branches, headers
 * and similar), then pipes and wires. Later steps find the models built earlier by looking up the
 * data objects they came from. The room and item maps are emptied at the start of every system, so
 * those references only resolve within one system.
 */
using System;
using System.Collections.Generic;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Persistence.Data;
using LanriDor.Design;

namespace LanriDor.Persistence
{
  internal sealed class ProjectReader
  {
    /// <summary>
    /// Maps each item's data object to the model built from it. GetCommunication reads this map to
    /// find the items at the two ends of a pipe or wire. It is emptied at the start of every
    /// system.
    /// </summary>
    private static Dictionary<object, IVrfItemModel> _createdItems;
    /// <summary>
    /// Maps each room's data object to its TRoom, so GetIndoor can attach an indoor to its room.
    /// </summary>
    private static Dictionary<object, TRoom> _rooms;
    /// <summary>
    /// Unlike the other maps, this one is never cleared between systems, so it holds every system
    /// built during one Read. Adding the same system data twice throws.
    /// </summary>
    private static Dictionary<object, SystemModel> _systems;
    /// <summary>
    /// Keyed by the persisted GroupId, so all indoors that share an id join the same WireGroup
    /// within one system.
    /// </summary>
    private static Dictionary<int, WireGroup> _wireGroups;

    /// <summary>
    /// The static maps exist only while this call runs, and the finally block sets them back to
    /// null on success or failure. Because they are static, every Read call uses the same four
    /// maps.
    /// </summary>
    public static TProject Read(ProjectData projectData)
    {
      if (projectData == null)
        throw new ArgumentNullException("projectData");

      // The object-keyed maps use DataEqualityComparer, so lookups match data objects by that
      // comparer rather than by default equality.
      _rooms = new Dictionary<object, TRoom>(new DataEqualityComparer());
      _createdItems = new Dictionary<object, IVrfItemModel>(new DataEqualityComparer());
      _systems = new Dictionary<object, SystemModel>(new DataEqualityComparer());
      _wireGroups = new Dictionary<int, WireGroup>();

      try
      {
        return GetProject(projectData);
      }
      finally
      {
        _rooms = null;
        _createdItems = null;
        _systems = null;
        _wireGroups = null;
      }
    }

    private static TProject GetProject(ProjectData projectData)
    {
      // ControlsXmlSpec is copied into a new StringBuilder, so later edits to the project's spec
      // leave the persisted string unchanged.
      var project = new TProject
      {
        ProjectName = projectData.Name,
        Designer = projectData.Designer,
        controlsXmlSpec = new System.Text.StringBuilder(projectData.ControlsXmlSpec)
      };


      // If there is no Systems collection, the result is a project with only its name, designer
      // and controls spec.
      if (!ReferenceEquals(projectData.Systems, null))
      {
        // CreateSystems is lazy. Each system is fully built, then added to the project and given
        // its restrictions, before the next one is read. That is why clearing the maps at the top
        // of the loop never removes anything the current system still needs.
        foreach (var system in CreateSystems(projectData, project))
        {
          project.AddSystem(system);
          // Restrictions are set up only after AddSystem, once the system belongs to the project.
          system.LegacyModel.InitializeRestrictions();
        }
      }

      return project;
    }

    /// <summary>
    /// Any system data that is neither mounting nor principle data is skipped, and no model is
    /// produced for it.
    /// </summary>
    private static IEnumerable<SystemModel> CreateSystems(ProjectData projectData, TProject project)
    {
      foreach (var systemData in projectData.Systems)
      {
        // Room, item and group references are resolved only within one system, so the maps are
        // reset before each one.
        _createdItems.Clear();
        _rooms.Clear();
        _wireGroups.Clear();

        var mountingData = systemData as SystemMountingData;
        if (mountingData != null)
        {
          yield return GetMountingSystem(mountingData, project);
          continue;
        }

        var principleData = systemData as SystemPrincipleData;
        if (principleData != null)
        {
          yield return GetPrincipleSystem(principleData, project);
        }
      }

    }

    /// <summary>
    /// Every double measurement and design temperature is narrowed to float. Very large values
    /// become infinity, and fine precision is lost.
    /// </summary>
    private static TRoom GetRoom(RoomData roomData)
    {
      var room = new TRoom
      {
        Height = (float)roomData.Height,
        Length = (float)roomData.Length,
        RequiredHeating = (float)roomData.RequiredHeating,
        RequiredSensible = (float)roomData.RequiredSensible,
        RequiredTotal = (float)roomData.RequiredTotal,
        RoomName = roomData.Name,
        Width = (float)roomData.Width,
        coolingDB = (float)roomData.CoolingDb,
        coolingRH = (float)roomData.CoolingRh,
        coolingWB = (float)roomData.CoolingWb,
        heatingDB = (float)roomData.HeatingDb
      };

      return room;
    }

    private static SystemModel GetPrincipleSystem(SystemPrincipleData systemPrincipleData, TProject project)
    {
      var system = GetBaseSystem(systemPrincipleData, project);
      system.SystemType = SystemType.Principle;
      return system;
    }

    /// <summary>
    /// GetBaseSystem has already resumed calculations when it returns. Here they are suspended
    /// again so that the scale, background path, opacity and colour are all applied before
    /// calculations run. If the drawing is not a MountingDrawing, those settings are not applied.
    /// </summary>
    private static SystemModel GetMountingSystem(SystemMountingData systemMountingData, TProject project)
    {
      var system = GetBaseSystem(systemMountingData, project);
      system.SystemType = SystemType.Mounting;

      var drawing = SystemDrawing.GetDrawing(system) as MountingDrawing;
      if (drawing != null)
      {
        system.SuspendCalculations();
        drawing.Scale = systemMountingData.Scale;
        drawing.BackgroundPath = systemMountingData.BackgroundDocumentPath;
        drawing.BackgroundImageOpacity = (float)systemMountingData.BackgroundImageOpacity;

        // If there is no StyleData, the drawing keeps its current background colour.
        if (systemMountingData.StyleData != null)
          drawing.BackgroundColor = systemMountingData.StyleData.BackgroundColor;

        system.ResumeCalculations();
      }
      return system;
    }

    /// <summary>
    /// Fills in the common system settings and design conditions, with temperatures and humidities
    /// narrowed from double to float. Calculations stay suspended while rooms, items and
    /// communications are added, and are resumed once at the end.
    /// </summary>
    private static SystemModel GetBaseSystem(SystemData systemData, TProject project)
    {
      var systemModel =
        new SystemModel
        {
          EquivalentRatio = systemData.EquivalentRatio,
          FsMulti = systemData.FsMulti,
          Id = systemData.Id,
          SystemNo = systemData.SystemNumber,
          LengthOrHeightChanged = systemData.LengthOrHeightChanged,
          SystemName = systemData.Name,
          PaintPipeCodes = systemData.PaintPipeCodes,
          PaintPipeLengths = systemData.PaintPipeLengths,
          Project = project,
          ShowBranchModels = systemData.ShowBranchModels,
          ShowCorrectedCoolingValues = systemData.ShowCorrectedCoolingValues,
          ShowCorrectedHeatingValues = systemData.ShowCorrectedHeatingValues,
          ShowDistributedCoolingValues = systemData.ShowDistributedCoolingValues,
          ShowDistributedHeatingValues = systemData.ShowDistributedHeatingValues,
          SplitSystem = systemData.SplitSystem,
          SplitSystemType = systemData.SplitSystemType,
          ThreePipe = systemData.ThreePipe,
          SNetNumber = systemData.SNetNumber,
          IsPipesUpsizedManualyForMini = systemData.IsPipesUpsizedManualyForMini,
          DesignConditions =
            new TDesignConditions
            {
              cooling =
                new TDesignConditionsCooling
                {
                  indoorDryBulb = (float)systemData.CoolingIndoorDryBulb,
                  indoorRH = (float)systemData.CoolingIndoorRh,
                  indoorWetBulb = (float)systemData.CoolingIndoorWetBulb,
                  outdoorDryBulb = (float)systemData.CoolingOutdoorDryBulb
                },
              heating =
                new TDesignConditionsHeating
                {
                  indoorDryBulb = (float)systemData.HeatingIndoorDryBulb,
                  outdoorDryBulb = (float)systemData.HeatingOutdoorDryBulb,
                  outdoorRH = (float)systemData.HeatingOutdoorRh,
                  outdoorWetBulb = (float)systemData.HeatingOutdoorWetBulb
                }
            }
        };
      systemModel.SuspendCalculations();
      // The system is registered before its contents are built. A duplicate key throws
      // ArgumentException.
      _systems.Add(systemData, systemModel);

      // Rooms must come before items, because GetIndoor looks up the indoor's room in _rooms. Two
      // identical room data objects make Add throw.
      foreach (var roomData in systemData.Rooms)
      {
        var room = GetRoom(roomData);
        _rooms.Add(roomData, room);
        systemModel.Rooms.Add(room);
      }

      // Items must come before communications, because GetCommunication looks up its end items in
      // _createdItems.
      CreateItems(systemData.Items, systemModel, project);

      CreateCommunications(systemData.Items, systemModel);

      systemModel.ResumeCalculations();

      return systemModel;
    }

    /// <summary>
    /// Only recognised item types become models. Entries that match none of the type tests,
    /// including the pipe and wire data that CreateCommunications handles, are left as null and
    /// skipped.
    /// </summary>
    private static void CreateItems(IEnumerable<PersistenceData> systemDataItems, SystemModel systemModel, TProject project)
    {
      foreach (var systemItemData in systemDataItems)
      {
        IVrfItemModel item = null;

        var item1 = systemItemData as IndoorData;
        if (!ReferenceEquals(item1, null))
        {
          item = GetIndoor(item1, systemModel);
        }
        else
        {
          var item2 = systemItemData as OutdoorData;
          if (!ReferenceEquals(item2, null))
          {
            item = GetOutdoor(item2, systemModel);
          }
          else
          {
            var item3 = systemItemData as PipeBranchData;
            if (!ReferenceEquals(item3, null))
            {
              item = GetVrfItem<PipeBranchModel>(item3, systemModel);
            }
            else
            {
              var item4 = systemItemData as SolenoidData;
              if (!ReferenceEquals(item4, null))
              {
                item = GetVrfItem<SolenoidModel>(item4, systemModel);
              }
              else
              {
                var item5 = systemItemData as WireBranchData;
                if (!ReferenceEquals(item5, null))
                {
                  item = GetVrfItem<WireBranchModel>(item5, systemModel);
                }
                else
                {
                  var interfaceAdaptorData = systemItemData as InterfaceAdaptorData;
                  if (!ReferenceEquals(interfaceAdaptorData, null))
                  {
                    // Each interface adaptor gets its own new controller. It takes the project's
                    // next available controller id and points to the system's legacy model.
                    item = new InterfaceAdaptorModel(systemModel, new TSystemController(project)
                    {
                      SCtype = 9,
                      ControllerID = project.getNextAvalibleControllerID(),
                      systemRef = systemModel.LegacyModel
                    })
                    {
                      Location = interfaceAdaptorData.Location
                    };
                  }
                  else
                  {
                    var item6 = systemItemData as HeaderData;
                    if (!ReferenceEquals(item6, null))
                      item = GetHeader(item6, systemModel);
                  }
                }
              }
            }
          }
        }

        // Only recorded items can be found later as endpoints of a pipe or wire. If an
        // unrecognised item is used as an endpoint, the lookup in GetCommunication throws.
        if (!ReferenceEquals(item, null))
        {
          _createdItems.Add(systemItemData, item);
          systemModel.AddModel(item);
        }
      }
    }

    /// <summary>
    /// This runs as a second pass over the same item list. It builds only pipes, control wires and
    /// group wires and adds them to the system. They are not recorded in _createdItems, so a
    /// communication cannot be the endpoint of another communication.
    /// </summary>
    private static void CreateCommunications(IEnumerable<PersistenceData> systemDataItems, SystemModel systemModel)
    {
      foreach (var systemItemData in systemDataItems)
      {
        IVrfCommunicationModel communicationModel = null;

        var item1 = systemItemData as PipeData;
        if (!ReferenceEquals(item1, null))
        {
          communicationModel = GetCommunication<PipeModel>(item1, systemModel);
        }
        else
        {
          var item2 = systemItemData as ControlWireData;
          if (!ReferenceEquals(item2, null))
          {
            communicationModel = GetCommunication<ControlWireModel>(item2, systemModel);
          }
          else
          {
            var item3 = systemItemData as GroupWireData;
            if (!ReferenceEquals(item3, null))
              communicationModel = GetCommunication<GroupWireModel>(item3, systemModel);
          }
        }

        if (!ReferenceEquals(communicationModel, null))
          systemModel.AddModel(communicationModel);
      }
    }

    private static IndoorModel GetIndoor(IndoorData indoorData, SystemModel systemModel)
    {

      // The indoor's catalogue data comes from the application's data singleton and is looked up
      // by the persisted model name.
      var indoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorData.Model);

      var indoor =
        new TIndoor
        {
          IndoorDataObject = indoorDataObject
        };

      var indoorModel = new IndoorModel(systemModel, indoor)
      {
        Location = indoorData.Location,
        Rotation = indoorData.Rotation
      };

      // A GroupId of -1 means the indoor is in no group. For any other id, the first indoor that
      // uses it creates the group and inserts it into the system under that id, and later indoors
      // with the same id join that group. For example, three indoors with GroupId 2 give one group
      // with three members. Any of them whose IsMaster is set is made the group's master.
      if (indoorData.GroupId != -1)
      {
        WireGroup group;
        if (!_wireGroups.TryGetValue(indoorData.GroupId, out group))
        {
          group = new WireGroup(indoorModel.SystemModel);
          systemModel.InsertGroup(group, indoorData.GroupId);
          _wireGroups.Add(indoorData.GroupId, group);
        }
        group.Add(indoorModel);
        if (indoorData.IsMaster)
          group.SetMaster(indoorModel);
        // The system's action manager is cleared after each grouped indoor is added. Indoors that
        // are not in a group skip this step.
        systemModel.ActionManager.Clear();
      }

      indoorModel.ZoneControllerId = indoorData.ControlId;
      indoorModel.IsExtension = indoorData.Extension;
      indoorModel.FanSpeed = indoorData.FanSpeed;
      indoorModel.Elevation = indoorData.Elevation;
      indoorModel.InterfaceAdaptorForFsm = indoorData.InterfaceAdaptorForFsm;
      indoorModel.MainController = indoorData.MainController;
      indoorModel.Data.model = indoorData.Model;
      indoorModel.OffCoilTemperature = indoorData.OffCoilTemperature;
      indoorModel.OffCoilTemperatureControl = indoorData.OffCoilTemperatureControl;
      indoorModel.RemoteSensor = indoorData.RemoteSensor;
      indoorModel.ScheduleTimer = indoorData.ScheduleTimer;
      indoorModel.SpecialisedWirelessMain = indoorData.SpecialisedWirelessMain;
      indoorModel.SpecialisedWirelessSub = indoorData.SpecialisedWirelessSub;
      indoorModel.SubController = indoorData.SubController;
      indoorModel.T10 = indoorData.T10;
      indoorModel.UnitNumber = indoorData.UnitNumber;
      indoorModel.ZoneId = indoorData.ZoneId;
      indoorModel.HasExpansionValve = indoorData.HasExpansionValve;
      indoorModel.AhuRunningCurrent = indoorData.RunningCurrent;
      indoorModel.AhuInputPower = indoorData.InputPower;
      indoorModel.AhuFusedIsolator = indoorData.FusedIsolator;
      indoorModel.InsideDiameter = indoorData.InsideDiameter;
      indoorModel.DistanceBetweenTubeSheets = indoorData.DistanceBetweenTubeSheets;
      indoorModel.NumberOfPaths = indoorData.NumberOfPaths;
      indoorModel.NumberOfSteps = indoorData.NumberOfSteps;
      indoorModel.NumberOfRows = indoorData.NumberOfRows;
      indoorModel.CoolingWaterOutletTemperature = indoorData.CoolingWaterTemperature;
      indoorModel.HeatingWaterOutletTemperature = indoorData.HeatingWaterTemperature;
      indoorModel.UseFreshAir = indoorData.UseFreshAir;
      indoorModel.UseDefaultPowerParameters = indoorData.UseDefaultPowerParameters;
      indoorModel.AirVolumeOfAhu = indoorData.AirVolumeOfAhu;
      indoorModel.AhuLength = indoorData.AhuLength;
      indoorModel.AhuWidth = indoorData.AhuWidth;
      indoorModel.AhuHeight = indoorData.AhuHeight;
      // The indexer throws KeyNotFoundException if the referenced room is not one of this system's
      // rooms.
      if (!ReferenceEquals(indoorData.Room, null))
        indoorModel.RoomInfo = _rooms[indoorData.Room];

      return indoorModel;
    }

    private static OutdoorModel GetOutdoor(OutdoorData outdoorData, SystemModel systemModel)
    {
      return new OutdoorModel(systemModel)
      {
        ModelName = outdoorData.Model,
        Elevation = outdoorData.Elevation,
        IsExtension = outdoorData.Extension,
        Location = outdoorData.Location,
        Rotation = outdoorData.Rotation
      };
    }

    private static HeaderModel GetHeader(HeaderData headerData, SystemModel systemModel)
    {
      return new HeaderModel(systemModel)
      {
        Location = headerData.Location,
        BottomControlPoint = headerData.BottomControlPoint,
        LeftControlPoint = headerData.LeftControlPoint,
        RightControlPoint = headerData.RightControlPoint,
        TopControlPoint = headerData.TopControlPoint
      };
    }

    /// <summary>
    /// Activator creates the model through a public constructor that takes only the SystemModel. A
    /// type without such a constructor makes the call throw MissingMethodException. Only Location
    /// is copied from the data.
    /// </summary>
    private static TItemModel GetVrfItem<TItemModel>(SystemItemData systemItemData, SystemModel systemModel) where TItemModel : IVrfItemModel
    {
      var vrfItem = (TItemModel)Activator.CreateInstance(typeof(TItemModel), new object[] { systemModel });
      vrfItem.Location = systemItemData.Location;
      return vrfItem;
    }

    /// <summary>
    /// The points are added in their persisted order. The first connected item is attached to the
    /// start connection and the second to the end connection. Either end may be null and is then
    /// left unconnected. An end that refers to an item not recorded for this system throws
    /// KeyNotFoundException.
    /// </summary>
    private static TCommunicationModel GetCommunication<TCommunicationModel>(CommunicationData communicationData, SystemModel systemModel) where TCommunicationModel : IVrfCommunicationModel
    {
      var communicationModel = (TCommunicationModel)Activator.CreateInstance(typeof(TCommunicationModel), new object[] { systemModel });
      communicationModel.Length = communicationData.Length;
      foreach (var item in CreateCommunicationPoints(communicationData.Points, systemModel))
        communicationModel.AddPointLast(item);

      if (!ReferenceEquals(communicationData.FirstConnectedItem, null))
      {
        var vrfItem1 = _createdItems[communicationData.FirstConnectedItem];
        vrfItem1.Connect(communicationModel.StartPointConnection);
      }
      if (!ReferenceEquals(communicationData.SecondConnectedItem, null))
      {
        var vrfItem2 = _createdItems[communicationData.SecondConnectedItem];
        vrfItem2.Connect(communicationModel.EndPointConnection);
      }
      return communicationModel;
    }

    /// <summary>
    /// This is lazy and yields each point as it is read. Break points and ball valves are tested
    /// first, and any other point data becomes a plain CommunicationPointModel.
    /// </summary>
    private static IEnumerable<CommunicationPointModel> CreateCommunicationPoints(IEnumerable<CommunicationPointData> communicationItems, SystemModel systemModel)
    {
      foreach (var communicationItemData in communicationItems)
      {
        var item1 = communicationItemData as BreakPointData;
        if (!ReferenceEquals(item1, null))
        {
          yield return GetBreakPoint(item1, systemModel);
        }
        else
        {
          var item2 = communicationItemData as BallValveData;
          if (!ReferenceEquals(item2, null))
          {
            yield return GetBallValve(item2, systemModel);
          }
          else
          {
            yield return GetCommunicationPoint(communicationItemData, systemModel);
          }
        }
      }
    }

    private static CommunicationPointModel GetCommunicationPoint(CommunicationPointData communicationPointData, SystemModel systemModel)
    {
      return new CommunicationPointModel(systemModel, communicationPointData.PointType, communicationPointData.Location)
      {
        Elevation = communicationPointData.Elevation
      };
    }

    private static BallValveModel GetBallValve(BallValveData ballValveData, SystemModel systemModel)
    {
      // Only the location is kept for a ball valve. Elevation and any other point fields are not
      // read.
      return new BallValveModel(systemModel, ballValveData.Location);
    }

    /// <summary>
    /// A break point is made of two ordinary points, built from FirstPoint and SecondPoint. Its id,
    /// length and location are then copied from the data.
    /// </summary>
    private static BreakPointModel GetBreakPoint(BreakPointData breakPointData, SystemModel systemModel)
    {
      var communicationPointModel1 = GetCommunicationPoint(breakPointData.FirstPoint, systemModel);
      var communicationPointModel2 = GetCommunicationPoint(breakPointData.SecondPoint, systemModel);

      return new BreakPointModel(systemModel, communicationPointModel1, communicationPointModel2)
      {
        Id = breakPointData.Id,
        Length = breakPointData.Length,
        Location = breakPointData.Location
      };
    }
  }
}
