/*
 * Builds projects from view models, turns them into ProjectData with ProjectWriter, saves that
 * through ProjectFile to a temporary zip and loads it back, then checks the result either as raw
 * data or after ProjectReader rebuilds the view models. A lazily built TSApplication is shared by
 * all tests and is installed as TSApplication.Instance by NewProject, and Indoor reads its unit
 * data from that instance. Save and RewriteManifest work on the saved zip, the second editing its
 * manifest so the loader sees a foreign application or an older file version. Each test deletes
 * its temporary file in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Ionic.Zip;
using LanriDor;
using Vrf;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels;
using Xunit;
using Mounting = Vrf.Presentation.ViewModels.Mounting;
using Principle = Vrf.Presentation.ViewModels.Principle;

namespace Tests.VrfPersistence
{
    public class ProjectFileTests
    {
        sealed class CompanyValues : RealProxy
        {
            public CompanyValues() : base(typeof(ICompanySpecificValues)) { }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                // A call to get_CompanyName becomes "CompanyName", and that name is then the
                // returned value.
                string name = call.MethodName.Replace("get_", "");
                object value = name == "InternalFilesDirectory" ? Path.GetTempPath() : name;
                // Returns the value with no out arguments, keeping the caller's logical call
                // context.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the XML data is
        /// found next to the tests folder and the source tree must exist when the tests run.
        /// </summary>
        static string XmlFolder([CallerFilePath] string path = "")
        {
            return Path.Combine(Path.GetDirectoryName(path), "..", "..", "LanriDor", "XML");
        }

        /// <summary>
        /// Built once, on the first read of Value, and shared by every test in this class; loading
        /// the XML data is the costly step.
        /// </summary>
        static readonly Lazy<TSApplication> Shared = new Lazy<TSApplication>(() =>
        {
            // Installs the proxy only when no constants are set, so values set elsewhere in the
            // process are kept.
            if (CompanyRelatedConstants.Constants == null)
                CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
            // An empty resource table: these tests read no texts.
            var texts = new MemoryStream();
            new System.Resources.ResourceWriter(texts).Generate();
            // Rewinds so TSApplication reads the table from the start rather than from its end.
            texts.Position = 0;
            // Both XML streams are closed as soon as the constructor returns.
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                return new TSApplication("English", texts, data, schema);
        });

        static ProjectViewModel NewProject()
        {
            // Reassigned on every call because the other test class installs its own shared
            // application in the same static Instance.
            TSApplication.Instance = Shared.Value;
            return new ProjectViewModel(new TProject()) { ProjectName = "P1", Designer = "D1" };
        }

        static SystemModel NewSystemModel()
        {
            return new SystemModel(new TSystem());
        }

        static IndoorModel Indoor(string model)
        {
            // Resolves the indoor's catalogue data by model name from the loaded XML data.
            return new IndoorModel(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(model) });
        }

        /// <summary>
        /// Adds a two-point pipe and attaches EndPoint1 to from and EndPoint2 to to, so argument
        /// order fixes the pipe's direction, which the end point checks in the round-trip test rely
        /// on.
        /// </summary>
        static void Pipe(Principle.SystemViewModel system, Principle.ItemViewModel from, Principle.ItemViewModel to)
        {
            var pipe = new Principle.PipeViewModel();
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(from.Location));
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(to.Location));
            system.AddViewModel(pipe);
            from.Connect(pipe.EndPoint1);
            to.Connect(pipe.EndPoint2);
        }

        /// <summary>
        /// Saves to a new temporary file and returns its path; the caller deletes it.
        /// </summary>
        static string Save(ProjectData data, string background = null)
        {
            string path = Path.GetTempFileName();
            // When background is given, its file is stored in the project under that path through
            // SaveBackground before Save writes the zip; a null resource in using is simply
            // skipped.
            using (var plan = background != null ? new FileStream(background, FileMode.Open, FileAccess.Read) : null)
            using (var file = new ProjectFile(data))
            {
                if (plan != null)
                    file.SaveBackground(background, plan);
                file.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Reads the text of the zip's vrf.manifest entry, replaces it with change(text),
        /// optionally adds one extra UTF-8 entry, and saves the zip in place.
        /// </summary>
        static void RewriteManifest(string path, Func<string, string> change, string entry = null, string entryText = null)
        {
            using (var zip = ZipFile.Read(path))
            {
                string manifest;
                using (var reader = new StreamReader(zip["vrf.manifest"].OpenReader()))
                    manifest = reader.ReadToEnd();
                zip.UpdateEntry("vrf.manifest", Encoding.UTF8.GetBytes(change(manifest)));
                if (entry != null)
                    zip.AddEntry(entry, Encoding.UTF8.GetBytes(entryText));
                zip.Save();
            }
        }

        [Fact]
        public void SavedProjectOpensWithTheSameSystemUnitsAndPipes()
        {
            // Layout: outdoor at (0,0), branch 80 below it, and two identical indoors at (-80,160)
            // and (80,160) fed from the branch.
            var project = NewProject();
            var system = new Principle.SystemViewModel(NewSystemModel()) { SystemName = "S1" };
            project.AddSystem(system);
            var outdoor = new Principle.OutdoorViewModel(new OutdoorModel(new TOutdoor { Model = "MU-10A" })) { Location = new Point(0, 0) };
            var branch = new Principle.PipeBranchViewModel { Location = new Point(0, 80) };
            var indoor1 = new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(-80, 160) };
            var indoor2 = new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(80, 160) };
            foreach (var item in new Principle.ItemViewModel[] { outdoor, branch, indoor1, indoor2 })
                system.AddViewModel(item);
            Pipe(system, outdoor, branch);
            Pipe(system, branch, indoor1);
            Pipe(system, branch, indoor2);

            string path = Save(ProjectWriter.Write(project));
            try
            {
                using (var file = ProjectFile.Load(path))
                {
                    var read = ProjectReader.Read(file.ProjectData);

                    Assert.Equal("P1", read.ProjectName);
                    var readSystem = Assert.IsType<Principle.SystemViewModel>(Assert.Single(read.Systems));
                    Assert.Equal("S1", readSystem.SystemName);
                    var readOutdoor = Assert.Single(readSystem.ViewModels.OfType<Principle.OutdoorViewModel>());
                    Assert.Equal("MU-10A", readOutdoor.Model.ModelName);
                    // Both indoors share a model, so they are told apart by X: the one at -80
                    // sorts first and the one at 80 second.
                    var readIndoors = readSystem.ViewModels.OfType<Principle.IndoorViewModel>().OrderBy(i => i.Location.X).ToList();
                    Assert.Equal(new[] { "CS-56A", "CS-56A" }, readIndoors.Select(i => i.Model.ModelName));
                    Assert.Equal(new Point(80, 160), readIndoors[1].Location);
                    var readBranch = Assert.Single(readSystem.ViewModels.OfType<Principle.PipeBranchViewModel>());

                    var pipes = readSystem.ViewModels.OfType<Principle.PipeViewModel>().ToList();
                    Assert.Equal(3, pipes.Count);
                    // Items are compared by reference, so each pipe end must be relinked to the
                    // very view models the reader created.
                    Assert.Contains(pipes, p => p.EndPoint1.Item == readOutdoor && p.EndPoint2.Item == readBranch);
                    Assert.Contains(pipes, p => p.EndPoint1.Item == readBranch && p.EndPoint2.Item == readIndoors[0]);
                    Assert.Contains(pipes, p => p.EndPoint1.Item == readBranch && p.EndPoint2.Item == readIndoors[1]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedPipePointsKeepTheirPointType()
        {
            var project = NewProject();
            var system = new Principle.SystemViewModel(NewSystemModel()) { SystemName = "S1" };
            project.AddSystem(system);
            var outdoor = new Principle.OutdoorViewModel(new OutdoorModel(new TOutdoor { Model = "MU-10A" })) { Location = new Point(0, 0) };
            var indoor = new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(0, 160) };
            system.AddViewModel(outdoor);
            system.AddViewModel(indoor);
            Pipe(system, outdoor, indoor);

            string path = Save(ProjectWriter.Write(project));
            try
            {
                using (var file = ProjectFile.Load(path))
                {
                    // Checks the stored data directly, without ProjectReader; a two-point pipe
                    // saves two Simple points.
                    var pipe = Assert.Single(Assert.Single(file.ProjectData.Systems).Items.OfType<PipeData>());
                    Assert.Equal(new[] { PointType.Simple, PointType.Simple }, pipe.Points.Select(p => p.PointType).ToArray());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Saves a project holding only model's indoor and returns the indoor read back; change may
        /// edit the ProjectData between writing and saving. The file is closed and deleted before
        /// the result reaches the caller.
        /// </summary>
        static Principle.IndoorViewModel SaveAndOpenOneIndoor(IndoorModel model, Action<ProjectData> change = null)
        {
            var project = NewProject();
            var system = new Principle.SystemViewModel(NewSystemModel()) { SystemName = "S1" };
            project.AddSystem(system);
            system.AddViewModel(new Principle.IndoorViewModel(model) { Location = new Point(0, 160) });

            var data = ProjectWriter.Write(project);
            change?.Invoke(data);
            string path = Save(data);
            try
            {
                using (var file = ProjectFile.Load(path))
                    return Assert.Single(Assert.Single(ProjectReader.Read(file.ProjectData).Systems).ViewModels.OfType<Principle.IndoorViewModel>());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void IndoorKeepsItsZoneControllerApartFromItsZone()
        {
            var model = Indoor("CS-56A");
            // Distinct values, 1 and 2, so a swap of the two fields or a shared field would show
            // after reading.
            model.ZoneId = 1;
            model.ZoneControllerId = 2;

            var read = SaveAndOpenOneIndoor(model);

            Assert.Equal(1, read.ZoneId);
            Assert.Equal(2, read.ZoneControllerId);
        }

        [Fact]
        public void IndoorSavedWithoutAClassOpens()
        {
            // Clears Class on the stored indoor to check that reading still finds the model.
            var read = SaveAndOpenOneIndoor(Indoor("CS-56A"), data => Assert.Single(data.Systems[0].Items.OfType<IndoorData>()).Class = null);

            Assert.Equal("CS-56A", read.Model.ModelName);
        }

        [Fact]
        public void ManifestOfAnotherApplicationIsNoProject()
        {
            string path = Save(ProjectWriter.Write(NewProject()));
            try
            {
                // "<application>" becomes "<application>Other ", so the application name no longer
                // matches and Load throws InvalidDataException.
                RewriteManifest(path, m => m.Replace("<application>", "<application>Other "));

                Assert.Throws<InvalidDataException>(() => ProjectFile.Load(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FirstFileVersionKeepsEachPlanUnderItsSystemIndex()
        {
            var project = NewProject();
            var mounting = new Mounting.SystemViewModel(NewSystemModel(), true);
            project.AddSystem(mounting);
            // A GUID in the name keeps concurrent runs from sharing a plan file.
            string plan = Path.Combine(Path.GetTempPath(), "floor" + Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(plan, "plan 1");
            mounting.ActiveSystemPart.BackgroundPath = plan;

            string path = Save(ProjectWriter.Write(project), plan);
            try
            {
                using (var file = ProjectFile.Load(path))
                {
                    // A fresh save reports file version 1 and finds the background by the plan's
                    // full path.
                    Assert.Equal(1, file.Manifest.FileVersion);
                    Assert.Equal("plan 1", new StreamReader(file.GetSystemBackground(plan)).ReadToEnd());
                    var read = Assert.IsType<Mounting.SystemViewModel>(Assert.Single(ProjectReader.Read(file.ProjectData).Systems));
                    Assert.Equal(plan, Assert.Single(read.SystemParts).BackgroundPath);
                }

                // The trailing "<" limits the match to the value 1; an entry "0/" plus the plan's
                // file name is added as a version 0 file would hold it.
                RewriteManifest(path, m => m.Replace("<file-version>1<", "<file-version>0<"), "0/" + Path.GetFileName(plan), "plan 0");
                using (var file = ProjectFile.Load(path))
                {
                    Assert.Equal(0, file.Manifest.FileVersion);
                    // Under version 0 the lookup by path returns null and the plan is found under
                    // the system index "0".
                    Assert.Null(file.GetSystemBackground(plan));
                    Assert.Equal("plan 0", new StreamReader(file.GetSystemBackground("0")).ReadToEnd());
                }
            }
            finally
            {
                File.Delete(path);
                File.Delete(plan);
            }
        }
    }
}
