/*
 * Describes one outdoor unit for the report, extending ReportUnit with capacity, dimension and
 * mode data plus many read-only text properties. Most string properties build a fresh
 * VrfLocalizedString on each read and choose the text by the IsGasVRF or Ps_3pipes flags at that
 * moment. MaxLength, MaxHeight and Defrosting can only be set through their Set methods, which
 * wrap the input with a localization key. The Label_ properties forward to the shared
 * CommonStrings instance.
 */
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportOutdoor : ReportUnit, IReportOutdoor
    {
        public ReportOutdoor()
        {
        }

        public VrfCapacityRatio CapacityRatio { get; set; }
        public VrfDimensions Dimensions { get; set; }
        public VrfCoolingMode CoolingMode { get; set; }
        public VrfHeatingMode HeatingMode { get; set; }
        public VrfTextCoolingMode CoolingModeDescription { get; set; }
        public VrfTextHeatingMode HeatingModeDescription { get; set; }
        public VrfTextParameters Parameters { get; set; }
        /// <summary>
        /// Recomputed on every read by calling SetDescriptionAboutOutdoor, so it can be null.
        /// </summary>
        public VrfText DescriptionAboutOutdoor => SetDescriptionAboutOutdoor();
        /// <summary>
        /// Looks up the localized description for this unit's model and returns null when the
        /// lookup yields the literal "Description_OutdoorUnit", which counts as no description. The
        /// base Model must be set, or reading Model.Value throws.
        /// </summary>
        public VrfText SetDescriptionAboutOutdoor()
        {
            var description = new VrfText(VrfLocalization.DescriptionAboutModelOutdoor, base.Model.Value);
            if(description.Value != "Description_OutdoorUnit")
            {
                return description;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Example: a label value "A" and a model value "B" give "A - B".
        /// </summary>
        public string NameTableTechnicalData => $"{Label_NameTableTechincalData.Value} - {Model.Value}";

        public string NameModel => $"{Model.Name}: {Model.Value}";

        /// <summary>
        /// Joins name and value with one space, e.g. name "Qty" and value "2" give "Qty 2".
        /// </summary>
        public string Quantity => $"{Qty.Name} {Qty.Value}";

        /// <summary>
        /// Uses the liquid_suction_discharge key when Ps_3pipes is true and the liquid_suction key
        /// otherwise. The separate ThreePipe flag plays no part here.
        /// </summary>
        public string RefrigerantTubing
        {
            get
            {
                if (Ps_3pipes)
                    return new VrfLocalizedString(VrfLocalization.RefrigerantPiping_liquid_suction_discharge).Value;
                else
                    return new VrfLocalizedString(VrfLocalization.RefrigerantPiping_liquid_suction).Value;
            }
        }

        public bool Ps_3pipes { get; set; }

        public bool IsGasVRF { get; set; }
        public bool IsFSM { get; set; }
        public bool IsSplit { get; set; }
        public bool ThreePipe { get; set; }

        /// <summary>
        /// Gas VRF units get the PEER text and all others get EER. The interpolation calls ToString
        /// on the localized string, whereas RefrigerantTubing reads Value.
        /// </summary>
        public string EnergyEfficiencyRatio
        {
            get
            {
                if (IsGasVRF)
                    return $"{new VrfLocalizedString(VrfLocalization.PEER)}";
                else
                    return $"{new VrfLocalizedString(VrfLocalization.EER)}";
            }
        }

        /// <summary>
        /// Uses the same IsGasVRF switch as EnergyEfficiencyRatio: PCOP for gas units, COP
        /// otherwise.
        /// </summary>
        public string CoefficientOfPerformance
        {
            get
            {
                if (IsGasVRF)
                    return $"{new VrfLocalizedString(VrfLocalization.PCOP)}";
                else
                    return $"{new VrfLocalizedString(VrfLocalization.COP)}";
            }
        }

        /// <summary>
        /// This and the following text properties ignore the unit's flags, and each read creates a
        /// new localized string.
        /// </summary>
        public string SEER
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.SEER)}";
            }
        }

        public string SCOP
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.SCOP)}";
            }
        }
        public string ESEEREurovent
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.ESEEREurovent)}";
            }
        }
        public string ESEERUK
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.ESEERUK)}";
            }
        }
        public string UKSCOP
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.UKSCOP)}";
            }
        }
        public string UnmixedMode
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.UnmixedMode)}";
            }
        }
        public string MixedMode
        {
            get
            {
                return $"{new VrfLocalizedString(VrfLocalization.MixedMode)}";
            }
        }

        public Image Picture { get; set; }

        public VrfString MaxLength { get; private set; }

        /// <summary>
        /// Stores the text with the meter unit; MaxHeight and Defrosting below carry no unit.
        /// </summary>
        public void SetMaxLength(string value)
        {
            MaxLength = new VrfString(VrfLocalization.MaxLength, value, VrfMeasures.Meter);
        }

        public VrfString MaxHeight { get; private set; }

        public void SetMaxHeight(string value)
        {
            MaxHeight = new VrfString(VrfLocalization.MaxHeight, value);
        }

        public VrfString Defrosting { get; private set; }

        public void SetDefrosting(string value)
        {
            Defrosting = new VrfString(VrfLocalization.Defrosting, value);
        }

        /// <summary>
        /// Has the same effect as assigning Dimensions directly, since that property also has a
        /// public setter.
        /// </summary>
        public void SetDimensions(VrfDimensions value)
        {
            Dimensions = value;
        }

        public VrfLocalizedString Label_temperature { get { return CommonStrings.Instance.Temperature; } }
        public VrfLocalizedString Label_dimension { get { return CommonStrings.Instance.Dimension; } }
        /// <summary>
        /// Returns the same CommonStrings entry as Label_dimension.
        /// </summary>
        public VrfLocalizedString Label_dimensionDescription { get { return CommonStrings.Instance.Dimension; } }

        public VrfLocalizedString Label_coolingMode { get { return CommonStrings.Instance.CoolingMode; } }
        public VrfLocalizedString Label_CoolingModeDescription { get { return CommonStrings.Instance.CoolingModeDescription; } }
        public VrfLocalizedString Label_HeatingModeDescription { get { return CommonStrings.Instance.HeatingModeDescription; } }

        public VrfLocalizedString Label_heatingMode { get { return CommonStrings.Instance.HeatingMode; } }
        public VrfLocalizedString Label_length_and_height_difference => CommonStrings.Instance.LengthAndHeightDifference;
        public VrfLocalizedString Label_CorrectionFactors => CommonStrings.Instance.CorrectionFactors;
        public VrfLocalizedString Label_PowerAvailable => CommonStrings.Instance.PowerAvailable;
        /// <summary>
        /// NameTableTechnicalData reads this label's Value.
        /// </summary>
        public VrfLocalizedString Label_NameTableTechincalData => CommonStrings.Instance.NameTableTechincalData;
        public VrfLocalizedString Label_ElectricalConnectionOfOutdoorUnit => CommonStrings.Instance.ElectricalConnectionOfOutdoorUnit;
        public VrfLocalizedString Label_Width => CommonStrings.Instance.Width;
    }
}
