/*
 * Sets up UnitDataPage over the system's Indoors list with a title, a description text, a picture
 * and nine name/value rows.
 */
namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// Technical data of each indoor unit of the system.
    /// </summary>
    public class TechnicalDataIndoor : UnitDataPage
    {
        /// <summary>
        /// No member here contains a bar. Each row therefore binds the member's own Name as its
        /// caption and its Value as the value.
        /// </summary>
        public TechnicalDataIndoor() : base("Indoors", "NameTableTechnicalData", "DescriptionAboutIndoor.Value", "Picture",
            "DescriptionTechnicalDataIndoor.NominalCoolingCapacity",
            "DescriptionTechnicalDataIndoor.NominalHeatingCapacity",
            "DescriptionTechnicalDataIndoor.Horsepower",
            "DescriptionTechnicalDataIndoor.Voltage",
            "DescriptionTechnicalDataIndoor.InputPower",
            "DescriptionTechnicalDataIndoor.RunningCurrent",
            "DescriptionTechnicalDataIndoor.AirFlowVolume",
            "DescriptionTechnicalDataIndoor.DimensionsOfUnit",
            "DescriptionTechnicalDataIndoor.PipingConnection")
        {
        }
    }
}
