using System.IO;
using System.Runtime.Serialization;
using LanriDor;
using Xunit;

namespace Tests.LanriDor.Start
{
    public class StartTests
    {
        [Fact]
        public void StandardControllerFollowsTheSystemSeries()
        {
            var values = new CompanySpecificValues();
            // TSystem's constructor reads the catalogue's defaults; the rule reads only the series flag.
            var fsMulti = (TSystem)FormatterServices.GetUninitializedObject(typeof(TSystem));
            fsMulti.fsMulti = true;
            var vrf = (TSystem)FormatterServices.GetUninitializedObject(typeof(TSystem));

            Assert.Equal(values.contFSM_CZ_RT1, values.GetStandartController(fsMulti));
            Assert.Equal(values.contRCS_TM80BG, values.GetStandartController(vrf));
        }

        [Fact]
        public void SoftwareVersionHasTheAskedPartsAfterTheProgramName()
        {
            var values = new CompanySpecificValues();

            string version = values.GetSoftwareVersion(3, false);
            Assert.Equal(3, version.Split('.').Length);
            Assert.Equal("LanriDor " + version, values.GetSoftwareVersion(3, true));
            Assert.True(Directory.Exists(values.InternalFilesDirectory));
        }

        [Fact]
        public void AssemblyLoaderServesOnlyTheLibrariesItLists()
        {
            Assert.Null(AssemblyLoader.Load("Pelveza"));
            // Listed, but this build does not embed it: the runtime's own probing loads it instead.
            Assert.Throws<FileNotFoundException>(() => AssemblyLoader.Load("Talvato.CalculationObjects"));
        }
    }
}
