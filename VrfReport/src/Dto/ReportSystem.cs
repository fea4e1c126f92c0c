/*
 * Gathers what the report prints for one system: unit lists, diagram groups, equipment and price
 * lists, warnings, controllers, power wiring, totals and localized labels. The constructor creates
 * every collection except UniqueIndoor and UniqueOutdoor, which stay null until a caller sets
 * them. Measured values are set through Set methods that pair a string with a localization key
 * and, for most, a unit. PowerWirings, Regulations and ProjectControllers compute new lists on
 * each read from the stored collections.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportSystem : IReportSystem {

        /// <summary>
        /// A public field rather than a property; PowerWirings appends its entries after the units'
        /// own wirings.
        /// </summary>
        public List<VrfPowerWiring> InterfaceAdaptors;
        public ReportEquipments Equipments { get; set; }

        public ReportEquipments PriceList { get; set; }

        public ReportOutdoors Outdoors { get; set; }

        public ReportIndoors Indoors { get; set; }

        public ReportDiagrams Diagrams { get; set; }

        public ReportDiagrams PrincipleDiagrams { get; set; }

        public ReportDiagrams MountingDiagrams { get; set; }
        
        public bool Selection { get; set; }
        public bool PowerWiring { get; set; }
        public bool Piping { get; set; }
        public bool Wiring { get; set; }
        public bool MountingPiping { get; set; }
        public bool MountingWiring { get; set; }
        public bool MountingPrincipleDiagrams { get; set; }
        public bool HasDiagrams { get; set; }
        public bool IsSplit { get; set; }
        /// <summary>
        /// Typed as List&lt;ReportWarning&gt;, while the constructor stores a ReportWarnings there.
        /// </summary>
        public List<ReportWarning> Warnings { get; set; }

	    /// <summary>
	    /// Creates empty collections so that the computed properties below can iterate them at
	    /// once; Name and the values filled by the Set methods start null.
	    /// </summary>
	    public ReportSystem() {           
            Outdoors = new ReportOutdoors();
            Indoors = new ReportIndoors();
            Diagrams = new ReportDiagrams();
            PrincipleDiagrams = new ReportDiagrams();
            MountingDiagrams = new ReportDiagrams();            
            Equipments = new ReportEquipments();
            PriceList = new ReportEquipments();
            Warnings = new ReportWarnings();        
            InterfaceAdaptors = new List<VrfPowerWiring>();
            AllProjectControllers = new ProjectControllers();
            AllIndoorControllers = new Regulations();		
	    }

        public int Id { get; set; }

        /// <summary>
        /// Name is keyed by VrfLocalization.Name with the system name as its value; SetStaticName
        /// replaces it with a fixed localized section title, so whichever is called last decides
        /// the name.
        /// </summary>
        public void SetName(string systemName) {
            Name = new VrfString(VrfLocalization.Name, systemName);
        }
        public void SetStaticName() {
            Name = new VrfStringName(VrfLocalization.ProjectControllerSection);
        }

        /// <summary>
        /// Result order is one entry per outdoor unit, then one per indoor unit, then all interface
        /// adaptors; for example, 2 outdoor units, 5 indoor units and 1 adaptor give 8 entries with
        /// the adaptor last. The list is new on each read, so adding to it leaves the system
        /// unchanged.
        /// </summary>
        public List<VrfPowerWiring> PowerWirings { get {
             var wirings = new List<VrfPowerWiring>();
             foreach(var v in Outdoors) {
                 wirings.Add(v.PowerWiring);
             }               
             foreach(var v in Indoors) {
                 wirings.Add(v.PowerWiring);
             }
             wirings.AddRange(InterfaceAdaptors);
                return wirings;
            } }

        public VrfString Name { get; set; }
        /// <summary>
        /// Uses the localized System label plus Id, not Name; with a label value of "System" and Id
        /// 3 the result is "System 3".
        /// </summary>
        public string NameDescription
        {
            get { return String.Format("{0} {1}", Label_System.Value, Id); }
        }

        #region Service properties
        public PrintingSystem PipingLegacyPrintSystem { get; set; }
        
        #endregion

        public VrfString TotalPrice { get; private set; }

        #region Общие данные по системе
        public VrfString CapacityRatio { get; private set; }
        /// <summary>
        /// The value string is stored as given, without parsing; these setters differ only in the
        /// localization key and the measure unit they attach.
        /// </summary>
        public void SetCapacityRatio(string value) {
            CapacityRatio = new VrfString(VrfLocalization.CapacityRatio, value, VrfMeasures.Percent);
        }
        public VrfString IndoorOutdoorCapacityRatio { get; private set; }
        public void SetIndoorOutdoorCapacityRatio(string value) {
            IndoorOutdoorCapacityRatio = new VrfString(VrfLocalization.IndoorOutdoorCapacityRatio, value, VrfMeasures.Percent);
        }
        public VrfString OutdoorTemperatureHumidityCooling { get; private set; }
        public void SetOutdoorTemperatureHumidityCooling(string value) {
            OutdoorTemperatureHumidityCooling = new VrfString(VrfLocalization.CoolingIndoor, value, VrfMeasures.Celsius);
        }
        public VrfString OutdoorTemperatureHumidityHeating { get; private set; }
        public void SetOutdoorTemperatureHumidityHeating(string value) {
            OutdoorTemperatureHumidityHeating = new VrfString(VrfLocalization.HeatingIndoor, value);
        }
        public VrfString AdditionalCharge { get; private set; }
        public void SetAdditionalCharge(string value) {
            AdditionalCharge = new VrfString(VrfLocalization.AdditionalCharge, value, VrfMeasures.Kilogramme);
        }

        public VrfString LimitDensity { get; private set; }
        public void SetLimitDensity(string value) {
            LimitDensity = new VrfString(VrfLocalization.LimitDensity, value, VrfMeasures.Volume);
        }

        
        /// <summary>
        /// The totals setters reuse the cooling, heating and sensible keys and all attach
        /// kilowatts; outdoor and indoor values differ only in the property they fill.
        /// </summary>
        public VrfString OutdoorTotalsCooling { get; private set; }
        public void SetOutdoorTotalsCooling(string value) {
            OutdoorTotalsCooling = new VrfString(VrfLocalization.CoolingIndoor, value, VrfMeasures.KiloWatt);
        }
        public VrfString OutdoorTotalsHeating { get; private set; }
        public void SetOutdoorTotalsHeating(string value) {
            OutdoorTotalsHeating = new VrfString(VrfLocalization.HeatingIndoor, value, VrfMeasures.KiloWatt);
        }
        public VrfString IndoorTotalsCooling { get; private set; }
        public void SetIndoorTotalsCooling(string value) {
            IndoorTotalsCooling = new VrfString(VrfLocalization.CoolingIndoor, value, VrfMeasures.KiloWatt);
        }
        public VrfString IndoorTotalsSensible { get; private set; }
        public void SetIndoorTotalsSensible(string value)
        {
            IndoorTotalsSensible = new VrfString(VrfLocalization.Sensible, value, VrfMeasures.KiloWatt);
        }
        public VrfString IndoorTotalsHeating { get; private set; }
        public void SetIndoorTotalsHeating(string value) {
            IndoorTotalsHeating = new VrfString(VrfLocalization.HeatingIndoor, value, VrfMeasures.KiloWatt);
        }
        #endregion

        public VrfString OutdoorUnitNames {
            get {
                // Outdoors has a public setter, so a null list here yields VrfString.Empty instead
                // of a read through null.
                return Outdoors == null ? VrfString.Empty : Outdoors.OutdoorUnitNames;
            }
        }

        public List<ReportIndoor> UniqueIndoor { get; set; }

        public List<ReportOutdoor> UniqueOutdoor { get; set; }

	    /// <summary>
	    /// Holds every indoor controller; the Regulations property narrows this list for printing.
	    /// </summary>
	    public Regulations AllIndoorControllers { get; set; }

        /// <summary>
        /// Keeps only the controllers whose HasDescription is true, in their original order, and
        /// returns a new Regulations on each read; an empty source gives an empty result.
        /// </summary>
        public Regulations Regulations
        {
            get
            {
                var result = new Regulations();
                foreach (var controller in AllIndoorControllers)
                {
                    if (controller.HasDescription) result.Add(controller);
                }
                return result;
            }
        }

	    public ProjectControllers AllProjectControllers { get; set; }

        /// <summary>
        /// The same filtering as Regulations, applied to AllProjectControllers through their
        /// HasDescription flag.
        /// </summary>
        public ProjectControllers ProjectControllers {
            get {
                var result=new ProjectControllers();
                foreach(var pc in AllProjectControllers) {
                    if(pc.HasDescription) result.Add(pc);
                }
                return result;
            }
        }
        
        #region Localizations

        /// <summary>
        /// The label properties forward to the shared CommonStrings instance, so bindings on a
        /// ReportSystem can reach the common texts through this object.
        /// </summary>
        public VrfLocalizedString Label_Selection { get { return CommonStrings.Instance.Selection; } }
        public VrfLocalizedString Label_Model { get { return CommonStrings.Instance.LabelModel; } }
        public VrfLocalizedString Label_Type { get { return CommonStrings.Instance.LabelType; } }
        public VrfLocalizedString Label_Code { get { return CommonStrings.Instance.LabelCode; } }
        public VrfLocalizedString Label_Qty { get { return CommonStrings.Instance.LabelQty; } }

        public VrfLocalizedString Label_EquipmentItems { get { return CommonStrings.Instance.LabelEquipmentItems; } }

        public VrfLocalizedString Label_PowerWiring { get { return CommonStrings.Instance.PowerWiring; } }
        public VrfLocalizedString Label_Price { get { return CommonStrings.Instance.Price; } }
        public VrfLocalizedString Label_PriceList { get { return CommonStrings.Instance.LabelPrice; } }
        public VrfLocalizedString Label_OutdoorTemperatureHumidity { get { return CommonStrings.Instance.OutdoorTemperatureHumidity; } }
        public VrfLocalizedString Label_OutdoorTotals { get { return CommonStrings.Instance.OutdoorTotals; } }
        public VrfLocalizedString Label_IndoorTotals { get { return CommonStrings.Instance.IndoorTotals; } }
        public VrfLocalizedString Label_UnitNo { get { return CommonStrings.Instance.UnitNo; } }
        public VrfLocalizedString Label_CorectedCapacity { get { return CommonStrings.Instance.CorectedCapacity; } }
        public VrfLocalizedString Label_Height { get { return CommonStrings.Instance.Height; } }
        public VrfLocalizedString Label_System { get { return CommonStrings.Instance.System; } }
        public VrfLocalizedString Label_Warning { get { return CommonStrings.Instance.Warning; } }
        public VrfLocalizedString Label_Regulation { get { return CommonStrings.Instance.Regulation; } }
        public VrfLocalizedString Label_ProjectController { get { return CommonStrings.Instance.ProjectControllers; } }
        public VrfLocalizedString Label_NameDescriptionOfOutdoorSection { get { return CommonStrings.Instance.NameDescriptionOfOutdoorSection; } }
        public VrfLocalizedString Label_NameDescriptionOfIndoorSection { get { return CommonStrings.Instance.NameDescriptionOfIndoorSection; } }
        /// <summary>
        /// Each of these four texts is built from its localization key with an empty id. When the
        /// resolved Value equals the marker string given in the check, the getter returns null;
        /// otherwise it returns the VrfText itself. For example, a Value of "GeneralInfo_Piping"
        /// yields null here.
        /// </summary>
        public VrfText Label_GeneralInfoAboutPiping {
            get {
                var ctrl = new VrfText(VrfLocalization.GeneralInfoAboutPiping, String.Empty);
                return ctrl.Value.Equals("GeneralInfo_Piping") ? null : ctrl; 
            } 
        }
        public VrfText Label_GeneralInfoAboutElectricalConnection {
            get {
                var ctrl = new VrfText(VrfLocalization.GeneralInfoAboutElectricalConnection, String.Empty);
                return ctrl.Value.Equals("GeneralInfo_ElectricalConnection") ? null : ctrl;
            }
        }
        public VrfText Label_InfoAboutCommunication {
            get {
                var ctrl = new VrfText(VrfLocalization.InfoAboutCommunication, String.Empty);
                return ctrl.Value.Equals("Info_CommunicationBus") ? null : ctrl;
            }
        }
        public VrfText Label_GeneralRecommendationsAboutElectricConnection {
            get {
                var ctrl = new VrfText(VrfLocalization.GeneralRecommendationsAboutElectricConnection, String.Empty);
                return ctrl.Value.Equals("GeneralRecommendations_ElectricConnection") ? null : ctrl;
            }
        }
        public VrfLocalizedString Label_ImplementationOfTheSystem { get { return CommonStrings.Instance.ImplementationOfTheSystem; } }

        #endregion

        
    }
}
