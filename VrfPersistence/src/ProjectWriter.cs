/*
 * Converts a project view model into serializable project data. Write sets up static caches and
 * system writers, delegates to GetProjectData, and clears every static field in a finally block,
 * so the fields hold values only during one call. Systems are sorted by Id and renumbered from 1.
 * Each is then converted by the mounting or principle writer chosen by its system type. Rooms are
 * copied in list order. The system and room caches are keyed by object identity, so a view model
 * reached twice maps to the same data object.
 */
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Persistence
{
    public sealed class ProjectWriter
    {
        /// <summary>
        /// Keyed by reference through InstanceEqualityComparer, so two distinct view models that
        /// compare equal still get separate data objects.
        /// </summary>
        private static Dictionary<object, SystemData> _systems;
        private static Dictionary<object, RoomData> _rooms;
        /// <summary>
        /// Unlike the other two caches, this one uses the key type's default equality.
        /// </summary>
        private static Dictionary<object, ProjectCommunicationConnectorData> _projectCommunicationConnectors;
        private static MountingSystemWriter _mountingSystemWriter;
        private static PrincipleSystemWriter _principleSystemWriter;

        public static ProjectData Write(ProjectViewModel project)
        {
            if (project == null) throw new ArgumentNullException("project");

            _systems = new Dictionary<object, SystemData>(new InstanceEqualityComparer<object>());
            _rooms = new Dictionary<object, RoomData>(new InstanceEqualityComparer<object>());
            _projectCommunicationConnectors = new Dictionary<object, ProjectCommunicationConnectorData>();
            _mountingSystemWriter = new MountingSystemWriter();
            _principleSystemWriter = new PrincipleSystemWriter();

            try
            {
                return GetProjectData(project);
            }
            finally
            {
                _systems = null;
                _rooms = null;
                _mountingSystemWriter = null;
                _principleSystemWriter = null;
                _projectCommunicationConnectors = null;
            }
        }

        private static ProjectData GetProjectData(ProjectViewModel project)
        {
            var projectData = new ProjectData
            {
                Designer = project.Designer,
                Name = project.ProjectName,
                ControlsXmlSpec = project.ControlsXml != null ? project.ControlsXml.ToString() : string.Empty,
            };
            if (project.Systems.Count > 0)
            {
                // Sorting by the existing Id keeps the systems' relative order before they are
                // renumbered: Ids 5, 2 and 9 sort to 2, 5, 9 and then become 1, 2, 3.
                var systems = project.Systems.OrderBy(s => s.Id).ToList();
                // create the system data
                projectData.Systems = new SystemData[systems.Count];
                for (int i = 0; i < systems.Count; i++)
                {
                    // This changes the live view models. It happens before GetSystemData, so the
                    // written data carries the new Id.
                    systems[i].Id = i + 1; // Update system id to be sequential
                    var systemData = GetSystemData(systems[i]);
                    // Every written system gets this flag, whatever its type.
                    systemData.HasProjectCommunictionConnectors = true;
                    projectData.Systems[i] = systemData;
                }
            }
            else
            {
                // A project with no systems gets a zero-length array, not null.
                projectData.Systems = new SystemData[0];
            }

            // add rooms
            if (project.Rooms != null)
            {
                // Reached only for a non-null room list; otherwise Rooms is never assigned here.
                projectData.Rooms = new RoomData[project.Rooms.Count];
                for (int i = 0; i < project.Rooms.Count; i++)
                {
                    var roomData = GetRoomData(project.Rooms[i]);
                    projectData.Rooms[i] = roomData;
                }
            }

            return projectData;
        }

        private static RoomData GetRoomData(RoomViewModel room)
        {
            RoomData roomData;
            // When the same room instance was already written, the cached object is returned, so
            // both references share one RoomData.
            if (_rooms.TryGetValue(room, out roomData))
                return roomData;

            roomData = new RoomData
                {
                    CoolingDb = room.CoolingDb,
                    CoolingRh = room.CoolingRh,
                    CoolingWb = room.CoolingWb,
                    HeatingDb = room.HeatingDb,
                    Height = room.Height,
                    Length = room.Length,
                    Name = room.RoomName,
                    RequiredHeating = room.RequiredHeating,
                    RequiredSensible = room.RequiredSensible,
                    RequiredTotal = room.RequiredTotal,
                    Width = room.Width,
                };

            _rooms.Add(room, roomData);

            return roomData;
        }

        private static ProjectCommunicationConnectorData GetProjectGroupWireConnectorData(IProjectConnector connector, ProjectViewModel project)
        {
            ProjectCommunicationConnectorData groupWiresConnector;
            // Each connector maps to a single data object that copies its connector type and Id.
            if (_projectCommunicationConnectors.TryGetValue(connector, out groupWiresConnector))
                return groupWiresConnector;

            groupWiresConnector = new ProjectCommunicationConnectorData
            {
                ConnectorType = connector.Model.ConnectorType,
                Id = connector.Id
            };

            _projectCommunicationConnectors.Add(connector, groupWiresConnector);

            return groupWiresConnector;
        }

        /// <summary>
        /// Returns the live cache during a Write call and null at any other time, because Write
        /// resets the field when it finishes.
        /// </summary>
        public static Dictionary<object, ProjectCommunicationConnectorData> GetProjectCommunicationConnectors()
        {
            return _projectCommunicationConnectors;
        }

        private static SystemData GetSystemData(SystemViewModelBase system)
        {
            SystemData systemData;
            if (_systems.TryGetValue(system, out systemData))
                return systemData;

            // The writer is chosen by the system's SystemType value.
            if (system.SystemType == Vrf.Core.SystemType.Mounting)
            {
                systemData = _mountingSystemWriter.GetSystemData(system);
            }
            else if (system.SystemType == Vrf.Core.SystemType.Principle)
            {
                systemData = _principleSystemWriter.GetSystemData(system);
            }

            _systems.Add(system, systemData);

            return systemData;
        }
    }
}
