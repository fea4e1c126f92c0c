/*
 * Exposes report captions through one shared instance, and each property wraps one VrfLocalization
 * member in a VrfLocalizedString. Each getter builds a new VrfLocalizedString, so no text is
 * resolved until a caller reads its Value or ToString. That read goes to
 * VrfLocalizationManager.GetLocalizedString, which asks the current TranslationProvider and
 * otherwise uses the Resource attribute's default text or id. Each returned object keeps its own
 * non-empty result, so a held object keeps the text from its first read, while reading the
 * property again picks up a provider set later. Regions group the captions by the part of the
 * report they label.
 */
using System;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto {
    /// <summary>
    /// Represents an localized reference strings
    /// </summary>
    public class CommonStrings {
        /// <summary>
        /// Created eagerly when the type is first used; the class has no other fields, so sharing
        /// this one instance across threads shares no per-instance state.
        /// </summary>
        private static readonly CommonStrings _instance = new CommonStrings();

        /// <summary>
        /// Private so that Instance is the only way to reach these captions, which are instance
        /// members rather than static ones.
        /// </summary>
        private CommonStrings() {
        }

        /// <summary>
        /// Гets default anstance for the <see cref="CommonStrings"/> class.
        /// </summary>
        public static CommonStrings Instance {
            // Always returns the one object built by the static field initializer.
            get { return _instance; }
        }

        #region Instances

        #region Common

        /// <summary>
        /// The getter only stores the enum value; the text is fetched on the first Value read of
        /// the returned object. That read throws if the member lacks an attribute of exactly type
        /// Resource, because the lookup indexes a dictionary that holds only such members.
        /// </summary>
        public VrfLocalizedString Disclaimer { get { return new VrfLocalizedString(VrfLocalization.Disclaimer); } }
        /// <summary>
        /// Date is a fixed caption; nothing here formats or supplies a date value.
        /// </summary>
        public VrfLocalizedString Date { get { return new VrfLocalizedString(VrfLocalization.Date); } }

        #endregion

        #region Project

        /// <summary>
        /// The property name and the enum member differ here: this caption comes from
        /// PrintFormTitle, and the next two read FileSelectingFilter and FormHint.
        /// </summary>
        public VrfLocalizedString ProjectPrintFormTitle { get { return new VrfLocalizedString(VrfLocalization.PrintFormTitle); } }
        public VrfLocalizedString ProjectSelectingFilter { get { return new VrfLocalizedString(VrfLocalization.FileSelectingFilter); } }
        public VrfLocalizedString ProjectFormHint { get { return new VrfLocalizedString(VrfLocalization.FormHint); } }
        /// <summary>
        /// ErrorMessage and Warnings are plain captions like the rest; nothing in this class raises
        /// or collects errors.
        /// </summary>
        public VrfLocalizedString ErrorMessage { get { return new VrfLocalizedString(VrfLocalization.ErrorMessage); } }
        public VrfLocalizedString Warnings { get { return new VrfLocalizedString(VrfLocalization.Warnings); } }

        #endregion

        #region Selection

        /// <summary>
        /// Each read returns a new wrapper, and VrfLocalizedString does not override Equals, so two
        /// reads of the same caption are never equal by reference.
        /// </summary>
        public VrfLocalizedString IndoorTotals { get { return new VrfLocalizedString(VrfLocalization.IndoorTotals); } }
        public VrfLocalizedString OutdoorTotals { get { return new VrfLocalizedString(VrfLocalization.OutdoorTotals); } }
        public VrfLocalizedString OutdoorTemperatureHumidity { get { return new VrfLocalizedString(VrfLocalization.OutdoorTemperatureHumidity); } }
        public VrfLocalizedString UnitNo { get { return new VrfLocalizedString(VrfLocalization.UnitNo); } }
        public VrfLocalizedString Conditions { get { return new VrfLocalizedString(VrfLocalization.Conditions); } }
        public VrfLocalizedString PipeLengthEquivalentLength { get { return new VrfLocalizedString(VrfLocalization.PipeLengthEquivalentLength); } }
        public VrfLocalizedString Height { get { return new VrfLocalizedString(VrfLocalization.Height); } }
        public VrfLocalizedString EquivLength { get { return new VrfLocalizedString(VrfLocalization.EquivLength); } }
        public VrfLocalizedString Length { get { return new VrfLocalizedString(VrfLocalization.Length); } }
        /// <summary>
        /// LabelPrice reads the PriceList member, the same one the PriceList page title uses, so
        /// both show the same text.
        /// </summary>
        public VrfLocalizedString LabelPrice { get { return new VrfLocalizedString(VrfLocalization.PriceList); } }
        public VrfLocalizedString Price { get { return new VrfLocalizedString(VrfLocalization.Price); } }

        /// <summary>
        /// LabelModel and RoomModel2 both read the Model member.
        /// </summary>
        public VrfLocalizedString LabelModel { get { return new VrfLocalizedString(VrfLocalization.Model); } }
        public VrfLocalizedString LabelType { get { return new VrfLocalizedString(VrfLocalization.Type); } }
        /// <summary>
        /// Reads Type_IndoorUnitName, which is a separate member from the plain Type that LabelType
        /// uses.
        /// </summary>
        public VrfLocalizedString LabelType_IndoorUnitName { get { return new VrfLocalizedString(VrfLocalization.Type_IndoorUnitName); } }
        public VrfLocalizedString LabelCode { get { return new VrfLocalizedString(VrfLocalization.Code); } }
        public VrfLocalizedString LabelQty { get { return new VrfLocalizedString(VrfLocalization.Qty); } }
        public VrfLocalizedString LabelEquipmentItems { get { return new VrfLocalizedString(VrfLocalization.EquipmentItems); } }

        #endregion

        #region Report

        #region Pages
        /// <summary>
        /// Page titles of the generated report.
        /// </summary>
        public VrfLocalizedString ProjectWiringDiagram { get { return new VrfLocalizedString(VrfLocalization.ProjectWiringDiagram); } }
        public VrfLocalizedString EquipmentList { get { return new VrfLocalizedString(VrfLocalization.EquipmentList); } }
        public VrfLocalizedString SummaryEquipmentList { get { return new VrfLocalizedString(VrfLocalization.SummaryEquipmentList); } }
        /// <summary>
        /// CalculationList reads the CalculationTable member.
        /// </summary>
        public VrfLocalizedString CalculationList { get { return new VrfLocalizedString(VrfLocalization.CalculationTable); } }
        public VrfLocalizedString PriceList { get { return new VrfLocalizedString(VrfLocalization.PriceList); } }
        #endregion

        public VrfLocalizedString Selection { get { return new VrfLocalizedString(VrfLocalization.Selection); } }
        public VrfLocalizedString Dimension { get { return new VrfLocalizedString(VrfLocalization.Dimension); } }
        public VrfLocalizedString CoolingMode { get { return new VrfLocalizedString(VrfLocalization.CoolingMode); } }
        public VrfLocalizedString Cooling { get { return new VrfLocalizedString(VrfLocalization.Cooling); }}
        public VrfLocalizedString CoolingIndoor { get { return new VrfLocalizedString(VrfLocalization.CoolingIndoor); } }
        public VrfLocalizedString HeatingIndoor { get { return new VrfLocalizedString(VrfLocalization.HeatingIndoor); } }
        public VrfLocalizedString Heating { get { return new VrfLocalizedString(VrfLocalization.Heating); } }
        public VrfLocalizedString IA { get { return new VrfLocalizedString(VrfLocalization.IA); } }

        public VrfLocalizedString LengthAndHeightDifference { get { return new VrfLocalizedString(VrfLocalization.LengthAndHeightDifference); } }
        public VrfLocalizedString Accessories { get { return new VrfLocalizedString(VrfLocalization.Accessories); } }
        public VrfLocalizedString CorrectionFactors { get { return new VrfLocalizedString(VrfLocalization.CorrectionFactors); } }
        /// <summary>
        /// PowerAvailable reads InputPower, and PowerWiring further down reads SystemPowerWiring.
        /// </summary>
        public VrfLocalizedString PowerAvailable { get { return new VrfLocalizedString(VrfLocalization.InputPower); } }
        public VrfLocalizedString Temperature { get { return new VrfLocalizedString(VrfLocalization.Temperature); } }
        public VrfLocalizedString HeatingMode { get { return new VrfLocalizedString(VrfLocalization.HeatingMode); } }
        public VrfLocalizedString Controls { get { return new VrfLocalizedString(VrfLocalization.Controls); } }
        public VrfLocalizedString ControlsAll { get { return new VrfLocalizedString(VrfLocalization.ControlsAll); } }
        public VrfLocalizedString System { get { return new VrfLocalizedString(VrfLocalization.System); } }
        public VrfLocalizedString Warning { get { return new VrfLocalizedString(VrfLocalization.Warning); } }
        public VrfLocalizedString HeightResrictions { get { return new VrfLocalizedString(VrfLocalization.HeightResrictions); } }
        public VrfLocalizedString PowerWiring { get { return new VrfLocalizedString(VrfLocalization.SystemPowerWiring); } }
        public VrfLocalizedString Contents { get { return new VrfLocalizedString(VrfLocalization.Contents); } }
        /// <summary>
        /// RoomModel1 reads RoomModel while RoomModel2 reads Model, so the pair gives two separate
        /// captions.
        /// </summary>
        public VrfLocalizedString RoomModel1 { get { return new VrfLocalizedString(VrfLocalization.RoomModel); } }
        public VrfLocalizedString RoomModel2 { get { return new VrfLocalizedString(VrfLocalization.Model); } }
        public VrfLocalizedString Nominal { get { return new VrfLocalizedString(VrfLocalization.Nominal); } }
        public VrfLocalizedString CorectedCapacity { get { return new VrfLocalizedString(VrfLocalization.CorectedCapacity); } }
        /// <summary>
        /// Limitsystem reads LengthHeightLimit.
        /// </summary>
        public VrfLocalizedString Limitsystem { get { return new VrfLocalizedString(VrfLocalization.LengthHeightLimit); } }
        public VrfLocalizedString ProjectDescription { get { return new VrfLocalizedString(VrfLocalization.ProjectDescription); } }
        /// <summary>
        /// The enum member here is worded NameSectionDescriptionOfOutdoor, unlike the member used
        /// by the indoor property on the next line.
        /// </summary>
        public VrfLocalizedString NameDescriptionOfOutdoorSection { get { return new VrfLocalizedString(VrfLocalization.NameSectionDescriptionOfOutdoor); } }
        public VrfLocalizedString NameDescriptionOfIndoorSection { get { return new VrfLocalizedString(VrfLocalization.NameDescriptionOfIndoorSection); } }
        public VrfLocalizedString NameTableTechincalData { get { return new VrfLocalizedString(VrfLocalization.NameTableTechincalData); } }
        public VrfLocalizedString ElectricalConnectionOfOutdoorUnit { get { return new VrfLocalizedString(VrfLocalization.ElectricalConnectionOfOutdoorUnit); } }
        public VrfLocalizedString ElectricalConnectionOfIndoorUnit { get { return new VrfLocalizedString(VrfLocalization.ElectricalConnectionOfIndoorUnit); } }
        /// <summary>
        /// The two mode descriptions read CoolingModeD and HeatingModeD.
        /// </summary>
        public VrfLocalizedString CoolingModeDescription { get { return new VrfLocalizedString(VrfLocalization.CoolingModeD); } }
        public VrfLocalizedString HeatingModeDescription { get { return new VrfLocalizedString(VrfLocalization.HeatingModeD); } }
        public VrfLocalizedString ImplementationOfTheSystem { get { return new VrfLocalizedString(VrfLocalization.ImplementationOfTheSystem); } }
        public VrfLocalizedString Width { get { return new VrfLocalizedString(VrfLocalization.Width); } }
        /// <summary>
        /// Regulation and ProjectControllers read the RegulationSection and
        /// ProjectControllerSection members.
        /// </summary>
        public VrfLocalizedString Regulation { get { return new VrfLocalizedString(VrfLocalization.RegulationSection); } }
        public VrfLocalizedString ProjectControllers { get { return new VrfLocalizedString(VrfLocalization.ProjectControllerSection); } }
        /// <summary>
        /// Accessorys reads a different member from Accessories above, so the two can carry
        /// different texts.
        /// </summary>
        public VrfLocalizedString Accessorys { get { return new VrfLocalizedString(VrfLocalization.Accessorys); } }
        public VrfLocalizedString OutdoorTempratureDB { get { return new VrfLocalizedString(VrfLocalization.OutdoorTempratureDB); } }
        public VrfLocalizedString OutdoorTempratureWB { get { return new VrfLocalizedString(VrfLocalization.OutdoorTempratureWB); } }
        public VrfLocalizedString IndoorTempratureDB { get { return new VrfLocalizedString(VrfLocalization.IndoorTempratureDB); } }
        public VrfLocalizedString IndoorTempratureWB { get { return new VrfLocalizedString(VrfLocalization.IndoorTempratureWB); } }

        #endregion

        #endregion
    }
}
