/*
 * Sets up UnitDataPage over the system's Outdoors list with a title, a description text, a picture
 * and twelve rows.
 */
namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// Technical data of each outdoor unit of the system.
    /// </summary>
    public class TechnicalDataOutdoor : UnitDataPage
    {
        /// <summary>
        /// A member with a bar binds its two halves separately. For example, EnergyEfficiencyRatio
        /// supplies the caption and CoolingModeDescription.EnergyER supplies the value.
        /// </summary>
        public TechnicalDataOutdoor() : base("Outdoors", "NameTableTechnicalData", "DescriptionAboutOutdoor.Value", "Picture",
            "CoolingModeDescription.NominalCoolingCapacity",
            "EnergyEfficiencyRatio|CoolingModeDescription.EnergyER",
            "HeatingModeDescription.HeatingCapacity",
            "CoefficientOfPerformance|HeatingModeDescription.COP",
            "Parameters.SupplyVoltage",
            "Parameters.InputPower",
            "Parameters.RunningCurrent",
            "Parameters.AirFlowVolume",
            "RefrigerantTubing|Parameters.RefrigerantTubingJoint",
            "Dimensions.Height",
            "Dimensions.Length",
            "Dimensions.Depth")
        {
        }
    }
}
