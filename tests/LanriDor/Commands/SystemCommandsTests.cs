using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Commands;
using Vrf.Presentation.ViewModels;
using Xunit;
using MountingSystem = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using PrincipleSystem = Vrf.Presentation.ViewModels.Principle.SystemViewModel;

namespace Tests.LanriDor.Commands
{
    /// <summary>The main window's commands on a system: convert its layout or pipe type, clone it.</summary>
    public class SystemCommandsTests
    {
        [Fact]
        public void ConvertingAPrincipleSystemToMountingAddsAMountingSystemWithItsUnits()
        {
            Assert.Equal("Mounting MU-10A CS-71A", Run(ToMounting));
        }

        [Fact]
        public void ConvertingAMountingSystemToPrincipleAddsAPrincipleSystemWithItsUnits()
        {
            Assert.Equal("Principle MU-10A CS-71A", Run(ToPrinciple));
        }

        [Fact]
        public void CloningASystemAddsACopyWithItsUnitsAndDrawsIt()
        {
            Assert.Equal("2 Principle MU-10A CS-71A drawn", Run(Clone));
        }

        [Fact]
        public void ConvertingTheDrawnSystemTo3PipeAndBackPutsInItsValveBoxesAndTakesThemOutAndKeepsAnOutdoor()
        {
            // Each way with the range the dialog offers first: the three-pipe range's MR-10A, then MU-10A of the first range.
            Assert.Equal("True 1 MR-10A CS-71A / False 0 MU-10A CS-71A", Run(ConvertPipes));
        }

        [Fact]
        public void DeletingAnIndoorOfASystemWhoseOutdoorsFitNoCombinationRemovesJustTheIndoor()
        {
            Assert.Equal("MU-10A MU-10A / ", Run(RemoveIndoor));
        }

        private static string Run(CrossAppDomainDelegate job)
        {
            // The main window reads its catalogue, translations and pictures beside itself.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(SystemCommandsTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("commands", null, setup);
            try
            {
                domain.DoCallBack(job);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// A project with one principle system (outdoor MU-10A, as many as asked, indoor CS-71A), with the unit pictures the
        /// program loads at start. No system tab is opened: Mono fails to make a drawing panel again in a
        /// later domain, so the jobs make the drawings as the panels would, through the drawing provider.
        /// </summary>
        private static SystemViewModelBase Open(int outdoors = 1)
        {
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            TImages.loadImages();
            var indoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A");
            var legacy = new TProject { ProjectName = "Office" };
            var legacySystem = new TSystem();
            for (int i = 0; i < outdoors; i++)
                legacySystem.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            legacySystem.DrawingObjects.Add(new TIndoor { IndoorDataObject = indoor, XPos = 3, YPos = 2 });
            legacy.AddSystem(legacySystem);
            var system = legacy.ToAdvanced().Systems.Single();
            // Already active when a main window comes to watch it, so the window opens no tab for it.
            system.Project.ActiveSystem = system;
            return system;
        }

        private static string Describe(SystemViewModelBase system)
        {
            return system.SystemType + " " + string.Join(" ", system.OutdoorViewModels.Select(o => o.ModelName)) + " " + string.Join(" ", system.IndoorViewModels.Select(i => i.ModelName));
        }

        private static void ToMounting()
        {
            var system = Open();
            SystemCommand.ConvertToMounting.Execute(system);
            AppDomain.CurrentDomain.SetData("result", Describe(system.Project.Systems.OfType<MountingSystem>().Single()));
        }

        private static void ToPrinciple()
        {
            var system = Open();
            SystemCommand.ConvertToMounting.Execute(system);
            SystemCommand.ConvertToPrinciple.Execute(system.Project.Systems.OfType<MountingSystem>().Single());
            AppDomain.CurrentDomain.SetData("result", Describe(system.Project.Systems.OfType<PrincipleSystem>().Single(s => s != system)));
        }

        private static void Clone()
        {
            var system = Open();
            SystemCommand.Clone.Execute(system);
            var clone = system.Project.Systems.Last();
            // As the copy's tab shows it.
            bool drawn = DrawingProvider.Drawings.Get((PrincipleSystem)clone) != null;
            AppDomain.CurrentDomain.SetData("result", system.Project.Systems.Count + " " + Describe(clone) + (drawn ? " drawn" : " not drawn"));
        }

        private static void RemoveIndoor()
        {
            // Two MU-10A: no outdoor combination of their range lists that pair.
            var system = (PrincipleSystem)Open(2);
            // The user selects the indoor on the system's drawing and presses Delete.
            var drawing = DrawingProvider.Drawings.Get(system);
            ((DrawingElementViewModel)system.IndoorViewModels.Single()).Selected = true;
            SystemCommand.RemoveSelectedItems.Execute(new SelectedItemsParam(drawing, system, system.SelectedItems));
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", system.OutdoorViewModels.Select(o => o.ModelName)) + " / " + string.Join(" ", system.IndoorViewModels.Select(i => i.ModelName)));
        }

        private static void ConvertPipes()
        {
            var system = Open();
            // Piped as the wizard pipes a new system.
            ((PrincipleSystem)system).DoAutomaticPiping();
            using (var main = new TfrmMain(new string[0]))
            {
                main.ChangeCurrentProject(system.Project);
                // The system's drawing, as its tab holds it.
                DrawingProvider.Drawings.Get((PrincipleSystem)system);
                // The user keeps the offered outdoor range and presses OK.
                EventHandler user = (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        ((IButtonControl)form.AcceptButton).PerformClick();
                };
                Application.Idle += user;
                try
                {
                    main.ConvertSystemCommand.Execute(system);
                    string threePipe = system.ThreePipe + " " + system.Model.Solenoids.Count() + " " + string.Join(" ", system.OutdoorViewModels.Concat<IUnitViewModel>(system.IndoorViewModels).Select(u => u.ModelName));
                    main.ConvertSystemCommand.Execute(system);
                    string twoPipe = system.ThreePipe + " " + system.Model.Solenoids.Count() + " " + string.Join(" ", system.OutdoorViewModels.Concat<IUnitViewModel>(system.IndoorViewModels).Select(u => u.ModelName));
                    AppDomain.CurrentDomain.SetData("result", threePipe + " / " + twoPipe);
                }
                finally
                {
                    Application.Idle -= user;
                }
            }
        }
    }
}
