/*
 * Holds the data for one indoor unit in a report and turns it into display text. Localized labels
 * come from the shared CommonStrings instance, and the model, quantity and room name are combined
 * into headings and captions. Height and length can only be set through their setter methods,
 * which attach a localized label to the raw value.
 */
using System;
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// Model and Qty are inherited from ReportUnit, and every computed caption below reads them.
    /// </summary>
    public class ReportIndoor : ReportUnit
    {
        public VrfLocalizedString Label_controlSystem { get { return CommonStrings.Instance.ControlSystem; } }
        public VrfLocalizedString Label_accessories { get { return CommonStrings.Instance.Accessories; } }
        public VrfLocalizedString Label_Cooling { get { return CommonStrings.Instance.Cooling; } }
        public VrfLocalizedString Label_Heating { get { return CommonStrings.Instance.Heating; } }
        public VrfLocalizedString Label_ElectricalConnectionOfIndoorUnit { get { return CommonStrings.Instance.ElectricalConnectionOfIndoorUnit; } }
        public VrfLocalizedString Label_InterfaceAdaptor { get { return CommonStrings.Instance.IA; } }

        public string RoomName { get; set; }

        public VrfControlSystem ControlSystem { get; set; }

        public VrfAccessories Accessories { get; set; }

        public VrfCapacityGroup Cooling { get; set; }

        public VrfCapacityGroup Heating { get; set; }


        public ReportDescriptionTechnicalData DescriptionTechnicalDataIndoor { get; set; }

        /// <summary>
        /// Built again on each read, so it follows the current Model.
        /// </summary>
        public VrfText DescriptionAboutIndoor
        {
            get
            {
                return SetDescriptionAboutIndoor();
            }
        }

        /// <summary>
        /// Returns null when the localized text comes back as the literal "Description_IndoorUnit",
        /// so that text never reaches the report.
        /// </summary>
        public VrfText SetDescriptionAboutIndoor()
        {
            var desc = new VrfText(VrfLocalization.DescriptionTextAboutModelIndoor, Model.Value);
            return desc.Value.Equals("Description_IndoorUnit") ? null : desc;
        }

        /// <summary>
        /// With RoomName "Office" the result is "Office", a line break, then the model text.
        /// Without a room name it is just the model text, or empty when Model is null.
        /// </summary>
        public string RoomModel
        {
            get
            {
                return !string.IsNullOrEmpty(RoomName)
                    ? string.Format("{0}{1}{2}", RoomName, Environment.NewLine, Model)
                    : Model == null ? String.Empty : Model.ToString();
            }
        }

        public Image Picture { get; set; }

        public VrfString Height { get; private set; }
        /// <summary>
        /// The only way to set Height, pairing the raw value with the IndoorHeight label.
        /// </summary>
        public void SetHeight(string value)
        {
            Height = new VrfString(VrfLocalization.IndoorHeight, value);
        }

        public VrfString Length { get; private set; }
        /// <summary>
        /// The only way to set Length, pairing the raw value with the IndoorLength label.
        /// </summary>
        public void SetLength(string value)
        {
            Length = new VrfString(VrfLocalization.IndoorLength, value);
        }

        /// <summary>
        /// Gives "title - model value" as the technical data table heading.
        /// </summary>
        public string NameTableTechnicalData
        {
            get
            {
                return string.Format("{0} - {1}", CommonStrings.Instance.NameTableTechincalData.Value, Model.Value);
            }
        }

        public string Quantity
        {
            get { return String.Format("{0} {1}", Qty.Name, Qty.Value); }
        }

        public string NameModel
        {
            get
            {
                return string.Format("{0}: {1}", Model.Name, Model.Value);
            }
        }

        /// <summary>
        /// Same "label - model value" shape, for the electrical connection table.
        /// </summary>
        public string NameTableElectricalConnection
        {
            get
            {
                return string.Format("{0} - {1}", Label_ElectricalConnectionOfIndoorUnit.Value, Model.Value);
            }
        }

    }
}
