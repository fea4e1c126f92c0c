/*
 * Holds the report data for one outdoor unit: captions read from CommonStrings.Instance, values
 * filled in through Set methods, and computed strings that combine those captions with the Model
 * and Qty values inherited from ReportUnit. The computed properties are evaluated on every read,
 * so SetModel, and SetQty for Quantity, must be called before any property that reads Model or
 * Qty, or the read throws a NullReferenceException. The flags Ps_3pipes and IsGasVRF choose which
 * localized caption the piping and efficiency properties return.
 */
using System;
using Vrf.Report.Internals;
using System.Drawing;

namespace Vrf.Report.Dto
{
    public class ReportOutdoor : ReportUnit, IReportOutdoor
    {
        #region Label
        /// <summary>
        /// Each Label_ property reads its caption from CommonStrings.Instance on every access; none
        /// stores a value of its own.
        /// </summary>
        public VrfLocalizedString Label_temperature { get { return CommonStrings.Instance.Temperature; } }
        public VrfLocalizedString Label_dimension { get { return CommonStrings.Instance.Dimension; } }
        public VrfLocalizedString Label_dimensionDescription { get { return CommonStrings.Instance.Dimension; } }
        public VrfLocalizedString Label_coolingMode { get { return CommonStrings.Instance.CoolingMode; } }
        public VrfLocalizedString Label_CoolingModeDescription { get { return CommonStrings.Instance.CoolingModeDescription; } }
        public VrfLocalizedString Label_HeatingModeDescription { get { return CommonStrings.Instance.HeatingModeDescription; } }
        public VrfLocalizedString Label_heatingMode { get { return CommonStrings.Instance.HeatingMode; } }
        public VrfLocalizedString Label_length_and_height_difference { get { return CommonStrings.Instance.LengthAndHeightDifference; } }
        public VrfLocalizedString Label_CorrectionFactors { get { return CommonStrings.Instance.CorrectionFactors; } }
        public VrfLocalizedString Label_PowerAvailable { get { return CommonStrings.Instance.PowerAvailable; } }
        public VrfLocalizedString Label_NameTableTechincalData { get { return CommonStrings.Instance.NameTableTechincalData; } }
        public VrfLocalizedString Label_ElectricalConnectionOfOutdoorUnit { get { return CommonStrings.Instance.ElectricalConnectionOfOutdoorUnit; } }
        public VrfLocalizedString Label_Width { get { return CommonStrings.Instance.Width; } }
        #endregion

        public VrfCapacityRatio CapacityRatio { get; set; }
        public VrfDimensions Dimensions { get; set; }
        public VrfCoolingMode CoolingMode { get; set; }
        public VrfHeatingMode HeatingMode { get; set; }
        public VrfTextCoolingMode CoolingModeDescription { get; set; }
        public VrfTextHeatingMode HeatingModeDescription { get; set; }
        public VrfTextParameters Parameters { get; set; }
        /// <summary>
        /// Recomputed on each read by calling SetDescriptionAboutOutdoor; nothing is cached.
        /// </summary>
        public VrfText DescriptionAboutOutdoor { get { return SetDescriptionAboutOutdoor(); } }
        /// <summary>
        /// Looks up the localized description for the current model. When the resolved text equals
        /// the literal "Description_OutdoorUnit" it returns null, so the report gets null instead
        /// of that text. Model must already be set.
        /// </summary>
        public VrfText SetDescriptionAboutOutdoor()
        {
            var description = new VrfText(VrfLocalization.DescriptionAboutModelOutdoor, Model.Value);
            if (!description.Value.Equals("Description_OutdoorUnit"))
            {
                return description;
            }
            return null;
        }
        /// <summary>
        /// Example: a caption "Technical data" and model "X10" give "Technical data - X10".
        /// </summary>
        public string NameTableTechnicalData { get { return String.Format("{0} - {1}", Label_NameTableTechincalData.Value, Model.Value); } }
        /// <summary>
        /// Joins the inherited Model's name and value, so a name "Model" and value "X10" give
        /// "Model: X10".
        /// </summary>
        public string NameModel { get { return String.Format("{0}: {1}", Model.Name, Model.Value ); } }
        public string Quantity { get { return String.Format("{0} {1}", Qty.Name, Qty.Value ); } }
        public string RefrigerantTubing
        {
            get
            {
                // Three-pipe systems list liquid, suction and discharge lines; otherwise only
                // liquid and suction.
                if (Ps_3pipes)
                {
                    return new VrfLocalizedString(VrfLocalization.RefrigerantPiping_liquid_suction_discharge).Value;
                }
                return new VrfLocalizedString(VrfLocalization.RefrigerantPiping_liquid_suction).Value;
            }
        }
        public bool Ps_3pipes { get; set; }
        public bool IsGasVRF { get; set; }
        public string EnergyEfficiencyRatio
        {
            get
            {
                // The caption is formatted from the VrfLocalizedString object itself through
                // "{0}", not from its Value property as in RefrigerantTubing.
                if (IsGasVRF == true)
                {
                    return String.Format("{0}", new VrfLocalizedString(VrfLocalization.PEER));
                }
                else
                {
                    return String.Format("{0}", new VrfLocalizedString(VrfLocalization.EER));
                }
            }
        }
        public string CoefficientOfPerformance
        {
            get
            {
                if (IsGasVRF == true)
                {
                    return String.Format("{0}", new VrfLocalizedString(VrfLocalization.PCOP));
                }
                else 
                {
                    return String.Format("{0}", new VrfLocalizedString(VrfLocalization.COP));
                }
            }
        }

        public Image Picture { get; set; }

        /// <summary>
        /// The setter is private, so only this method assigns MaxLength; the value stays text and
        /// is tagged with metres.
        /// </summary>
        public void SetMaxLength(string value)
        {
            MaxLength = new VrfString(VrfLocalization.MaxLength, value, VrfMeasures.Meter);
        }
        public VrfString MaxLength { get; private set; }

        /// <summary>
        /// Unlike SetMaxLength, no unit is attached to the height here or to Defrosting below.
        /// </summary>
        public void SetMaxHeight(string value)
        {
            MaxHeight = new VrfString(VrfLocalization.MaxHeight, value);
        }
        public VrfString MaxHeight { get; private set; }

        public void SetDefrosting(string value)
        {
            Defrosting = new VrfString(VrfLocalization.Defrosting, value);
        }
        public VrfString Defrosting { get; private set; }

        /// <summary>
        /// Same effect as assigning the public Dimensions setter directly.
        /// </summary>
        public void SetDimensions(VrfDimensions value)
        {
            Dimensions = value;
        }

        public VrfLocalizedString Label_lengthAndHeightDifference
        {
            get { return CommonStrings.Instance.LengthAndHeightDifference; }
        }
    }
}
