/*
 * Holds the catalogue data of one outdoor unit as public fields, with a link back to its range.
 * Units sort by catalogue order, then by HP, so a sorted list of units follows the catalogue.
 */
using System;

namespace LanriDor {
    /// <summary>
    /// An outdoor unit of the catalogue.
    /// </summary>
    public class TSOutdoor : IComparable {
        /// <summary>
        /// This is a plain field, so nothing here keeps it in step with the outdoorUnits list of
        /// the division.
        /// </summary>
        public TSOutdoorDivision division;
        public string model;
        public int order;
        public float HP;
        public int pipeSizeID;
        public int pipeSizeIDEU;
        public int phases;
        public int Class;
        /// <summary>
        /// This and MaintenanceArea are nullable: null means the unit has no such area, so readers
        /// check HasValue first.
        /// </summary>
        public Vrf.Rectangle? InstallationSpace;
        public Vrf.Rectangle? MaintenanceArea;
        public int maxTubeLength;
        /// <summary>
        /// Starts as an empty string rather than null, so string operations work on a unit whose
        /// fuse was never set.
        /// </summary>
        public string fuse = string.Empty;
        public bool coolingOnly;
        public float RunningAmps220;
        public float RunningAmps230;
        public float RunningAmps240;
        public float RunningAmps380;
        public float RunningAmps400;
        public float RunningAmps415;
        public float PowerInput220;
        public float PowerInput230;
        public float PowerInput240;
        public float PowerInput380;
        public float PowerInput400;
        public float PowerInput415;
        public int OverrideBranchTypeID;
        public double ShippmentCharge;
        public double additionalChargeOffset;
        public double magicKwCooling;
        public double magicKwHeating;
        public double nominalCooling50;
        public double nominalHeating50;
        public double nominalCooling60;
        public double nominalHeating60;
        /// <summary>
        /// The size and pipe connection values here are nullable: null stands for a value that is
        /// not given, not for zero.
        /// </summary>
        public float? UnitHeight;
        public float? UnitWidth;
        public float? UnitDepth;
        public float? PipeConnectionX;
        public float? PipeConnectionY;
        public float? PipeConnectionZ;
        public float FuelConsumptionCooling;
        public float FuelConsumptionHeating;
        public bool IsFormer;
        /// <summary>
        /// Null means no count is given for this unit.
        /// </summary>
        public int? MaxIndoorUnitsForOutdoor;
        public float MaximumCoolingCapacity;
        public float MaximumHeatingCapacity;
        public float NominalCoolingPowerInput;
        public float NominalHeatingPowerInput;
        public decimal CoolHighPressure;
        public decimal CoolLowPressure;
        public int CoolFanCount;
        public int CoolFanRPM;
        public decimal HeatHighPressure;
        public decimal HeatLowPressure;
        public int HeatFanCount;
        public int HeatFanRPM;
        public decimal HeatInvCompRatedCycle;
        public decimal HeatInvCompMaxCycle;
        public decimal HeatInvExclusionCapacity;
        public decimal HeatFixedVelocityExclusionCapacity1;
        public decimal HeatFixedVelocityExclusionCapacity2;
        public decimal ToRatedCapacitySurplusEnergy;
        public int RatedCirculation;
        public int MaxCirculation;
        public int SnowProtectionHoodSet;

        public string FullModelName {
            get { return model; }
        }

        public int GetOutdoorPhase() {
            return phases;
        }

        /// <summary>
        /// Orders by the catalogue order, then by HP.
        /// </summary>
        public int CompareTo(object obj) {
            // obj must be a non-null TSOutdoor. Another type throws InvalidCastException here, and
            // null throws NullReferenceException on the next line.
            TSOutdoor other = (TSOutdoor)obj;
            int result = order.CompareTo(other.order);
            // Example: two units of order 2 with 8 and 10 HP tie on order, so HP decides and the 8
            // HP unit sorts first.
            return result != 0 ? result : HP.CompareTo(other.HP);
        }

        public override string ToString() {
            return model;
        }
    }
}
