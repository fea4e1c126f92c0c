/*
 * Exercises the Principle and Mounting view models directly: building systems of units, pipes,
 * branches, wires and connectors, then checking connections, undo through each system's
 * ActionManager, letter ids, warning resolvers, split system creation and a part's coordinate
 * transforms. A lazily built TSApplication is shared by all tests. Its resource table holds a few
 * texts, and the App property installs it as TSApplication.Instance on every read, so each helper
 * that builds a model installs it first. Several tests record a change, check the new state, then
 * call Undo once and check that the earlier state is back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LanriDor;
using Vrf;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Xunit;
using Mounting = Vrf.Presentation.ViewModels.Mounting;
using Principle = Vrf.Presentation.ViewModels.Principle;

namespace Tests.VrfPresentation
{
    public class ViewModelTests
    {
        /// <summary>
        /// Same dynamic ICompanySpecificValues as in the persistence tests: each getter returns its
        /// own name, and InternalFilesDirectory returns the temp folder.
        /// </summary>
        sealed class CompanyValues : RealProxy
        {
            public CompanyValues() : base(typeof(ICompanySpecificValues)) { }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                string name = call.MethodName.Replace("get_", "");
                object value = name == "InternalFilesDirectory" ? Path.GetTempPath() : name;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Locates the XML data from this source file's compile-time path, two folders up.
        /// </summary>
        static string XmlFolder([CallerFilePath] string path = "")
        {
            return Path.Combine(Path.GetDirectoryName(path), "..", "..", "LanriDor", "XML");
        }

        /// <summary>
        /// Built on the first read of Value and shared by all tests in this class.
        /// </summary>
        static readonly Lazy<TSApplication> Shared = new Lazy<TSApplication>(() =>
        {
            if (CompanyRelatedConstants.Constants == null)
                CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
            // The warnings the view models raise read their text by id; each text is its id.
            var texts = new MemoryStream();
            var writer = new System.Resources.ResourceWriter(texts);
            // Each id is stored as "String" plus the id, so id 1517 becomes the resource
            // "String1517" with the value "1517".
            foreach (int id in new[] { 1517, 1518, 1607 })
                writer.AddResource("String" + id, id.ToString());
            // Generate writes the table into the stream, and the stream is then rewound for
            // TSApplication to read.
            writer.Generate();
            texts.Position = 0;
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                return new TSApplication("English", texts, data, schema);
        });

        /// <summary>
        /// The assignment's value is returned, so every read both installs and yields the shared
        /// application.
        /// </summary>
        static TSApplication App { get { return TSApplication.Instance = Shared.Value; } }

        static SystemModel NewSystemModel()
        {
            // Reading App installs the application before the TSystem is built; the test is never
            // false, because App returns an object the Lazy factory constructed.
            return App != null ? new SystemModel(new TSystem()) : null;
        }

        static IndoorModel Indoor(string model)
        {
            // Looks the indoor's catalogue data up by model name in the shared application's data.
            return new IndoorModel(new TIndoor { IndoorDataObject = App.TALVATOData.getIndoorDataObjectByModel(model) });
        }

        /// <summary>
        /// Only the model name is set on the outdoor unit.
        /// </summary>
        static OutdoorModel Outdoor(string model)
        {
            return new OutdoorModel(new TOutdoor { Model = model });
        }

        [Fact]
        public void PrincipleSystemJoinsTwoUnitsByAPipeAsOneUndoStep()
        {
            var system = new Principle.SystemViewModel(NewSystemModel());
            var outdoor = new Principle.OutdoorViewModel(Outdoor("MU-10A")) { Location = new Point(0, 0) };
            var indoor = new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(0, 160) };
            system.AddViewModel(outdoor);
            system.AddViewModel(indoor);

            var pipe = new Principle.PipeViewModel();
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(outdoor.Location));
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(indoor.Location));
            // Actions recorded before Commit form one transaction, so the single Undo below
            // reverts all three.
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordAddViewModelAction(pipe);
                system.RecordConnectAction(outdoor, pipe.EndPoint1);
                system.RecordConnectAction(indoor, pipe.EndPoint2);
                transaction.Commit();
            }

            Assert.Same(outdoor, pipe.EndPoint1.Item);
            Assert.Same(indoor, pipe.EndPoint2.Item);
            // An indoor that already has a pipe end accepts no second pipe.
            Assert.False(indoor.CanConnect(new Principle.PipeViewModel()));

            system.ActionManager.Undo();
            Assert.DoesNotContain(pipe, system.ViewModels);
            // Undo removes the pipe and also detaches the indoor's pipe end point.
            Assert.Empty(indoor.GetEndPoints(typeof(Principle.PipeViewModel)));
        }

        [Fact]
        public void MovedUnitDragsItsPipeEndAndUndoPutsBothBack()
        {
            var system = new Principle.SystemViewModel(NewSystemModel());
            var outdoor = new Principle.OutdoorViewModel(Outdoor("MU-10A"));
            var branch = new Principle.PipeBranchViewModel { Location = new Point(0, 48) };
            system.AddViewModel(outdoor);
            system.AddViewModel(branch);
            var pipe = new Principle.PipeViewModel();
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(outdoor.Location));
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(branch.Location));
            system.AddViewModel(pipe);
            outdoor.Connect(pipe.EndPoint1);
            branch.Connect(pipe.EndPoint2);

            // The outdoor starts at the origin; moving it to (32,16) drags the pipe's start point
            // along, while the end point stays on the branch at (0,48).
            system.RecordMoveAction(outdoor, new Point2D(0, 0), new Point2D(32, 16));
            Assert.Equal(new Point(32, 16), outdoor.Location);
            Assert.Equal(new Point(32, 16), pipe.StartPoint.Location);
            Assert.Equal(new Point(0, 48), pipe.EndPoint.Location);

            system.ActionManager.Undo();
            Assert.Equal(Point.Empty, outdoor.Location);
            Assert.Equal(Point.Empty, pipe.StartPoint.Location);
        }

        [Fact]
        public void MountingPlanBecomesAPrincipleDiagramWithTheSameTree()
        {
            var mounting = new Mounting.SystemViewModel(NewSystemModel(), true);
            var part = mounting.ActiveSystemPart;
            var outdoor = new Mounting.OutdoorViewModel(Outdoor("MU-10A"));
            var indoor = new Mounting.IndoorViewModel(Indoor("CS-56A")) { Location = new Point2D(0, 5) };
            part.AddViewModel(outdoor);
            part.AddViewModel(indoor);
            var pipe = new Mounting.PipeViewModel();
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(mounting, outdoor.Location));
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(mounting, indoor.Location));
            part.AddViewModel(pipe);
            outdoor.Connect(pipe.EndPoint1);
            indoor.Connect(pipe.EndPoint2);
            // Sets outdoor as the system's RootUnit before the conversion.
            mounting.RootUnit = outdoor;

            var project = new ProjectViewModel(new TProject());
            mounting.Project = project;
            // The callback does nothing; the test checks only that the converted pipe joins a
            // Principle outdoor to a Principle indoor carrying the same model.
            var principle = mounting.ToPrinciple(ActiveSchema.Pipes, (s, schema) => { }, project);

            var principlePipe = principle.ViewModels.OfType<Principle.PipeViewModel>().Single();
            Assert.IsType<Principle.OutdoorViewModel>(principlePipe.EndPoint1.Item);
            Assert.IsType<Principle.IndoorViewModel>(principlePipe.EndPoint2.Item);
            Assert.Equal("CS-56A", ((Principle.IndoorViewModel)principlePipe.EndPoint2.Item).ModelName);
        }

        [Fact]
        public void ElevationResolverLowersAUnitThePipeCannotReachAndUndoRaisesItAgain()
        {
            var mounting = new Mounting.SystemViewModel(NewSystemModel(), true);
            var part = mounting.ActiveSystemPart;
            var outdoor = new Mounting.OutdoorViewModel(Outdoor("MU-10A"));
            var indoor = new Mounting.IndoorViewModel(Indoor("CS-56A")) { Location = new Point2D(0, 5), ElevationAboveFloor = 2.8 };
            part.AddViewModel(outdoor);
            part.AddViewModel(indoor);
            var pipe = new Mounting.PipeViewModel();
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(mounting, outdoor.Location));
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(mounting, indoor.Location));
            part.AddViewModel(pipe);
            outdoor.Connect(pipe.EndPoint1);
            indoor.Connect(pipe.EndPoint2);
            mounting.RootUnit = outdoor;

            // With the indoor 2.8 above the floor, the calculation reports 2.8 of pipe length
            // missing, compared to six decimal places.
            mounting.Model.PerformCalculations();
            Assert.Equal(2.8, indoor.InsufficientLengthOfPipe, 6);
            Assert.True(Resolver.CanResolve(WarningId.IncorrectElevationOfUnitOnPiping, indoor));

            // Last picks the later of the two mounting resolvers, the one whose message id is 1520
            // in the order checked further down; it sets the elevation to 0.
            var lowerUnit = Resolver.GetResolvers(WarningId.IncorrectElevationOfUnitOnPiping, ResolverType.Mounting).Last();
            lowerUnit.Resolve(indoor);
            Assert.Equal(0, indoor.ElevationAboveFloor, 6);

            // The resolver's change is undoable through the system's ActionManager, restoring 2.8.
            mounting.ActionManager.Undo();
            Assert.Equal(2.8, indoor.ElevationAboveFloor, 6);
        }
            [Fact]
        public void RemovingAPassThroughBranchLeavesOneMergedPipe()
        {
            var system = new Principle.SystemViewModel(NewSystemModel());
            var outdoor = new Principle.OutdoorViewModel(Outdoor("MU-10A"));
            var branch = new Principle.PipeBranchViewModel { Location = new Point(0, 48) };
            var indoor = new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(0, 96) };
            system.AddViewModel(outdoor);
            system.AddViewModel(branch);
            system.AddViewModel(indoor);
            // Outdoor at (0,0), branch at (0,48) and indoor at (0,96) are joined in a straight
            // line by an upper and a lower pipe.
            var upper = Pipe(system, outdoor.Location, branch.Location);
            var lower = Pipe(system, branch.Location, indoor.Location);
            outdoor.Connect(upper.EndPoint1);
            branch.Connect(upper.EndPoint2);
            branch.Connect(lower.EndPoint1);
            indoor.Connect(lower.EndPoint2);

            // Remove is not wrapped in any recorded action here, yet the Undo below reverts it, so
            // it records its own step in the system's ActionManager.
            branch.Remove();

            var pipe = system.ViewModels.OfType<Principle.PipeViewModel>().Single();
            Assert.Same(outdoor, pipe.EndPoint1.Item);
            Assert.Same(indoor, pipe.EndPoint2.Item);
            Assert.DoesNotContain(branch, system.ViewModels);

            // Undo brings back the branch and both original pipes, with the upper pipe attached to
            // the branch again.
            system.ActionManager.Undo();
            Assert.Contains(branch, system.ViewModels);
            Assert.Equal(2, system.ViewModels.OfType<Principle.PipeViewModel>().Count());
            Assert.Same(branch, upper.EndPoint2.Item);
        }

        /// <summary>
        /// Adds a two-point pipe between the given points without connecting it; callers attach the
        /// end points themselves.
        /// </summary>
        static Principle.PipeViewModel Pipe(Principle.SystemViewModel system, Point from, Point to)
        {
            var pipe = new Principle.PipeViewModel();
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(from));
            pipe.AddPointLast(new Principle.CommunicationPointViewModel(to));
            system.AddViewModel(pipe);
            return pipe;
        }

        [Fact]
        public void PipeCutByAConnectorCarriesOneHalfToAnotherPartAsOneUndoStep()
        {
            var system = new Mounting.SystemViewModel(NewSystemModel(), true);
            var first = system.ActiveSystemPart;
            var second = system.CreateSystemPart();
            var outdoor = new Mounting.OutdoorViewModel(Outdoor("MU-10A"));
            var indoor = new Mounting.IndoorViewModel(Indoor("CS-56A")) { Location = new Point2D(0, 10) };
            first.AddViewModel(outdoor);
            first.AddViewModel(indoor);
            var pipe = new Mounting.PipeViewModel();
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(system, outdoor.Location));
            pipe.AddPointLast(new Mounting.CommunicationPointViewModel(system, indoor.Location));
            first.AddViewModel(pipe);
            outdoor.Connect(pipe.EndPoint1);
            indoor.Connect(pipe.EndPoint2);

            // Cuts the pipe at (0,5), between the outdoor and the indoor at (0,10), placing a
            // connector and moving one half into the second part.
            system.RecordSplitPipeByConnectorAction(pipe, new Point2D(0, 5), second, false);

            var connector = system.CommunicationConnectors.OfType<Mounting.PipeConnectorViewModel>().Single();
            // The first connector in the system takes the letter A and carries two end points, one
            // from each half.
            Assert.Equal("A", connector.Id);
            Assert.Equal(2, connector.GetEndPoints().Count());
            Assert.Single(system.ViewModels.OfType<Mounting.PipeViewModel>(), p => p.ViewModelContainer == second);

            system.ActionManager.Undo();
            // After Undo the original pipe instance is back as the only pipe, no connectors remain
            // and the indoor hangs on its second end again.
            Assert.Same(pipe, system.ViewModels.OfType<Mounting.PipeViewModel>().Single());
            Assert.Empty(system.CommunicationConnectors);
            Assert.Same(indoor, pipe.EndPoint2.Item);
        }

        [Fact]
        public void BreaksTakeTheFirstFreeLetterOfTheirSystem()
        {
            var system = new Mounting.SystemViewModel(NewSystemModel(), true);
            var point = new Mounting.CommunicationPointViewModel(system, new Point2D(1, 1));
            // Each new break takes the first letter not yet in use in its system: A, then B.
            var first = new Mounting.BreakPointViewModel(system, point, point);
            var second = new Mounting.BreakPointViewModel(system, point, point);
            Assert.Equal("A", first.Id);
            Assert.Equal("B", second.Id);

            // Releasing A succeeds once; releasing an id that is already free returns false.
            Assert.True(system.ReleaseId(typeof(Mounting.BreakPointViewModel), "A"));
            Assert.False(system.ReleaseId(typeof(Mounting.BreakPointViewModel), "A"));
            // Once A is free, the next break reuses it before C; a clone of first also reports A.
            Assert.Equal("A", new Mounting.BreakPointViewModel(system, point, point).Id);
            Assert.Equal("A", ((Mounting.BreakPointViewModel)first.Clone()).Id);
        }

        [Fact]
        public void ElevationResolversServeTheMountingPlanOnlyAndInTheirOrder()
        {
            var principleIndoor = new Principle.IndoorViewModel(Indoor("CS-56A"));
            var mountingIndoor = new Mounting.IndoorViewModel(Indoor("CS-56A"));

            // The elevation warning is resolvable only for a Mounting indoor, not a Principle one,
            // and Undefined has no resolvers.
            Assert.False(Resolver.CanResolve(WarningId.IncorrectElevationOfUnitOnPiping, principleIndoor));
            Assert.True(Resolver.CanResolve(WarningId.IncorrectElevationOfUnitOnPiping, mountingIndoor));
            Assert.False(Resolver.CanResolve(WarningId.Undefined, mountingIndoor));
            // The mounting resolvers come in a fixed order, message ids 1519 then 1520, which the
            // resolver test above relies on when it takes the last one.
            Assert.Equal(new[] { 1519, 1520 }, Resolver.GetResolvers(WarningId.IncorrectElevationOfUnitOnPiping, ResolverType.Mounting).Select(r => r.MessageId));
            Assert.Empty(Resolver.GetResolvers(WarningId.IncorrectElevationOfUnitOnPiping, ResolverType.Principle));
        }

        [Fact]
        public void AnIndoorAtTheEndOfItsGroupWireLeavesTheGroupItIsTakenOutOf()
        {
            var project = new ProjectViewModel(new TProject());
            var system = new Principle.SystemViewModel(NewSystemModel());
            project.AddSystem(system);
            // Three indoors at x 0, 160 and 320, joined in a chain by two group wires.
            var indoors = new[] { 0, 160, 320 }.Select(x => new Principle.IndoorViewModel(Indoor("CS-56A")) { Location = new Point(x, 0) }).ToArray();
            foreach (var indoor in indoors)
                system.AddViewModel(indoor);
            for (var i = 0; i < 2; i++)
            {
                var wire = new Principle.GroupWireViewModel();
                wire.AddPointLast(new Principle.CommunicationPointViewModel(indoors[i].Location));
                wire.AddPointLast(new Principle.CommunicationPointViewModel(indoors[i + 1].Location));
                system.AddViewModel(wire);
                indoors[i].Connect(wire.EndPoint1);
                indoors[i + 1].Connect(wire.EndPoint2);
                // Recording after each wire has the group manager gather the wired indoors into
                // groups; after both wires one group holds all three.
                project.GroupManager.RecordActions();
            }
            Assert.Equal(3, indoors[0].WireGroup.Items.Count);

            // The indoor at 320 is at the chain's end; the other two stay grouped in their
            // original order.
            project.GroupManager.RemoveIndoorFromGroup(indoors[2]);

            Assert.False(indoors[2].HasGroup);
            Assert.Equal(new[] { indoors[0], indoors[1] }, indoors[0].WireGroup.Items);
        }

        [Fact]
        public void ARoomTakenFromTheProjectLeavesItsModel()
        {
            var project = new ProjectViewModel(new TProject());
            var kept = new RoomViewModel();
            var removed = new RoomViewModel();
            project.AddRoom(kept);
            project.AddRoom(removed);

            project.RemoveRoom(removed);

            // RemoveRoom also takes the room's TRoom out of the project model, leaving only the
            // kept room's model.
            Assert.Equal(new[] { kept.Model }, project.Model.Rooms.Cast<TRoom>());
        }

        [Fact]
        public void ANewSystemOpensOnItsOwnTabNotTheOverview()
        {
            var project = new ProjectViewModel(new TProject()) { IsActiveOverviewTab = true };
            var system = new Principle.SystemViewModel(NewSystemModel());

            // Adding a new system through the recorded action makes it the active system and
            // leaves the overview tab.
            project.RecordAddNewSystemAction(system);

            Assert.Same(system, project.ActiveSystem);
            Assert.False(project.IsActiveOverviewTab);
        }

        [Fact]
        public void ASplitOutdoorOnTheSecondDrawingStartsFromThatDrawingsAnchor()
        {
            var system = new Mounting.SystemViewModel(NewSystemModel(), true) { SplitSystemType = SplitSystemType.Single };
            // The system belongs to a project before the split is created.
            new ProjectViewModel(new TProject()).AddSystem(system);
            var second = system.CreateSystemPart();
            // The second part's anchor is moved to (100,50); the outdoor placed on that part is
            // the one the split repositions.
            second.Origin = new Point2D(100, 50);
            var outdoor = new Mounting.OutdoorViewModel(Outdoor("MU-10A"));
            second.AddViewModel(outdoor);
            second.AddViewModel(new Mounting.IndoorViewModel(Indoor("CS-56A")));

            system.CreateMountingSplitSystem(null);

            // A single split starts 4 right and 6 up from the anchor of the outdoor unit's drawing.
            Assert.Equal(104, outdoor.Location.X, 6);
            Assert.Equal(56, outdoor.Location.Y, 6);
        }

        [Fact]
        public void ASplitWhoseIndoorDrawingHasNoDefaultFloorGetsALevelConnector()
        {
            var system = new Mounting.SystemViewModel(NewSystemModel(), true) { SplitSystemType = SplitSystemType.Single };
            new ProjectViewModel(new TProject()).AddSystem(system);
            var floor = new FloorViewModel();
            system.AddFloor(floor);
            var first = system.ActiveSystemPart;
            first.DefaultFloor = floor;
            // Only the first part has a default floor; the indoor sits on the second, which has
            // none.
            var second = system.CreateSystemPart();
            first.AddViewModel(new Mounting.OutdoorViewModel(Outdoor("MU-10A")));
            second.AddViewModel(new Mounting.IndoorViewModel(Indoor("CS-56A")));

            system.CreateMountingSplitSystem(null);

            // The split places a pipe connector between the parts at elevation 0.
            Assert.Equal(0, system.CommunicationConnectors.OfType<Mounting.PipeConnectorViewModel>().Single().Elevation, 6);
        }

        [Fact]
        public void APartTurnsAboutItsAnchor()
        {
            var part = new Mounting.SystemViewModel(NewSystemModel(), true).ActiveSystemPart;
            part.Origin = new Point2D(10, 20);
            // Turns the part by 90 about its anchor (10,20).
            part.Rotation = 90;

            // Local (11,20) lies at offset (1,0) from the anchor; turned by 90 the offset becomes
            // (0,1), giving world (10,21).
            var world = part.ToWorld(new Point2D(11, 20));
            Assert.Equal(10, world.X, 6);
            Assert.Equal(21, world.Y, 6);
            // ToLocal reverses ToWorld and returns the starting point (11,20).
            var back = part.ToLocal(world);
            Assert.Equal(11, back.X, 6);
            Assert.Equal(20, back.Y, 6);
        }
    }
}
