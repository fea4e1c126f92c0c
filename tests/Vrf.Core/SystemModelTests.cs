/*
 * Tests SystemModel and the item models placed on it: undo of recorded actions, break IDs,
 * directions pushed along pipes, connection limits of units and branches, calculation with an
 * interface adaptor, the remote sensor rule, an extension valve, and the AHU size choice. The
 * static constructor installs the shipped catalogue as TSApplication.Instance before any test
 * runs, and NewIndoor looks up CS-71A there. Most tests suspend calculations before adding models.
 * Connections are made by joining a model to a pipe's start or end connection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using LanriDor;
using LanriDor.Classes;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Core.Actions;
using Xunit;

namespace Tests.VrfCore
{
    public class SystemModelTests
    {
        /// <summary>
        /// Runs once before the class is first used and replaces any TSApplication.Instance another
        /// class installed, so every test here reads the same catalogue.
        /// </summary>
        static SystemModelTests()
        {
            // The catalogue the program ships fills TSData and, through it, the built-in settings
            // that SystemModel reads.
            string folder = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "LanriDor", "XML");
            using (var data = File.OpenRead(Path.Combine(folder, "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(folder, "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
        }

        /// <summary>
        /// Returns this source file's compile-time path; the XML folder is found two levels up from
        /// it.
        /// </summary>
        private static string SourceFile([CallerFilePath] string path = "")
        {
            return path;
        }

        private static SystemModel NewSystem()
        {
            return new SystemModel();
        }

        private static IndoorModel NewIndoor()
        {
            // Every indoor made here is a CS-71A with unit number 1.
            var catalogueIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A");
            return new IndoorModel(new TIndoor { IndoorDataObject = catalogueIndoor, unitNumber = 1 });
        }

        [Fact]
        public void UnitsAddedAndPipedUnderSuspendedCalculationsAreUndoneInOneStep()
        {
            var system = NewSystem();
            var manager = new ActionManager();
            var outdoor = new OutdoorModel();
            var indoor = NewIndoor();
            var pipe = new PipeModel();
            // Each RecordInvokeAction pairs a connect with the disconnect that undoes it.
            // Committing makes all six recorded actions one step, so the single Undo below reverts
            // the suspend, the three additions and both connections together.
            using (var transaction = manager.CreateTransaction())
            {
                manager.RecordAction(new SuspendCalculationsAction(system));
                manager.RecordAction(new AddModelAction(system, outdoor));
                manager.RecordAction(new AddModelAction(system, indoor));
                manager.RecordAction(new AddModelAction(system, pipe));
                manager.RecordInvokeAction(() => outdoor.Connect(pipe.StartPointConnection), () => outdoor.Disconnect(pipe.StartPointConnection));
                manager.RecordInvokeAction(() => indoor.Connect(pipe.EndPointConnection), () => indoor.Disconnect(pipe.EndPointConnection));
                transaction.Commit();
            }

            Assert.Same(outdoor, pipe.StartPointConnectedItem);
            Assert.Same(indoor, pipe.EndPointConnectedItem);
            Assert.Equal(new[] { outdoor }, system.Outdoors);

            manager.Undo();

            Assert.False(pipe.IsStartPointConnected || pipe.IsEndPointConnected);
            Assert.Empty(system.Outdoors);
            Assert.Empty(system.Indoors);
            Assert.Empty(system.Pipes);
        }

        [Fact]
        public void EachBreakOfASystemTakesTheNextFreeLetterId()
        {
            var system = NewSystem();
            var point = new CommunicationPointModel(system, PointType.Simple, Vrf.Point2D.Empty);
            // 28 breaks on one system each take the next free letter ID: index 25 is Z, 26 goes to
            // two letters, AA, and 27 is AB.
            var ids = Enumerable.Range(0, 28).Select(i => new BreakPointModel(system, point, point).Id).ToList();
            Assert.Equal(new[] { "A", "B", "Z", "AA", "AB" }, new[] { ids[0], ids[1], ids[25], ids[26], ids[27] });
        }

        [Fact]
        public void PushedDirectionsTellWhichEndLeadsIndoors()
        {
            var system = NewSystem();
            system.SuspendCalculations();
            var outdoor = new OutdoorModel();
            var indoor = NewIndoor();
            var pipe = new PipeModel();
            system.AddModel(outdoor);
            system.AddModel(indoor);
            system.AddModel(pipe);
            // Ends are joined against their start/end naming: the indoor unit takes the start.
            indoor.Connect(pipe.StartPointConnection);
            outdoor.Connect(pipe.EndPointConnection);

            ((IDirectedConnection<PipeModel, VrfItemModel>)pipe.EndPointConnection).PushOutdoor();
            ((IDirectedConnection<PipeModel, VrfItemModel>)pipe.StartPointConnection).PushIndoor();

            Assert.Equal(DirectionState.Main, pipe.State);
            Assert.Same(indoor, pipe.GetIndoorSideItem());
            Assert.Same(outdoor, pipe.GetOutdoorSideItem());
        }

        [Fact]
        public void AUnitTakesOnePipeAndResumeNeedsASuspend()
        {
            var system = NewSystem();
            system.SuspendCalculations();
            var indoor = NewIndoor();
            system.AddModel(indoor);
            // The indoor now holds one pipe, so another pipe is refused while a control wire can
            // still join.
            indoor.Connect(new PipeModel().StartPointConnection);
            Assert.False(indoor.CanConnect(typeof(PipeModel)));
            Assert.True(indoor.CanConnect(typeof(ControlWireModel)));

            // This resume matches the single suspend; a second one without a new suspend throws.
            system.ResumeCalculations();
            Assert.Throws<InvalidOperationException>(() => system.ResumeCalculations());
        }

        [Fact]
        public void ABranchJoinsOnePipeToTwo()
        {
            var system = NewSystem();
            system.SuspendCalculations();
            var branch = new PipeBranchModel();
            system.AddModel(branch);
            // With two pipes the branch is not yet valid. The third makes it valid and leaves no
            // room for another pipe.
            branch.Connect(new PipeModel().StartPointConnection);
            branch.Connect(new PipeModel().StartPointConnection);
            Assert.False(branch.ConnectionsAreValid());
            branch.Connect(new PipeModel().StartPointConnection);

            Assert.True(branch.ConnectionsAreValid());
            Assert.False(branch.CanConnect(typeof(PipeModel)));
            Assert.Contains(branch, system.PipeBranches);
        }

        [Fact]
        public void ASystemOutsideAProjectCalculatesWithItsInterfaceAdaptor()
        {
            var system = NewSystem();
            system.SuspendCalculations();
            // The controller is built with null. The system belongs to no project, yet resuming
            // calculations succeeds and lists the adaptor.
            var adaptor = new InterfaceAdaptorModel(new TSystemController(null));
            system.AddModel(adaptor);

            system.ResumeCalculations();

            Assert.Null(system.LegacyModel.project);
            Assert.Equal(new[] { adaptor }, system.InterfaceAdaptors);
        }

        [Fact]
        public void AGroupedIndoorsRemoteSensorFollowsTheSubControllerChosenForIt()
        {
            var indoor = NewIndoor();
            var other = NewIndoor();
            var group = new WireGroupModel(NewSystem());
            group.Items.Add(indoor);
            group.Items.Add(other);
            // Both indoors point at the same wire group that holds them.
            indoor.WireGroup = other.WireGroup = group;

            // As the indoor's dialog asks while a sub controller model is chosen: taking the one
            // it has off allows a sensor, giving it one forbids it.
            indoor.SubControllerModel = 7;
            Assert.False(RCUtils.IsRemoteSensorForbiddenDueToSub(indoor, 0));
            indoor.SubControllerModel = 0;
            Assert.True(RCUtils.IsRemoteSensorForbiddenDueToSub(indoor, 7));
        }

        [Fact]
        public void AnExtensionValvesOutgoingPipeLeadsToTheOutdoorSide()
        {
            var system = NewSystem();
            system.SuspendCalculations();
            var outdoor = new OutdoorModel();
            var valve = new ExtensionBallValveModel();
            var indoor = NewIndoor();
            var outdoorPipe = new PipeModel();
            var indoorPipe = new PipeModel();
            system.AddModel(outdoor);
            system.AddModel(valve);
            system.AddModel(indoor);
            outdoor.Connect(outdoorPipe.StartPointConnection);
            valve.Connect(outdoorPipe.EndPointConnection);
            valve.Connect(indoorPipe.StartPointConnection);
            indoor.Connect(indoorPipe.EndPointConnection);
            // No direction has been pushed yet, so the valve cannot tell which pipe leads out.
            Assert.Null(valve.GetOutgoingPipe());

            // The pushes the calculation makes: outdoor units outward, indoor units inward.
            ((IDirectedConnection<PipeModel, VrfItemModel>)outdoorPipe.StartPointConnection).PushOutdoor();
            ((IDirectedConnection<PipeModel, VrfItemModel>)indoorPipe.StartPointConnection).PushOutdoor();
            ((IDirectedConnection<PipeModel, VrfItemModel>)indoorPipe.EndPointConnection).PushIndoor();
            ((IDirectedConnection<PipeModel, VrfItemModel>)outdoorPipe.EndPointConnection).PushIndoor();

            Assert.Same(outdoorPipe, valve.GetOutgoingPipe());
        }

        [Fact]
        public void ReleasingOneSystemsAhuCalculatorLeavesAnotherSystemsSizeChoiceSingle()
        {
            // AhuCalculations and its AhuForVrf are not public, so they are read by reflection.
            // Each new system gets its own AHU calculator, and the second system's calculator is
            // disposed while the first's is kept.
            const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic;
            Func<SystemModel, object> ahuOf = system => typeof(AhuCalculations).GetProperty("AhuForVrf", members)
                .GetValue(typeof(SystemModel).GetProperty("AhuCalculations", members).GetValue(system));
            object kept = ahuOf(NewSystem());
            ((IDisposable)ahuOf(NewSystem())).Dispose();

            // As AhuCalculations sizes a system of 20 HP after one of 10 HP: choosing 20 HP clears 10 HP.
            PropertyInfo hp10 = kept.GetType().GetProperty("SystemCapacity10HP", members);
            PropertyInfo hp20 = kept.GetType().GetProperty("SystemCapacity20HP", members);
            // Setting 20 HP after 10 HP on the kept calculator must clear 10 HP, showing its
            // single size choice still works after the other calculator was released.
            hp10.SetValue(kept, true);
            hp20.SetValue(kept, true);
            Assert.False((bool)hp10.GetValue(kept));
        }
    }
}
