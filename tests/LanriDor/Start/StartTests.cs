/*
 * Checks company values and program start-up. The standard controller depends on the system
 * series, the version string has the requested number of parts, and the assembly loader serves
 * only its listed names. A full main-window start runs in a separate AppDomain whose base is the
 * test assembly's folder, so the catalogue is read from there. That domain hands its outcome back
 * as one formatted string through SetData and is unloaded afterwards.
 */
using System;
using System.IO;
using System.Reflection;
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
            // GetUninitializedObject runs no constructor, so fsMulti is the only field set and
            // every other field keeps its default.
            fsMulti.fsMulti = true;
            // This system's fsMulti stays false, which selects the other controller.
            var vrf = (TSystem)FormatterServices.GetUninitializedObject(typeof(TSystem));

            Assert.Equal(values.contFSM_CZ_RT1, values.GetStandartController(fsMulti));
            Assert.Equal(values.contRCS_TM80BG, values.GetStandartController(vrf));
        }

        [Fact]
        public void SoftwareVersionHasTheAskedPartsAfterTheProgramName()
        {
            var values = new CompanySpecificValues();

            string version = values.GetSoftwareVersion(3, false);
            // Asking for three parts yields exactly three dot-separated pieces, and passing true
            // only adds the "LanriDor " prefix.
            Assert.Equal(3, version.Split('.').Length);
            Assert.Equal("LanriDor " + version, values.GetSoftwareVersion(3, true));
            // The internal files directory must already exist where the tests run.
            Assert.True(Directory.Exists(values.InternalFilesDirectory));
        }

        [Fact]
        public void AssemblyLoaderServesOnlyTheLibrariesItLists()
        {
            // A name not on the list yields null instead of an exception.
            Assert.Null(AssemblyLoader.Load("Pelveza"));
            // Listed, but this build does not embed it: the runtime's own probing loads it instead.
            Assert.Throws<FileNotFoundException>(() => AssemblyLoader.Load("Talvato.CalculationObjects"));
        }

        [Fact]
        public void TheMainWindowStartsOnItsCatalogueAndMakesAnEmptyProject()
        {
            // The program reads its catalogue, translations and images beside itself: the start
            // runs in a domain based where the build copied them.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(StartTests).Assembly.Location) };
            AppDomain domain = AppDomain.CreateDomain("start", null, setup);
            try
            {
                // DoCallBack runs the static method inside the new domain; results come back only
                // through the domain's data slots.
                domain.DoCallBack(StartAsProgramMainDoes);
                // The expected string reads: catalogue loaded, zero systems in the new project,
                // close succeeded, no current project left.
                Assert.Equal("True 0 True null", domain.GetData("result"));
            }
            finally
            {
                // Unloading in finally discards the domain's windows and static state even when an
                // assertion fails.
                AppDomain.Unload(domain);
            }
        }

        private static void StartAsProgramMainDoes()
        {
            // The company constants are set before the main window is built, the same order the
            // program's own start uses.
            CompanyRelatedConstants.Constants = new CompanySpecificValues();
            using (var main = new TfrmMain(new string[0]))
            {
                // Loading counts as done only if the data checksums passed and at least one
                // outdoor division was read.
                bool loaded = main.TALVATOApplication.TALVATOData.dataMD5ChecksOK && main.TALVATOApplication.TALVATOData.outdoorDivisions.Count > 0;
                // As the new-project command does before its wizard opens.
                typeof(TfrmMain).GetMethod("NewProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "Office" });
                int systems = main.CurrentProject.Systems.Count;
                // CloseProject's return value reports whether the close went through; afterwards
                // CurrentProject is expected to be null.
                bool closed = main.CloseProject(main.CurrentProject);
                AppDomain.CurrentDomain.SetData("result", string.Format("{0} {1} {2} {3}", loaded, systems, closed, main.CurrentProject == null ? "null" : "open"));
            }
        }
    }
}
