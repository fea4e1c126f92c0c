/*
 * A control-wire branch that wraps a legacy TWiringBranch and classifies itself as an indoor-side
 * or outdoor-side branch. UpdateType picks one outgoing wire from the wires on each side and maps
 * that wire's direction state to WireBranchType. WireBranchType starts as Undefined and stays
 * Undefined when no wire or state fits.
 */
using System;
using System.Linq;
using LanriDor;
using LanriDor.Classes;

namespace Vrf.Core
{
    public sealed class WireBranchModel : VrfItemModel, ICloneable<WireBranchModel>, System.ICloneable, ILegacyModel<TWiringBranch>
    {
        readonly TWiringBranch _legacyModel;

        public WireBranchModel()
            : this(new TWiringBranch())
        {
        }

        public WireBranchModel(TWiringBranch legacyModel)
        {
            _legacyModel = legacyModel;
        }

        /// <summary>
        /// A branch is valid when it has at least three communications of any kind; two or fewer
        /// fail.
        /// </summary>
        public override bool ConnectionsAreValid()
        {
            // Сколько всего связей в ветке управления?
            var connectionsCount = this.GetConnections<VrfCommunicationModel>().Count();

            return connectionsCount >= 3;
        }

        public TWiringBranch LegacyModel
        {
            get { return _legacyModel; }
        }

        /// <summary>
        /// The copy wraps the cloned legacy model, and its WireBranchType starts as Undefined until
        /// UpdateType runs.
        /// </summary>
        public WireBranchModel Clone()
        {
            return new WireBranchModel((TWiringBranch)LegacyModel.Clone());
        }

        /// <summary>
        /// Обновляет тип ветки управления в зависимости от того, какой кабель используется в исходящей связи.
        /// </summary>
        internal void UpdateType()
        {
            // Rerun this after wire states change, because the type follows the outgoing wire.
            // When no outgoing wire is found, the type becomes Undefined.
            var outgoingWire = GetOutgoingWire();
            WireBranchType = GetWireBranchType(outgoingWire);
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Возвращает исходящий кабель данной ветки управления.
        /// В случае некорректного его состояния возвращает null.
        /// </summary>
        private ControlWireModel GetOutgoingWire()
        {
            var outdoorSideWires = this.GetOutdoorSideWires().ToList();
            var indoorSideWires = this.GetIndoorSideWires().ToList();

            // With one wire on each side, an IndoorSide state on either wire is checked first and
            // picks the outdoor-side wire. Otherwise an OutdoorSide state picks the indoor-side
            // wire. For example, an outdoor wire in state Main and an indoor wire in state
            // IndoorSide return the Main wire.
            if (outdoorSideWires.Count == 1 && indoorSideWires.Count == 1)
            {
                // Одна внешняя связь и одна внутренняя - их полярности должны быть абсолютно разными.
                if (outdoorSideWires[0].State == DirectionState.IndoorSide ||
                    indoorSideWires[0].State == DirectionState.IndoorSide)
                {
                    return outdoorSideWires[0];
                }

                if (outdoorSideWires[0].State == DirectionState.OutdoorSide ||
                    indoorSideWires[0].State == DirectionState.OutdoorSide)
                {
                    return indoorSideWires[0];
                }

                if (outdoorSideWires[0].State == DirectionState.Main)
                {
                    return outdoorSideWires[0];
                }
            }
            else
            {
                // Несколько внешних или внутренних связей.
                if (outdoorSideWires.Count == 1)
                {
                    // When the sides are unbalanced, a lone outdoor-side wire is taken before a
                    // lone indoor-side wire, and its state is not checked.
                    return outdoorSideWires[0];
                }

                if (indoorSideWires.Count == 1)
                {
                    return indoorSideWires[0];
                }
            }

            return null;
        }

        private WireBranchType GetWireBranchType(ControlWireModel wire)
        {
            if (wire != null)
            {
                if (wire.State == DirectionState.IndoorSide)
                    return WireBranchType.IndoorSide;
                if (wire.State == DirectionState.OutdoorSide)
                    return WireBranchType.OutdoorSide;
                // A Main wire takes the branch type from the other control wires. With no
                // OutdoorSide wire the branch is IndoorSide; otherwise, with no IndoorSide wire it
                // is OutdoorSide. Wires in both states leave it Undefined.
                if (wire.State == DirectionState.Main)
                {
                    if (!this.GetCommunications<ControlWireModel>().Any(p => p.State == DirectionState.OutdoorSide))
                        return WireBranchType.IndoorSide;
                    if (!this.GetCommunications<ControlWireModel>().Any(p => p.State == DirectionState.IndoorSide))
                        return WireBranchType.OutdoorSide;
                }
            }

            return WireBranchType.Undefined;
        }

        protected override int MaxControlWireConnections
        {
            get { return 3; }
        }

        public WireBranchType WireBranchType
        {
            get; private set;
        }
    }
}
