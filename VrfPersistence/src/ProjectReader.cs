/*
 * Rebuilds a project view model from deserialized project data. Read first builds the project with
 * its name, designer, controls XML and rooms. It then binds a mounting reader and a principle
 * reader to that project in static fields and adds each system that CreateSystems yields, and
 * finally clears those fields. CreateSystems sends each system record to the reader for its
 * runtime type and applies legacy conversions before resuming calculations. Group routes are
 * rebuilt only after every system has been added.
 */
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Vrf.Persistence
{
    public static class ProjectReader
    {
        /// <summary>
        /// Set only while Read runs and null before and after each call; being static, they are
        /// shared by all callers.
        /// </summary>
        private static MountingSystemReader _mountingSystemReader;
        private static PrincipleSystemReader _principleSystemReader;

        public static ProjectViewModel Read(ProjectData projectData)
        {
            if (projectData == null) throw new ArgumentNullException("projectData");

            try
            {
                var project = GetProject(projectData);
                // The readers are created after GetProject because each needs the project that the
                // systems will belong to.
                _mountingSystemReader = new MountingSystemReader(project);
                _principleSystemReader = new PrincipleSystemReader(project);

                if (projectData.Systems != null)
                {
                    // CreateSystems is an iterator, so its body runs during this loop while the
                    // reader fields are still set.
                    foreach (var system in CreateSystems(projectData, project))
                        project.AddSystem(system);

                    // If any principle system asks for V-shaped group wires, the routes of all
                    // groups are recomputed once, after every system exists.
                    if (projectData.Systems.OfType<SystemPrincipleData>().Any(sysData => sysData.ConvertStraightGroupWiresToVShaped))
                    {
                        project.UpdateAllGroupRoutes();
                    }
                }

                return project;
            }
            finally
            {
                // Cleared even when reading throws, so the readers do not keep a half-built
                // project.
                _mountingSystemReader = null;
                _principleSystemReader = null;
            }
        }

        /// <summary>
        /// Rooms are added here, before Read creates any system; a null ControlsXmlSpec yields an
        /// empty StringBuilder.
        /// </summary>
        private static ProjectViewModel GetProject(ProjectData projectData)
        {
            // create the model
            LanriDor.TProject model = new LanriDor.TProject();

            // create the project view model instance
            ProjectViewModel projectViewModel = new ProjectViewModel(model)
            {
                ProjectName = projectData.Name,
                Designer = projectData.Designer,
                ControlsXml = new StringBuilder(projectData.ControlsXmlSpec),
            };

            ReadRooms(projectData, projectViewModel);

            return projectViewModel;
        }

        private static void ReadRooms(ProjectData projectData, ProjectViewModel project)
        {
            // A null room list leaves the project without rooms instead of failing.
            if (projectData.Rooms != null)
            {
                foreach (RoomData roomData in projectData.Rooms)
                {
                    ReadRoom(roomData, project);
                }
            }
        }

        private static void ReadRoom(RoomData roomData, ProjectViewModel project)
        {
            // Each numeric measurement is cast to float for the view model, so values may lose
            // precision.
            var room = new RoomViewModel
            {
                Height = (float)roomData.Height,
                Length = (float)roomData.Length,
                RequiredHeating = (float)roomData.RequiredHeating,
                RequiredSensible = (float)roomData.RequiredSensible,
                RequiredTotal = (float)roomData.RequiredTotal,
                RoomName = roomData.Name,
                Width = (float)roomData.Width,
                CoolingDb = (float)roomData.CoolingDb,
                CoolingRh = (float)roomData.CoolingRh,
                CoolingWb = (float)roomData.CoolingWb,
                HeatingDb = (float)roomData.HeatingDb,
            };

            project.AddRoom(room);
        }

        private static IEnumerable<SystemViewModelBase> CreateSystems(ProjectData projectData, ProjectViewModel project)
        {
            var systems = projectData.Systems;

            // create the system view model instances
            foreach (var systemData in systems)
            {
                // Each record is tested against the two system data types, and a record of any
                // other type produces no system.
                var mountSystemData = systemData as SystemMountingData;
                if (mountSystemData != null)
                {
                    var system = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)_mountingSystemReader.GetSystemViewModel(mountSystemData, project);
                    // Calculations resume only after the ball-valve conversion has been applied.
                    system.ConvertLegacyBallValves();

                    system.Model.ResumeCalculations();

                    yield return system;
                    continue;
                }

                var principleSystemData = systemData as SystemPrincipleData;
                if (principleSystemData != null)
                {
                    var system = (Vrf.Presentation.ViewModels.Principle.SystemViewModel)_principleSystemReader.GetSystemViewModel(principleSystemData, project);
                    // This per-system wire flag is applied before the ball-valve conversion and is
                    // separate from the group-wire flag that Read checks.
                    if (principleSystemData.ConvertStraghtWiresToVShaped) 
                        system.ConvertStraghtWiresToVShaped();
                    system.ConvertLegacyBallValves();
                    system.Model.ResumeCalculations();

                    yield return system;
                    continue;
                }
            }
        }
    }
}
