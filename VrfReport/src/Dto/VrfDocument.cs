/*
 * Data containers for report sections: cooling and heating mode figures, unit parameters,
 * technical description, system limits, electrical connections, controllers and diagram legends.
 * Most values are VrfString built by a SetX method that pairs a localization key with the raw
 * string and, where given, a measure unit. Their private setters make that method the only way to
 * fill them, and unset values stay null. Label properties read CommonStrings.Instance on each
 * access. The List subclasses group items per section. DiagramLegend and DiagramLegends each
 * expose two static preset instances, built once when the type is initialized.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// Cooling mode block: temperature captions come from CommonStrings, while their values and the
    /// efficiency figures are plain strings assigned directly, without labels or units.
    /// </summary>
    public class VrfTextCoolingMode
    {
        public VrfString NominalCoolingCapacity
        {
            get;
            private set;
        }

        public void SetNominalCoolingCapacity(string value)
        {
            // The value is labelled as nominal cooling capacity and carries the kilowatt measure.
            NominalCoolingCapacity = new VrfString(VrfLocalization.NominalCoolingCapacity, value, VrfMeasures.KiloWatt);
        }
        /// <summary>
        /// The "{0}" format turns the localized object into its ToString text, read fresh on each
        /// access.
        /// </summary>
        public string OutdoorTempDB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureDB);
            }
        }
        public string IndoorTempWB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.IndoorTempratureWB);
            }
        }


        public string IndoorTempDB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.IndoorTempratureDB);
            }
        }
        /// <summary>
        /// This is only the number for the caption above; the two are paired when displayed.
        /// </summary>
        public string OutdoorTempDBValue { get; set; }

        public string IndoorTempWBValue { get; set; }

        public string IndoorTempDBValue { get; set; }

        /// <summary>
        /// Efficiency figures are kept as unformatted strings; nothing here parses or validates
        /// them.
        /// </summary>
        public string EnergyER { get; set; }
        public string EER3w { get; set; }

        public string SEER { get; set; }
        public string SEER3w { get; set; }
        public string ESEEREurovent { get; set; }
        public string ESEEREurovent3w { get; set; }
        public string ESEERUK { get; set; }
        public string ESEERUK3w { get; set; }
    }

    /// <summary>
    /// Heating mode block, built like the cooling block: captions come from CommonStrings and
    /// values are plain strings, with the capacity as the only labelled VrfString.
    /// </summary>
    public class VrfTextHeatingMode
    {
        public VrfString HeatingCapacity
        {
            get;
            private set;
        }

        public void SetHeatingCapacity(string value)
        {
            // The label key is NominalHeatingCapacity even though the property is named
            // HeatingCapacity.
            HeatingCapacity = new VrfString(VrfLocalization.NominalHeatingCapacity, value, VrfMeasures.KiloWatt);
        }

        public string OutdoorTempWB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureWB);
            }
        }

        public string OutdoorTempDB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.OutdoorTempratureDB);
            }
        }

        public string IndoorTempDB
        {
            get
            {
                return string.Format("{0}", CommonStrings.Instance.IndoorTempratureDB);
            }
        }

        public string OutdoorTempWBValue { get; set; }
        public string OutdoorTempDBValue { get; set; }
        public string IndoorTempDBValue { get; set; }


        /// <summary>
        /// These coefficient fields are plain strings, copied as given.
        /// </summary>
        public string COP { get; set; }

        public string COP3w { get; set; }
        public string SCOP { get; set; }

        public string SCOP3w { get; set; }
        public string UKSCOP { get; set; }
        public string UKSCOP3w { get; set; }
    }

    /// <summary>
    /// General unit parameters. Each Set method replaces the previous VrfString, so calling it
    /// again overwrites rather than appends.
    /// </summary>
    public class VrfTextParameters
    {
        public VrfString SupplyVoltage
        {
            get;
            private set;
        }

        public void SetSupplyVoltage(string value)
        {
            SupplyVoltage = new VrfString(VrfLocalization.SupplyVoltage, value);
        }

        public VrfString InputPower
        {
            get;
            private set;
        }

        public void SetInputPower(string value)
        {
            InputPower = new VrfString(VrfLocalization.InputPower, value);
        }

        /// <summary>
        /// The only plain string in this class, with no localized label or measure attached.
        /// </summary>
        public string RefrigerantTubingJoint { get; set; }

        public VrfString AirFlowVolume
        {
            get;
            private set;
        }

        public void SetAirFlowVolume(string value)
        {
            // The value is tagged with the FlowVolume measure; units are added only where a
            // measure is passed.
            AirFlowVolume = new VrfString(VrfLocalization.AirFlowVolume, value, VrfMeasures.FlowVolume);
        }

        public VrfString MaxDifference
        {
            get;
            private set;
        }

        public void SetMaxDifference(string value)
        {
            MaxDifference = new VrfString(VrfLocalization.MaxDifference, value, VrfMeasures.Meter);
        }

        public VrfString MaxOverallTotalPipingLength
        {
            get;
            private set;
        }

        public void SetMaxOverallTotalPipingLength(string value)
        {
            MaxOverallTotalPipingLength = new VrfString(VrfLocalization.MaxOverallTotalPipingLength, value, VrfMeasures.Meter);
        }

       

        public VrfString MaxNumberOfConnectibleIndoorUnits
        {
            get;
            private set;
        }

        public void SetMaxNumberOfConnectibleIndoorUnits(string value)
        {
            // No measure is passed, so the count is shown without a unit.
            MaxNumberOfConnectibleIndoorUnits = new VrfString(VrfLocalization.MaxNumberOfConnectibleIndoorUnits, value);
        }

        public VrfString RunningCurrent
        {
            get;
            private set;
        }

        public void SetRunningCurrent(string value)
        {
            RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value);
        }

        public VrfString Horsepower
        {
            get;
            private set;
        }

        public void SetHorsepower(string value)
        {
            Horsepower = new VrfString(VrfLocalization.Horsepower, value, VrfMeasures.Horsepower);
        }
    }

    /// <summary>
    /// Technical data for one indoor unit's description table, held by
    /// ReportIndoor.DescriptionTechnicalDataIndoor. Some keys differ from VrfTextParameters for the
    /// same property names.
    /// </summary>
    public class ReportDescriptionTechnicalData
    {
        public VrfString NominalCoolingCapacity
        {
            get;
            private set;
        }

        public void SetNominalCoolingCapacity(string value)
        {
            NominalCoolingCapacity = new VrfString(VrfLocalization.NominalCoolingCapacity, value, VrfMeasures.KiloWatt);
        }

        public VrfString NominalHeatingCapacity
        {
            get;
            private set;
        }

        public void SetNominalHeatingCapacity(string value)
        {
            NominalHeatingCapacity = new VrfString(VrfLocalization.NominalHeatingCapacity, value, VrfMeasures.KiloWatt);
        }

        public VrfString Horsepower
        {
            get;
            private set;
        }

        public void SetHorsepower(string value)
        {
            Horsepower = new VrfString(VrfLocalization.Horsepower, value, VrfMeasures.Horsepower);
        }

        public VrfString Voltage
        {
            get;
            private set;
        }

        public void SetVoltage(string value)
        {
            Voltage = new VrfString(VrfLocalization.Voltage, value);
        }

        public VrfString AirFlowVolume
        {
            get;
            private set;
        }

        public void SetAirFlowVolume(string value)
        {
            AirFlowVolume = new VrfString(VrfLocalization.AirFlowVolume, value, VrfMeasures.FlowVolume);
        }

        public VrfString DimensionsOfUnit
        {
            get;
            private set;
        }

        public void SetDimensionsOfUnit(string value)
        {
            // Dimensions are stored as one string with the millimeter measure, not as separate
            // width, height and depth values.
            DimensionsOfUnit = new VrfString(VrfLocalization.DimensionOfUnit, value, VrfMeasures.Millimeter);
        }

        public VrfString PipingConnection
        {
            get;
            private set;
        }

        public void SetPipingConnection(string value)
        {
            // Labelled with the liquid/suction refrigerant piping key, so the value is expected to
            // hold both connection sizes in one string.
            PipingConnection = new VrfString(VrfLocalization.RefrigerantPiping_liquid_suction, value);
        }

        public VrfString InputPower
        {
            get;
            private set;
        }

        public void SetInputPower(string value)
        {
            // Uses the RegularInputPower key, whereas VrfTextParameters.SetInputPower uses
            // InputPower.
            InputPower = new VrfString(VrfLocalization.RegularInputPower, value);
        }

        public VrfString RunningCurrent
        {
            get;
            private set;
        }

        public void SetRunningCurrent(string value)
        {
            RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value);
        }
    }

    /// <summary>
    /// Piping and height limits for one system, each a VrfString in meters. The table title and the
    /// height sub-heading come from CommonStrings.
    /// </summary>
    public class ReportDescriptionLimitsSystem
    {
        public VrfLocalizedString Lable_NameTable { get { return CommonStrings.Instance.Limitsystem; } }

        public VrfString MaxTubingLength
        {
            get;
            private set;
        }

        public void SetMaxTubingLength(string value)
        {
            MaxTubingLength = new VrfString(VrfLocalization.MaxTubingLength, value, VrfMeasures.Meter);
        }

        public VrfString MainTubingLength
        {
            get;
            private set;
        }

        public void SetMainTubingLength(string value)
        {
            MainTubingLength = new VrfString(VrfLocalization.MainTubingLength, value, VrfMeasures.Meter);
        }

        public VrfString Longes_Shortest
        {
            get;
            private set;
        }

        public void SetLonges_Shortest(string value)
        {
            // The member name is used as it stands; it must match the localization key and any
            // bindings that refer to it.
            Longes_Shortest = new VrfString(VrfLocalization.Longes_Shortest, value, VrfMeasures.Meter);
        }

        public VrfString Branch_IndoorUnit
        {
            get;
            private set;
        }

        public void SetBranch_IndoorUnit(string value)
        {
            Branch_IndoorUnit = new VrfString(VrfLocalization.Branch_IndoorUnit, value, VrfMeasures.Meter);
        }

        public VrfString TotalTubingLength
        {
            get;
            private set;
        }
         public void SetTotalTubingLength(string value)
        {
            TotalTubingLength = new VrfString(VrfLocalization.TotalTubingLength, value, VrfMeasures.Meter);
        }

         /// <summary>
         /// Sub-heading placed before the height limits (IndoorToIndoor, OutdoorToOutdoor,
         /// IndoorToOutdoor).
         /// </summary>
         public VrfLocalizedString Label_HeightResrictions { get { return CommonStrings.Instance.HeightResrictions; } }
        
        public VrfString IndoorToIndoor
        {
            get;
            private set;
        }
        public void SetIndoorToIndoor(string value)
        {
            IndoorToIndoor = new VrfString(VrfLocalization.IndoorToIndoor, value, VrfMeasures.Meter);
        }

        public VrfString OutdoorToOutdoor
        {
            get;
            private set;
        }
        public void SetOutdoorToOutdoor(string value)
        {
            OutdoorToOutdoor = new VrfString(VrfLocalization.OutdoorToOutdoor, value, VrfMeasures.Meter);
        }

        public VrfString IndoorToOutdoor
        {
            get;
            private set;
        }
        public void SetIndoorToOutdoor(string value)
        {
            IndoorToOutdoor = new VrfString(VrfLocalization.IndoorToOutdoor, value, VrfMeasures.Meter);
        }
    }

    /// <summary>
    /// One entry per system, so a project with several systems lists several limit tables.
    /// </summary>
    public class ReportDescriptionLimitsSystems : List<ReportDescriptionLimitsSystem>
    { }

    /// <summary>
    /// Electrical values for one connection table. The supply voltage is labelled with the generic
    /// Voltage key.
    /// </summary>
    public class ReportElectricalConnection
    {
        public VrfString SupplyVoltage
        {
            get;
            private set;
        }

        public void SetSupplyVoltage(string value)
        {
            SupplyVoltage = new VrfString(VrfLocalization.Voltage, value);
        }

        public VrfString RunningCurrent
        {
            get;
            private set;
        }

        public void SetRunningCurrent(string value)
        {
            RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value);
        }

        public VrfString FuseIsolation
        {
            get;
            private set;
        }

        public void SetFuseIsolation(string value)
        {
            // Labelled with the FusedIsolator key, not a key named after the property.
            FuseIsolation = new VrfString(VrfLocalization.FusedIsolator, value);
        }
    }

    public class ReportElectricalConnections : List<ReportElectricalConnection>
    { }

    /// <summary>
    /// A controller entry with description, quantity and model. Qty and NameController also have
    /// public setters, but the Set methods store a VrfStringName in them.
    /// </summary>
    public class Regulation
    {
        public VrfText DescriptionAboutController { get; private set; }

        public void SetDescriptionAboutController(string value)
        {
            DescriptionAboutController = new VrfText(VrfLocalization.Regulation, value);
        }

        public VrfString Qty { get; set; }
        public void SetQty(string value)
        {
            Qty = new VrfStringName(VrfLocalization.Qty, value);
        }

        public VrfString NameController { get; set; }
        public void SetNameController(string value)
        {
            NameController = new VrfStringName(VrfLocalization.Model, value);
        }

        /// <summary>
        /// False only when the description's Value equals the literal "Info Controller".
        /// SetDescriptionAboutController must be called first, since reading this with no
        /// description dereferences null.
        /// </summary>
        public bool HasDescription
        {
            get { return !DescriptionAboutController.Value.Equals("Info Controller"); }
        }
    }

    public class Regulations : List<Regulation>
    { }


    /// <summary>
    /// A project-level accessory or controller entry, like Regulation, but its description uses the
    /// Accessorys key.
    /// </summary>
    public class ProjectController
    {
        public VrfText DescriptionAboutController { get; private set; }

        public void SetDescriptionAboutController(string value)
        {
            DescriptionAboutController = new VrfText(VrfLocalization.Accessorys, value);
        }

        public VrfString Qty { get; set; }
        public void SetQty(string value)
        {
            Qty = new VrfStringName(VrfLocalization.Qty, value);
        }

        public VrfString NameController { get; set; }

        public string NameControllerString { get; set; }
        public void SetNameController(string value)
        {
            NameController = new VrfStringName(VrfLocalization.Model, value);
        }
        /// <summary>
        /// This overload fills NameControllerString, not NameController: ("Remote","RC-1") gives
        /// "Remote: RC-1". The two overloads set independent properties.
        /// </summary>
        public void SetNameController(string type, string value)
        {
            NameControllerString = string.Format("{0}: {1}", type, value);
        }

        public bool HasDescription
        {
            // Compares against the current CommonStrings Accessorys text, so an unfilled
            // description equal to that label counts as no description. Needs the description to
            // be set first.
            get { return !DescriptionAboutController.Value.Equals(CommonStrings.Instance.Accessorys.Value); }
        }
    }

    public class ProjectControllers : List<ProjectController>
    { }


    /// <summary>
    /// Each preset is a static one-item list holding the matching DiagramLegend. Every caller
    /// shares the same list, so adding or removing items changes it for all readers.
    /// </summary>
    public class DiagramLegends : List<DiagramLegend>
    {
        private static DiagramLegends _instanceDefault = new DiagramLegends(false);
        private static DiagramLegends _instanceFSMulti = new DiagramLegends(true);

        /// <summary>
        /// Private, so only the two static presets exist; isFSMulti picks which legend goes in the
        /// list.
        /// </summary>
        private DiagramLegends(bool isFSMulti)
        {
            this.Add(isFSMulti ? DiagramLegend.InstanceFSMulti : DiagramLegend.InstanceDefault);
        }

        public static DiagramLegends InstanceDefault { get { return _instanceDefault; } }
        public static DiagramLegends InstanceFSMulti { get { return _instanceFSMulti; } }
    }

    /// <summary>
    /// Wiring-diagram legend entries, each a localized label paired with the short symbol drawn on
    /// the diagram.
    /// </summary>
    public class DiagramLegend
    {
        /// <summary>
        /// Built during static initialization, and DiagramLegends' presets read these instances.
        /// </summary>
        private static DiagramLegend _instanceDefault = new DiagramLegend(false);
        private static DiagramLegend _instanceFSMulti = new DiagramLegend(true);

        private DiagramLegend(bool isFSMulti)
        {
            R = new VrfString(VrfLocalization.DLegend_R,"R");
            S = new VrfString(VrfLocalization.DLegend_S,"S");
            W = new VrfString(VrfLocalization.DLegend_W,"W");
            SP = new VrfString(VrfLocalization.DLegend_SP,"SP");
            RS = new VrfString(VrfLocalization.DLegend_RS,"RS");
            ES = new VrfString(VrfLocalization.DLegend_ES,"ES");
            IA = new VrfString(VrfLocalization.DLegend_IA,"IA");
            // Only R1 and R2 depend on isFSMulti: "A"/"B" in the FS multi preset, otherwise
            // "R1"/"R2". Both use the DLegend_R1 key.
            R1 = new VrfString(VrfLocalization.DLegend_R1,isFSMulti?"A":"R1");
            R2 = new VrfString(VrfLocalization.DLegend_R1,isFSMulti?"B":"R2");
            U1 = new VrfString(VrfLocalization.DLegend_U1,"U1");
            // U2 reuses the DLegend_U1 key and N reuses DLegend_L, so each pair shares one label
            // and differs only in symbol.
            U2 = new VrfString(VrfLocalization.DLegend_U1,"U2");
            L = new VrfString(VrfLocalization.DLegend_L,"L");
            N = new VrfString(VrfLocalization.DLegend_L,"N");
            // Remark carries only its label, with an empty symbol value.
            Remark = new VrfString(VrfLocalization.DLegend_Remark,string.Empty);
        }
        public VrfString R { get; private set; }
        public VrfString S { get; private set; }
        public VrfString W { get; private set; }
        public VrfString SP { get; private set; }
        public VrfString RS { get; private set; }
        public VrfString ES { get; private set; }
        public VrfString IA { get; private set; }
        public VrfString R1 { get; private set; }
        public VrfString R2 { get; private set; }
        public VrfString U1 { get; private set; }
        public VrfString U2 { get; private set; }
        public VrfString L { get; private set; }
        public VrfString N { get; private set; }
        public VrfString Remark { get; private set; }

        /// <summary>
        /// A new localized string is created on every read instead of being stored.
        /// </summary>
        public VrfLocalizedString Label_legend { get { return new VrfLocalizedString(VrfLocalization.DLegend); } }

        public static DiagramLegend InstanceDefault { get { return _instanceDefault; } }
        public static DiagramLegend InstanceFSMulti { get { return _instanceFSMulti; } }
    }
}
