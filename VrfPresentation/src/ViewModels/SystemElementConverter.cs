/*
 * Turns mounting-view view models into their principle-view counterparts through ToPrinciple
 * extension methods. The three public overloads take a base type, test the runtime type with a
 * chain of as casts and pass the item to a private overload for the concrete type, and a type that
 * matches no cast ends in an exception. Each private overload builds a new principle view model
 * from the Clone() result of the mounting model, from an id only, or from nothing at all.
 */
using System;
using System.Drawing;
using System.IO;

using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.ViewModels {
    public static class SystemElementConverter {
        /// <summary>
        /// Casts are tried in the listed order and the first that succeeds decides, so a derived
        /// type has to be tested before any base type it shares this chain with. Calling
        /// ToPrinciple on a cast variable binds at compile time to the overload for that variable's
        /// static type, so these calls reach the specific converters instead of coming back into
        /// this method.
        /// </summary>
        public static ItemViewModel ToPrinciple(this Mounting.ItemViewModel mountingItem) {
            if (mountingItem == null)
                throw new ArgumentNullException("mountingItem");

            // Units go through the public unit dispatcher, which splits them again into indoor and
            // outdoor.
            Mounting.UnitViewModel unit = mountingItem as Mounting.UnitViewModel;
            if (unit != null)
                return unit.ToPrinciple();

            Mounting.PipeBranchViewModel pipeBranch = mountingItem as Mounting.PipeBranchViewModel;
            if (pipeBranch != null)
                return pipeBranch.ToPrinciple();

            Mounting.SolenoidViewModel solenoid = mountingItem as Mounting.SolenoidViewModel;
            if (solenoid != null)
                return solenoid.ToPrinciple();

            Mounting.WireBranchViewModel wireBranch = mountingItem as Mounting.WireBranchViewModel;
            if (wireBranch != null)
                return wireBranch.ToPrinciple();

            Mounting.InterfaceAdaptorViewModel interfaceAdaptor = mountingItem as Mounting.InterfaceAdaptorViewModel;
            if (interfaceAdaptor != null)
                return interfaceAdaptor.ToPrinciple();

            Mounting.ExtensionBallValveViewModel extensionBallValve = mountingItem as Mounting.ExtensionBallValveViewModel;
            if (extensionBallValve != null)
                return extensionBallValve.ToPrinciple();

            Mounting.SimpleBallValveViewModel ballValve = mountingItem as Mounting.SimpleBallValveViewModel;
            if (ballValve != null)
                return ballValve.ToPrinciple();

            // Reached when the runtime type matches none of the seven casts above.
            throw new NotSupportedException();
        }

        public static CommunicationViewModel ToPrinciple(this Mounting.CommunicationViewModel mountingCommunication) {
            if (mountingCommunication == null)
                throw new ArgumentNullException("mountingCommunication");

            Mounting.PipeViewModel pipe = mountingCommunication as Mounting.PipeViewModel;
            if (pipe != null)
                return pipe.ToPrinciple();

            Mounting.ControlWireViewModel controlWire = mountingCommunication as Mounting.ControlWireViewModel;
            if (controlWire != null)
                return controlWire.ToPrinciple();

            throw new NotSupportedException();
        }

        public static UnitViewModel ToPrinciple(this Mounting.UnitViewModel mountingUnit) {
            if (mountingUnit == null)
                throw new ArgumentNullException("mountingUnit");

            Mounting.IndoorViewModel mountingIndoor = mountingUnit as Mounting.IndoorViewModel;
            if (mountingIndoor != null)
                return mountingIndoor.ToPrinciple();

            Mounting.OutdoorViewModel mountingOutdoor = mountingUnit as Mounting.OutdoorViewModel;
            if (mountingOutdoor != null)
                return mountingOutdoor.ToPrinciple();

            // An unrecognised unit raises InvalidDataException, not the NotSupportedException the
            // other two dispatchers use, so a caller that catches by type has to handle both.
            throw new InvalidDataException();
        }

        private static IndoorViewModel ToPrinciple(this Mounting.IndoorViewModel mountingIndoor) {
            if (mountingIndoor == null)
                throw new ArgumentNullException("mountingIndoor");

            // Apart from the Clone() result, elevation is the only value passed from the mounting
            // unit.
            return new IndoorViewModel(mountingIndoor.Model.Clone()) {
                ElevationAboveFloor = mountingIndoor.ElevationAboveFloor
            };
        }

        private static OutdoorViewModel ToPrinciple(this Mounting.OutdoorViewModel mountingOutdoor) {
            if (mountingOutdoor == null)
                throw new ArgumentNullException("mountingOutdoor");

            OutdoorViewModel outdoor = new OutdoorViewModel(mountingOutdoor.Model.Clone()) {
                ElevationAboveFloor = mountingOutdoor.ElevationAboveFloor
            };
            // Runs after the initializer has set ElevationAboveFloor; the indoor converter has no
            // such step.
            outdoor.RefreshConnections();

            return outdoor;
        }

        private static PipeViewModel ToPrinciple(this Mounting.PipeViewModel mountingPipe) {
            if (mountingPipe == null)
                throw new ArgumentNullException("mountingPipe");

            // Points are appended in order as a start point, an optional ball valve and an end
            // point, so a pipe with HasAnyBallValve true gets three points and any other pipe gets
            // two. Every point starts at Point.Empty, that is (0,0).
            PipeViewModel principlePipe = new PipeViewModel(mountingPipe.Model.Clone());
            
            principlePipe.AddPointLast(new CommunicationPointViewModel(Point.Empty));

            if (mountingPipe.HasAnyBallValve)
                principlePipe.AddPointLast(new BallValveViewModel(Point.Empty));

            principlePipe.AddPointLast(new CommunicationPointViewModel(Point.Empty));

            return principlePipe;
        }

        private static ControlWireViewModel ToPrinciple(this Mounting.ControlWireViewModel mountingControlWire) {
            if (mountingControlWire == null)
                throw new ArgumentNullException("mountingControlWire");

            ControlWireViewModel principleControlWire = new ControlWireViewModel(mountingControlWire.Model.Clone());

            // A control wire always gets exactly two points, both at Point.Empty, and never a ball
            // valve.
            principleControlWire.AddPointLast(new CommunicationPointViewModel(Point.Empty));
            principleControlWire.AddPointLast(new CommunicationPointViewModel(Point.Empty));

            return principleControlWire;
        }

        private static ItemViewModel ToPrinciple(this Mounting.PipeBranchViewModel mountingPipeBranch) {
            if (mountingPipeBranch == null)
                throw new ArgumentNullException("mountingPipeBranch");

            // A header becomes a HeaderViewModel over a newly constructed HeaderModel, so nothing
            // from the mounting branch's model reaches it; other branches get the Clone() result.
            if (mountingPipeBranch.IsHeader) {
                return new HeaderViewModel(new Core.HeaderModel());
            }

            return new PipeBranchViewModel(mountingPipeBranch.Model.Clone());
        }

        private static SolenoidViewModel ToPrinciple(this Mounting.SolenoidViewModel mountingSolenoid) {
            if (mountingSolenoid == null)
                throw new ArgumentNullException("mountingSolenoid");

            // Only the id of the model's data object is passed on, not the model or a clone of it.
            return new SolenoidViewModel(mountingSolenoid.Model.DataObject.Id);
        }

        private static ExtensionBallValveViewModel ToPrinciple(this Mounting.ExtensionBallValveViewModel mountingExtensionBallValve) {
            if (mountingExtensionBallValve == null)
                throw new ArgumentNullException("mountingExtensionBallValve");

            // The argument is only null-checked and the result is built with no data from it, as
            // in the simple ball valve and wire branch converters below.
            return new ExtensionBallValveViewModel();
        }

        private static SimpleBallValveViewModel ToPrinciple(this Mounting.SimpleBallValveViewModel mountingBallValve) {
            if (mountingBallValve == null)
                throw new ArgumentNullException("mountingBallValve");

            return new SimpleBallValveViewModel();
        }

        private static WireBranchViewModel ToPrinciple(this Mounting.WireBranchViewModel mountingWireBranch) {
            if (mountingWireBranch == null)
                throw new ArgumentNullException("mountingWireBranch");

            return new WireBranchViewModel();
        }

        private static InterfaceAdaptorViewModel ToPrinciple(this Mounting.InterfaceAdaptorViewModel mountingInterfaceAdaptor) {
            if (mountingInterfaceAdaptor == null)
                throw new ArgumentNullException("mountingInterfaceAdaptor");

            return new InterfaceAdaptorViewModel(mountingInterfaceAdaptor.Model.Clone());
        }
    }
}
