/*
 * Supplies the report's fixed captions and headings as localized-string objects through one shared
 * instance. Callers read CommonStrings.Instance and then a property. Each getter wraps exactly one
 * VrfLocalization member in a new VrfLocalizedString on every read, and nothing is cached.
 * Property names do not always match the member they read: several map to a differently named
 * member, and LabelModel and RoomModel2 both read Model. A new caption follows the same pattern of
 * one getter wrapping one VrfLocalization member.
 */
using System;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// Holds no instance fields, so every property value is rebuilt from VrfLocalization at the
    /// moment it is read.
    /// </summary>
    public class CommonStrings
    {
        /// <summary>
        /// Private, so code outside the class cannot create copies; the only object is the one
        /// built for _instance and reached through Instance.
        /// </summary>
        private CommonStrings() { }

        /// <summary>
        /// Each read constructs a new VrfLocalizedString from the named member and stores nothing,
        /// so the result reflects what that member yields at the time of the read; hold the result
        /// if it is used many times.
        /// </summary>
        public VrfLocalizedString ProjectPrintFormTitle       { get { return new VrfLocalizedString(VrfLocalization.PrintFormTitle); } }
        public VrfLocalizedString ProjectSelectingFilter      { get { return new VrfLocalizedString(VrfLocalization.FileSelectingFilter); } }
        public VrfLocalizedString ProjectFormHint             { get { return new VrfLocalizedString(VrfLocalization.FormHint); } }
        public VrfLocalizedString ErrorMessage                { get { return new VrfLocalizedString(VrfLocalization.ErrorMessage); } }
        public VrfLocalizedString Warnings                    { get { return new VrfLocalizedString(VrfLocalization.Warnings); } }
        public VrfLocalizedString Disclaimer                  { get { return new VrfLocalizedString(VrfLocalization.Disclaimer); } }
        public VrfLocalizedString Date                        { get { return new VrfLocalizedString(VrfLocalization.Date); } }
        public VrfLocalizedString IndoorTotals                { get { return new VrfLocalizedString(VrfLocalization.IndoorTotals); } }
        public VrfLocalizedString OutdoorTotals               { get { return new VrfLocalizedString(VrfLocalization.OutdoorTotals); } }
        public VrfLocalizedString OutdoorTemperatureHumidity  { get { return new VrfLocalizedString(VrfLocalization.OutdoorTemperatureHumidity); } }
        public VrfLocalizedString UnitNo                      { get { return new VrfLocalizedString(VrfLocalization.UnitNo); } }
        public VrfLocalizedString Conditions                  { get { return new VrfLocalizedString(VrfLocalization.Conditions); } }
        public VrfLocalizedString PipeLengthEquivalentLength  { get { return new VrfLocalizedString(VrfLocalization.PipeLengthEquivalentLength); } }
        public VrfLocalizedString Height                      { get { return new VrfLocalizedString(VrfLocalization.Height); } }
        public VrfLocalizedString EquivLength                 { get { return new VrfLocalizedString(VrfLocalization.EquivLength); } }
        public VrfLocalizedString Length                      { get { return new VrfLocalizedString(VrfLocalization.Length); } }
        public VrfLocalizedString LabelPrice                  { get { return new VrfLocalizedString(VrfLocalization.PriceList); } }
        public VrfLocalizedString Price                       { get { return new VrfLocalizedString(VrfLocalization.Price); } }
        public VrfLocalizedString LabelModel                  { get { return new VrfLocalizedString(VrfLocalization.Model); } }
        public VrfLocalizedString LabelType                   { get { return new VrfLocalizedString(VrfLocalization.Type); } }
        public VrfLocalizedString LabelCode                   { get { return new VrfLocalizedString(VrfLocalization.Code); } }
        public VrfLocalizedString LabelQty                    { get { return new VrfLocalizedString(VrfLocalization.Qty); } }
        public VrfLocalizedString LabelEquipmentItems         { get { return new VrfLocalizedString(VrfLocalization.EquipmentItems); } }
        public VrfLocalizedString ProjectWiringDiagram        { get { return new VrfLocalizedString(VrfLocalization.ProjectWiringDiagram); } }
        public VrfLocalizedString EquipmentList               { get { return new VrfLocalizedString(VrfLocalization.EquipmentList); } }
        /// <summary>
        /// The property is named as a list, but it reads the CalculationTable member, so any
        /// renaming must keep this pairing.
        /// </summary>
        public VrfLocalizedString CalculationList             { get { return new VrfLocalizedString(VrfLocalization.CalculationTable); } }
        public VrfLocalizedString PriceList                   { get { return new VrfLocalizedString(VrfLocalization.PriceList); } }
        public VrfLocalizedString Selection                   { get { return new VrfLocalizedString(VrfLocalization.Selection); } }
        /// <summary>
        /// Returns the field below. That field is assigned by its initializer before the class's
        /// static members are first used, so it is not null when read here.
        /// </summary>
        public static CommonStrings Instance { get { return _instance; } }
        /// <summary>
        /// Created once during type initialization. Declaring it after Instance makes no
        /// difference, because the getter only reads it when called.
        /// </summary>
        private static CommonStrings _instance = new CommonStrings();

        public VrfLocalizedString Dimension { get { return new VrfLocalizedString(VrfLocalization.Dimension); } }
        public VrfLocalizedString CoolingMode { get { return new VrfLocalizedString(VrfLocalization.CoolingMode); } }
        public VrfLocalizedString Cooling { get { return new VrfLocalizedString(VrfLocalization.Cooling); } }
        public VrfLocalizedString CoolingIndoor { get { return new VrfLocalizedString(VrfLocalization.CoolingIndoor); } }
        public VrfLocalizedString HeatingIndoor { get { return new VrfLocalizedString(VrfLocalization.HeatingIndoor); } }
        public VrfLocalizedString Heating { get { return new VrfLocalizedString(VrfLocalization.Heating); } }
        public VrfLocalizedString IA { get { return new VrfLocalizedString(VrfLocalization.IA); } }
        public VrfLocalizedString LengthAndHeightDifference { get { return new VrfLocalizedString(VrfLocalization.LengthAndHeightDifference); } }
        public VrfLocalizedString Accessories { get { return new VrfLocalizedString(VrfLocalization.Accessories); } }
        public VrfLocalizedString CorrectionFactors { get { return new VrfLocalizedString(VrfLocalization.CorrectionFactors); } }
        /// <summary>
        /// Exposed as PowerAvailable but backed by the InputPower member, so the caption text comes
        /// from that entry.
        /// </summary>
        public VrfLocalizedString PowerAvailable { get { return new VrfLocalizedString(VrfLocalization.InputPower); } }
        public VrfLocalizedString Temperature { get { return new VrfLocalizedString(VrfLocalization.Temperature); } }
        public VrfLocalizedString HeatingMode { get { return new VrfLocalizedString(VrfLocalization.HeatingMode); } }
        public VrfLocalizedString ControlSystem { get { return new VrfLocalizedString(VrfLocalization.ControlSystem); } }
        public VrfLocalizedString System { get { return new VrfLocalizedString(VrfLocalization.System); } }
        /// <summary>
        /// Reads a different member from Warnings above, so the singular and plural captions can
        /// differ.
        /// </summary>
        public VrfLocalizedString Warning { get { return new VrfLocalizedString(VrfLocalization.Warning); } }
        public VrfLocalizedString HeightResrictions { get { return new VrfLocalizedString(VrfLocalization.HeightResrictions); } }
        /// <summary>
        /// Reads SystemPowerWiring, not a member named PowerWiring.
        /// </summary>
        public VrfLocalizedString PowerWiring { get { return new VrfLocalizedString(VrfLocalization.SystemPowerWiring); } }
        public VrfLocalizedString Contents { get { return new VrfLocalizedString(VrfLocalization.Contents); } }
        /// <summary>
        /// RoomModel1 reads RoomModel, while RoomModel2 reads the same Model member as LabelModel,
        /// so RoomModel2 and LabelModel are built from the same input.
        /// </summary>
        public VrfLocalizedString RoomModel1 { get { return new VrfLocalizedString(VrfLocalization.RoomModel); } }
        public VrfLocalizedString RoomModel2 { get { return new VrfLocalizedString(VrfLocalization.Model); } }
        public VrfLocalizedString Nominal { get { return new VrfLocalizedString(VrfLocalization.Nominal); } }
        public VrfLocalizedString CorectedCapacity { get { return new VrfLocalizedString(VrfLocalization.CorectedCapacity); } }
        /// <summary>
        /// Limitsystem reads LengthHeightLimit; the property name does not show that member, so
        /// search by the member when changing it.
        /// </summary>
        public VrfLocalizedString Limitsystem { get { return new VrfLocalizedString(VrfLocalization.LengthHeightLimit); } }
        public VrfLocalizedString ProjectDescription { get { return new VrfLocalizedString(VrfLocalization.ProjectDescription); } }
        /// <summary>
        /// The member read here orders its words differently (NameSectionDescriptionOfOutdoor) from
        /// both this property and the indoor counterpart below.
        /// </summary>
        public VrfLocalizedString NameDescriptionOfOutdoorSection { get { return new VrfLocalizedString(VrfLocalization.NameSectionDescriptionOfOutdoor); } }
        public VrfLocalizedString NameDescriptionOfIndoorSection { get { return new VrfLocalizedString(VrfLocalization.NameDescriptionOfIndoorSection); } }
        public VrfLocalizedString NameTableTechincalData { get { return new VrfLocalizedString(VrfLocalization.NameTableTechincalData); } }
        public VrfLocalizedString ElectricalConnectionOfOutdoorUnit { get { return new VrfLocalizedString(VrfLocalization.ElectricalConnectionOfOutdoorUnit); } }
        public VrfLocalizedString ElectricalConnectionOfIndoorUnit { get { return new VrfLocalizedString(VrfLocalization.ElectricalConnectionOfIndoorUnit); } }
        /// <summary>
        /// Both description getters read the short members CoolingModeD and HeatingModeD, which are
        /// separate from the CoolingMode and HeatingMode captions above.
        /// </summary>
        public VrfLocalizedString CoolingModeDescription { get { return new VrfLocalizedString(VrfLocalization.CoolingModeD); } }
        public VrfLocalizedString HeatingModeDescription { get { return new VrfLocalizedString(VrfLocalization.HeatingModeD); } }
        public VrfLocalizedString ImplementationOfTheSystem { get { return new VrfLocalizedString(VrfLocalization.ImplementationOfTheSystem); } }
        public VrfLocalizedString Width { get { return new VrfLocalizedString(VrfLocalization.Width); } }
        /// <summary>
        /// Regulation and ProjectControllers read members with a Section suffix, which the property
        /// names drop.
        /// </summary>
        public VrfLocalizedString Regulation { get { return new VrfLocalizedString(VrfLocalization.RegulationSection); } }
        public VrfLocalizedString ProjectControllers { get { return new VrfLocalizedString(VrfLocalization.ProjectControllerSection); } }
        /// <summary>
        /// These four temperature getters use the same spelling as the members they read, so
        /// property and member names match one to one.
        /// </summary>
        public VrfLocalizedString OutdoorTempratureDB { get { return new VrfLocalizedString(VrfLocalization.OutdoorTempratureDB); } }
        public VrfLocalizedString OutdoorTempratureWB { get { return new VrfLocalizedString(VrfLocalization.OutdoorTempratureWB); } }
        public VrfLocalizedString IndoorTempratureDB { get { return new VrfLocalizedString(VrfLocalization.IndoorTempratureDB); } }
        public VrfLocalizedString IndoorTempratureWB { get { return new VrfLocalizedString(VrfLocalization.IndoorTempratureWB); } }
    }
}
