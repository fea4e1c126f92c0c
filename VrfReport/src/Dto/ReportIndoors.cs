/*
 * Holds one indoor unit's report data and the text built from it. The setters wrap a raw string
 * with its localized label. Read-only properties format the inherited Model, Type and Qty into
 * titles, captions and descriptions each time they are read. ReportIndoors lists these units. The
 * partial VrfControlSystem adds a ControlsAll value, filled only through SetControlsAll.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportIndoor : ReportUnit
    {
        public string RoomName { get; set; }
        public VrfControlSystem ControlSystem { get; set; }
        public VrfAccessories Accessories { get; set; }
        public VrfCapacityGroup Cooling { get; set; }
        public VrfCapacityGroup Heating { get; set; }
        public bool IsAhu { get; set; }
        public bool HasMultipleAhuKits { get; set; }

        public ReportDescriptionTechnicalData DescriptionTechnicalDataIndoor{get;set;}

        /// <summary>
        /// Nothing is cached: each read rebuilds the description, so changes to Model or
        /// HasMultipleAhuKits show at once.
        /// </summary>
        public VrfText DescriptionAboutIndoor
        {
            get
            {
                return SetDescriptionAboutIndoor();
            }
        }

        /// <summary>
        /// With several AHU kits, newlines are removed from Model.Value and it is split on commas,
        /// so "K1,\r\nK2" becomes ["K1","K2"] for VrfTextMulti. Otherwise the whole value is used
        /// as one text. The result is null when its Value equals the literal
        /// "Description_IndoorUnit", so callers must handle null. The split branch needs
        /// Model.Value to be non-null.
        /// </summary>
        public VrfText SetDescriptionAboutIndoor()
        {
            VrfText description;
            if (!HasMultipleAhuKits)
            {
                description = new VrfText(VrfLocalization.DescriptionTextAboutModelIndoor, this.Model.Value);
            }
            else
            {
                description = new VrfTextMulti(VrfLocalization.DescriptionTextAboutModelIndoor, this.Model.Value.Replace(System.Environment.NewLine, string.Empty).Split(','));
            }
            return description.Value.Equals("Description_IndoorUnit") ? null : description;
        }

        /// <summary>
        /// With a room name the result is two lines, room then model, e.g. "Kitchen" + newline +
        /// model text. Without one it is just the model text, or empty when Model is null.
        /// </summary>
        public string RoomModel
        {
            get
            {
                if (!string.IsNullOrEmpty(RoomName))
                {
                    return string.Format("{0}{1}{2}", this.RoomName, System.Environment.NewLine, this.Model);
                }
                return this.Model == null ? string.Empty : this.Model.ToString();
            }
        }

        public Image Picture { get; set; }

        public VrfString Height
        {
            get;
            private set;
        }

        public void SetHeight(string value)
        {
            Height = new VrfString(VrfLocalization.IndoorHeight, value);
        }

        public VrfString Length
        {
            get;
            private set;
        }

        public void SetLength(string value)
        {
            Length = new VrfString(VrfLocalization.IndoorLength, value);
        }

        public string NameTableTechnicalData
        {
            get
            {
                return string.Format("{0} - {1}", CommonStrings.Instance.NameTableTechincalData.Value, this.Model.Value);
            }
        }

        public string Quantity
        {
            get
            {
                return string.Format("{0} {1}", Qty.Name, Qty.Value);
            }
        }

        /// <summary>
        /// Type.Value is cut at its first "(" only when that is past index 0, so "Duct(AHU)" gives
        /// "&lt;name&gt;: M1 (Duct)", while a value starting with "(" is kept whole.
        /// </summary>
        public string NameModel {
            get {
                string typeVal = Type.Value;
                int indexhasKit = typeVal.IndexOf("(");
                if(indexhasKit > 0)
                {
                    typeVal = typeVal.Remove(indexhasKit);
                }
                return string.Format("{0}: {1} ({2})", Model.Name, Model.Value, typeVal);
            }
        }

        public string NameTableElectricalConnection
        {
            get
            {
                 return string.Format("{0} - {1}", Label_ElectricalConnectionOfIndoorUnit.Value, this.Model.Value);
            }
        }

        /// <summary>
        /// Label_controlSystem and Label_controls both return the same CommonStrings entry.
        /// </summary>
        public VrfLocalizedString Label_controlSystem { get { return CommonStrings.Instance.Controls; } }
        public VrfLocalizedString Label_controls { get { return CommonStrings.Instance.Controls; } }
        public VrfLocalizedString Label_controlsAll { get { return CommonStrings.Instance.ControlsAll; } }
        public VrfLocalizedString Label_accessories { get { return CommonStrings.Instance.Accessories; } }
        public VrfLocalizedString Label_Cooling { get { return CommonStrings.Instance.Cooling; } }
        public VrfLocalizedString Label_Heating { get { return CommonStrings.Instance.Heating; } }
        public VrfLocalizedString Label_ElectricalConnectionOfIndoorUnit { get { return CommonStrings.Instance.ElectricalConnectionOfIndoorUnit; } }
        public VrfLocalizedString Label_InterfaceAdaptor { get { return CommonStrings.Instance.IA; } }
    }

    public class ReportIndoors : List<ReportIndoor>
    { }

    public partial class VrfControlSystem
    {
        /// <summary>
        /// ControlsAll has a private setter, so this method is the only way to fill it; it stays
        /// null until called.
        /// </summary>
        public void SetControlsAll(string value)
        {
            ControlsAll = new VrfString(VrfLocalization.ControlsAll, value);
        }

        public VrfString ControlsAll
        {
            get;
            private set;
        }
    }
}
