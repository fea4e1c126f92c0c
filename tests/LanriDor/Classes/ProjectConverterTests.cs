/*
 * Checks how legacy project objects become view models. One test converts a TProject with one
 * system and checks that the result keeps its units. The other copies an indoor and checks that it
 * pastes back into a system of the same kind but not when the FS Multi flag differs. Both tests
 * first open the shared catalogue and ExtraData, since the model lookups by name and the default
 * parameters come from them.
 */
using System.IO;
using System.Linq;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Persistence;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.LanriDor.Classes
{
    public class ProjectConverterTests
    {
        private static void OpenApplication()
        {
            TestCatalogue.Open();
            ExtraData.Initialize();
        }

        [Fact]
        public void ALegacySystemOpensWithItsOutdoorAndIndoorAndTheDefaultWaterOutletTemperature()
        {
            OpenApplication();
            // The indoor's data object is looked up by model name in the catalogue opened above.
            TSData catalogue = TSApplication.Instance.TALVATOData;
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = catalogue.getIndoorDataObjectByModel("CS-71A"), XPos = 3, YPos = 2 });
            legacy.AddSystem(system);

            ProjectViewModel project = legacy.ToAdvanced();

            SystemViewModelBase converted = project.Systems.Last();
            Assert.Single(converted.OutdoorViewModels);
            IIndoorViewModel indoor = Assert.Single(converted.IndoorViewModels);
            // Nothing in the legacy indoor sets a water outlet temperature, so the converted one
            // must carry the configured default.
            Assert.Equal(ExtraData.GetParam<float>(SimpleDataParams.DefaultCoolingWaterOutletTemperature), indoor.Model.CoolingWaterOutletTemperature);
        }
    
        [Fact]
        public void ACopiedIndoorPastesIntoALikeSystemButNotIntoAnFsMultiOne()
        {
            OpenApplication();
            var project = new ProjectViewModel(new TProject());
            var system = new Vrf.Presentation.ViewModels.Principle.SystemViewModel(new SystemModel(new TSystem()));
            project.AddSystem(system);
            var indoor = new Vrf.Presentation.ViewModels.Principle.IndoorViewModel(new IndoorModel(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A") }));
            system.AddViewModel(indoor);

            // Copying the single indoor yields one IndoorData entry in the paste data.
            var copied = new SystemElementViewModel[] { indoor }.GetDataObject(system).GetCopyPasteData();

            Assert.IsType<Vrf.Persistence.Data.IndoorData>(Assert.Single(copied.Data));
            System.Text.StringBuilder message;
            Assert.True(system.CanPaste(copied, out message));
            // Making the flag differ from the target's FsMulti makes the paste refused, with a
            // bulleted reason in the message.
            copied.IsFsmSystem = !system.FsMulti;
            Assert.False(system.CanPaste(copied, out message));
            Assert.Contains("\u2022 ", message.ToString());
        }
    }
}
