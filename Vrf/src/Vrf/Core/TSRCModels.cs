/*
 * Models remote controller types, models, remote sensors and the catalogue rows that join them.
 * Each TSRCModelSet row ties a set id, a controller type and a model, with main and sub
 * availability flags, default flags and a remote sensor priority cap. RCUtils reads these lists
 * from TSApplication.Instance.TALVATOData and picks rows by the indoor's Data.RCModelSetId. It
 * derives defaults, checks whether a chosen type and model fit the set, and limits sensors by
 * comparing sensor Priority with the RSMaxPriority of matching rows. Display text comes from the
 * application's translator.
 */
namespace Vrf.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using LanriDor;
    using Vrf.Core.Localization;

    /// <summary>
    /// Priority is the value compared with a row's RSMaxPriority cap; Order breaks ties and sorts
    /// group lists.
    /// </summary>
    public class RCRemoteSensor
    {
        public int Id { get; set; }

        public string ModelName { get; set; }

        public int Priority { get; set; }

        public bool IsFormer { get; set; }

        public int Order { get; set; }

        public int NameTranslationId { get; set; }

        public override string ToString()
        {
            // A former model shows its translated name followed by the translated former-model
            // text, with a space between them.
            if (this.IsFormer)
            {
                return string.Format("{0} {1}", TSApplication.Instance.translator.getString(this.NameTranslationId), TSApplication.Instance.translateString(LocalizationTextId.FormerModel));
            }

            return TSApplication.Instance.translator.getString(this.NameTranslationId);
        }
    }

    /// <summary>
    /// Built from TSRCModelSet rows by GetSpecialisedWirelessFromRowSet, so Id holds the row's Id,
    /// not a model id.
    /// </summary>
    public class RCSpecialisedWireless
    {
        public int Id { get; set; }

        public bool IsSpecialisedWireless { get; set; }

        public int NameTranslationId { get; set; }

        public int ModelId { get; set; }

        public bool IsDefaultChoice { get; set; }

        public override string ToString()
        {
            return TSApplication.Instance.translator.getString(this.NameTranslationId);
        }
    }

    public class TSRemoteControllerModel
    {
        /// <summary>
        /// Holds the raw model name; the Model getter can return more than was set.
        /// </summary>
        private string _model;

        public int Id { get; set; }
        public string Model
        {
            get
            {
                // When IsIncluded is set, the getter appends a translated label in brackets, so
                // "X" reads back as "X (label)". ToString and GetModelNameById return this
                // decorated form.
                if (IsIncluded)
                {
                    return string.Format("{0} ({1})", _model, TSApplication.Instance.translator.getString(1843));
                }

                return _model;
            }
            set
            {
                _model = value;
            }
        }

        public bool IsIncluded { get; set; }

        public string CompanyNonSpecificModel { get; set; }

        /// <summary>
        /// True exactly when Id is between 30 and 35 inclusive: 29 gives false, 30 and 35 give
        /// true, 36 gives false. IsRemoteSensorForbidden uses the same range, so the two properties
        /// always agree.
        /// </summary>
        public bool IsSubRemoteControllersForbidden
        {
            get
            {
                // Forbidden sets are 30 to 35
                if (this.Id < 30 || this.Id > 35)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsRemoteSensorForbidden
        {
            get
            {
                // Forbidden sets are 30 to 35
                if (this.Id < 30 || this.Id > 35)
                {
                    return false;
                }

                return true;
            }
        }

        public override string ToString()
        {
            return Model;
        }
    }

    public class TSRemoteControllerType
    {
        public int Id { get; set; }
        public int NameTranslationId { get; set; }
        public override string ToString()
        {
            return TSApplication.Instance.translator.getString(this.NameTranslationId);
        }
    }

    /// <summary>
    /// One catalogue row: within set SetId, model ModelId of type TypeId, usable as main or sub
    /// controller, with default flags for type, model and specialised wireless choice.
    /// RSMaxPriority caps the sensor priority it allows, and 0 makes the row contribute no sensors.
    /// </summary>
    public class TSRCModelSet
    {
        public int Id { get; set; }
        public int SetId { get; set; }
        public int TypeId { get; set; }
        public bool IsDefaultChoiceType { get; set; }
        public bool IsAvailableForMain { get; set; }
        public bool IsAvailableForSub { get; set; }
        public int ModelId { get; set; }
        public bool IsDefaultChoiceModel { get; set; }
        public int RSMaxPriority { get; set; }
        public bool IsSpecialisedWireless { get; set; }
        public int SpecialisedWirelessNameTranslationId { get; set; }
        public bool IsDefaultChoiceSpecialisedWireless { get; set; }
        /// <summary>
        /// Order of the row in the controller lists; rows of a catalogue without the column keep
        /// their catalogue order.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Whether the row belongs to the indoor's remote controller model set.
        /// </summary>
        public bool IsDataValidForPerfCalcs(IndoorModel indoor)
        {
            return SetId == indoor.Data.RCModelSetId;
        }

        public override string ToString()
        {
            // Shows the row Id, not a model name.
            return this.Id.ToString();
        }
    }

    public static class RCUtils
    {
        /// <summary>
        /// FirstOrDefault gives null for an unknown id; GetTypeNameById turns that into an empty
        /// string.
        /// </summary>
        public static TSRemoteControllerType GetTypeById(int id)
        {
            return TSApplication.Instance.TALVATOData.RCTypes.FirstOrDefault(x => x.Id == id);
        }

        public static string GetTypeNameById(int id)
        {
            var rcType = GetTypeById(id);
            if (rcType != null)
                return TSApplication.Instance.translateString(rcType.NameTranslationId);
            else
                return "";
        }

        /// <summary>
        /// Returns null for an unknown id, including 0; callers that read members straight from the
        /// result assume the id exists.
        /// </summary>
        public static TSRemoteControllerModel GetModelById(int controllerModelId)
        {
            return TSApplication.Instance.TALVATOData.RCModels.FirstOrDefault(x => x.Id == controllerModelId);
        }

        public static string GetModelNameById(int controllerModelId)
        {
            var rcModel = GetModelById(controllerModelId);
            if (rcModel != null)
                return rcModel.Model;
            else
                return "";
        }

        public static RCRemoteSensor GetRemoteSensorModelById(int id)
        {
            return TSApplication.Instance.TALVATOData.RCRemoteSensors.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Same lookup as GetRemoteSensorModelById, but gives string.Empty when nothing matches.
        /// </summary>
        public static string GetRemoteSensorModelNameById(int id)
        {
            var rsModel = TSApplication.Instance.TALVATOData.RCRemoteSensors.FirstOrDefault(x => x.Id == id);
            if (rsModel != null)
            {
                return rsModel.ModelName;
            }
            return string.Empty;
        }

        public static IEnumerable<RCRemoteSensor> GetAvailableRemoteSensors(int indoorRCModelSet, int mainModel, int subModel)
        {
            // Keeps rows of the set with a nonzero cap where the main model is offered for main
            // use or the sub model for sub use. A model present only with the other side's flag
            // does not count.
            var rowSet = TSApplication.Instance.TALVATOData.RCModelSets.Where(x => x.SetId == indoorRCModelSet
                && x.RSMaxPriority != 0
                && ((x.IsAvailableForMain && x.ModelId == mainModel) || (x.IsAvailableForSub && x.ModelId == subModel)));

            // Takes the largest cap among matching rows; for example, caps 2 and 5 give 5. With no
            // rows, DefaultIfEmpty makes it 0, so only sensors with Priority 0 or less pass.
            var maxPriority = rowSet.Select(r => r.RSMaxPriority).DefaultIfEmpty(0).Max();
            // Filters the whole sensor catalogue by priority alone, not by set. The result is a
            // deferred query, so it is evaluated again each time it is enumerated.
            return TSApplication.Instance.TALVATOData.RCRemoteSensors.Where(r => r.Priority <= maxPriority);
        }

        public static IEnumerable<RCRemoteSensor> GetAvailableRemoteSensors(IndoorModel indoor)
        {
            return GetAvailableRemoteSensors(indoor.Data.RCModelSetId, indoor.MainControllerModel, indoor.SubControllerModel);
        }

        /// <summary>
        /// WHE units never accept a sensor. A grouped indoor checks the sensors available for the
        /// whole group; the sensor is found by Id.
        /// </summary>
        public static bool CanApplyRemoteSensorOnIndoor(IndoorModel indoor, int sensorModelId)
        {
            if (indoor.IsWheUnit) return false;

            var availableSensors = indoor.HasGroup
                ? GetAvailableRemoteSensorsForGroup(indoor.WireGroup, indoor, indoor.MainControllerModel, indoor.SubControllerModel)
                : GetAvailableRemoteSensors(indoor);
            return availableSensors.Any(x => x.Id == sensorModelId);
        }

        /// <summary>
        /// Forbidden when the given main model has IsRemoteSensorForbidden (Id 30 to 35). An id
        /// missing from the catalogue counts as allowed.
        /// </summary>
        public static bool IsRemoteSensorForbiddenDueToMain(IndoorModel indoor, int thisIndoorMainControllerModelId)
        {
            // apply AvailableRemoteSensors restrictions / this checks will just set some special restrictions
            var rowSet = TSApplication.Instance.TALVATOData.RCModels.FirstOrDefault(x => x.Id == thisIndoorMainControllerModelId);
            var forbidden = rowSet != null ? rowSet.IsRemoteSensorForbidden : false;
            if (indoor.HasGroup)
            {
                // Other members with the same main model are skipped because that model was
                // already checked; null lookups are ignored by the Any below.
                var mainControllerModels = indoor.WireGroup.Items.Where(i => i != indoor && i.MainControllerModel != thisIndoorMainControllerModelId)
                    .Select(i => i.MainControllerModel).Distinct().Select(id => GetModelById(id));

                forbidden |= mainControllerModels.Any(rc => rc != null && rc.IsRemoteSensorForbidden);
            }
            return forbidden;
        }

        /// <summary>
        /// A nonzero sub model on this indoor, or on any other member of its group, forbids the
        /// sensor; the model's own identity does not matter.
        /// </summary>
        public static bool IsRemoteSensorForbiddenDueToSub(IndoorModel indoor, int thisIndoorSubControllerModelId)
        {
            bool forbidden;

            if (indoor.HasGroup)
                forbidden = thisIndoorSubControllerModelId != 0 || indoor.WireGroup.Items.Any(i => i != indoor && i.SubControllerModel != 0);
            else
                forbidden = thisIndoorSubControllerModelId != 0;

            return forbidden;
        }

        /// <summary>
        /// Builds the union of sensor lists over the group. For forIndoor it uses the candidate
        /// main and sub models passed in, not the stored ones. WHE members are checked against
        /// forIndoor's model set with their own models, and other members use their own set and
        /// models.
        /// </summary>
        public static IEnumerable<RCRemoteSensor> GetAvailableRemoteSensorsForGroup(WireGroupModel group, IndoorModel forIndoor, int mainModel, int subModel)
        {
            var availableRemoteSensors = group.Items.SelectMany(u => u == forIndoor ? GetAvailableRemoteSensors(forIndoor.Data.RCModelSetId, mainModel, subModel) : (u.IsWheUnit ? GetAvailableRemoteSensors(forIndoor.Data.RCModelSetId, u.MainControllerModel, u.SubControllerModel) : GetAvailableRemoteSensors(u)))
                                .Distinct()
                                .OrderByDescending(x => x.Order);
            return availableRemoteSensors;
        }

        /// <summary>
        /// Picks the highest Priority that does not exceed maxPriority, breaking ties by lowest
        /// Order. For example, priorities 3, 5 and 7 with a cap of 5 give the sensor with 5.
        /// Returns null when rss is null or no sensor qualifies.
        /// </summary>
        public static RCRemoteSensor GetDefaultRemoteSensor(IEnumerable<RCRemoteSensor> rss, int maxPriority)
        {
            if (rss != null)
            {
                return rss.OrderByDescending(x => x.Priority).ThenBy(x => x.Order).FirstOrDefault(x => x.Priority <= maxPriority);
            }
            return null;
        }

        public static RCRemoteSensor GetDefaultRemoteSensor(IEnumerable<RCRemoteSensor> rss)
        {
            // int.MaxValue removes the cap, so the highest-priority sensor wins.
            return GetDefaultRemoteSensor(rss, int.MaxValue);
        }

        /// <summary>
        /// Returns null for a null list; otherwise gives one entry per row, in row order, copying
        /// the specialised wireless fields.
        /// </summary>
        public static List<RCSpecialisedWireless> GetSpecialisedWirelessFromRowSet(List<TSRCModelSet> rowSet)
        {
            if (rowSet == null)
            {
                return null;
            }

            var result = rowSet.Select(x => new RCSpecialisedWireless {
                Id = x.Id,
                IsSpecialisedWireless = x.IsSpecialisedWireless,
                NameTranslationId = x.SpecialisedWirelessNameTranslationId,
                IsDefaultChoice = x.IsDefaultChoiceSpecialisedWireless,
                ModelId = x.ModelId
            });
            return result.ToList();
        }

        /// <summary>
        /// Scans every row of the indoor's set for the type and side. When several default rows
        /// match, the last one in catalogue order wins, because each match overwrites the result;
        /// no match gives 0.
        /// </summary>
        public static int GetDefaultModelIdByType(int typeId, IndoorModel indoor, bool forMain)
        {
            var returnModelId = 0;
            foreach (TSRCModelSet r in TSApplication.Instance.TALVATOData.RCModelSets)
            {
                if (r.SetId == indoor.Data.RCModelSetId && r.TypeId == typeId)
                {
                    if ((r.IsAvailableForMain && forMain) || (r.IsAvailableForSub && !forMain))
                    {
                        if (r.IsDefaultChoiceModel)
                        {
                            returnModelId = r.ModelId;
                        }
                    }
                }
            }

            return returnModelId;
        }

        /// <summary>
        /// Works on legacy TIndoor fields. A zero model id gives an empty string. Substitute names
        /// apply only for controller type 3 when UseOldWirelessControllers is set: model 10 maps to
        /// the company constant, and models 13, 14 and 16 map to fixed names. Everything else falls
        /// through to the catalogue name, including any IsIncluded label.
        /// </summary>
        public static string GetRCModelNameConsideringUseOldWirelessControllers(TIndoor indoor, bool isMain)
        {
            var modelId = isMain ? indoor.mainController : indoor.subController;
            var controllerModelId = isMain ? indoor.mainControllerModel : indoor.subControllerModel;
            if (controllerModelId == 0) return "";
            if (modelId == 3)
            {
                if (indoor.UseOldWirelessControllers)
                {
                    if (controllerModelId == 10)
                    {
                        // && binds tighter than ||, so this reads (isMain and no specialised main)
                        // or (not isMain and no specialised sub); model 10 with the flag set falls
                        // through to the catalogue name.
                        if (isMain && !indoor.specialisedWirelessMain || !isMain && !indoor.specialisedWirelessSub)
                        {
                            return CompanyRelatedConstants.OldWirelessControllerModel;
                        }
                    }
                    if (controllerModelId == 13)
                    {
                        return "CZ-RWSL2";
                    }
                    if (controllerModelId == 14)
                    {
                        return "CZ-RWST2";
                    }
                    if (controllerModelId == 16)
                    {
                        return "CZ-RWSU2";
                    }
                }
            }

            return TSApplication.Instance.TALVATOData.RCModels.FirstOrDefault(x => x.Id == controllerModelId).Model;
        }

        /// <summary>
        /// Matches rows the same way as GetDefaultModelIdByType but selects by the specialised
        /// wireless flag instead of the default flag. The last matching row wins, and no match
        /// gives 0.
        /// </summary>
        public static int GetRCDefaultModelIdBySpecialisedWireless(bool specialisedWireless, int typeId, IndoorModel indoor, bool forMain)
        {
            int returnModelId = 0;
            foreach (TSRCModelSet r in TSApplication.Instance.TALVATOData.RCModelSets)
            {
                if (r.SetId == indoor.Data.RCModelSetId && r.TypeId == typeId)
                {
                    if ((r.IsAvailableForMain && forMain) || (r.IsAvailableForSub && !forMain))
                    {
                        if (r.IsSpecialisedWireless == specialisedWireless)
                        {
                            returnModelId = r.ModelId;
                        }
                    }
                }
            }

            return returnModelId;
        }

        private static IEnumerable<int> GetControllersInGroup(WireGroupModel wireGroup, IndoorModel changedIndoor, IndoorModel unchangedIndoor)
        {
            // Takes the group without unchangedIndoor, then adds changedIndoor, so changedIndoor
            // is counted even if it is not in the group.
            var indoorsInGroup = wireGroup.Items.Where(indoor => indoor != unchangedIndoor).ToList();
            indoorsInGroup.Add(changedIndoor);
            // Collects the main and sub model ids of those indoors as one distinct set; any zero
            // ids stay in it.
            return indoorsInGroup.Select(indoor => indoor.MainControllerModel).Union(indoorsInGroup.Select(indoor => indoor.SubControllerModel)).Distinct();
        }

        public static int GetDefaultTypeId(int rcModelSetId, bool forMain)
        {
            // With forMain true, a row passes if it is available for main or not available for
            // sub; with forMain false, if it is not available for main or is available for sub.
            // Only rows flagged as the default type count.
            var rowSetRows = TSApplication.Instance.TALVATOData.RCModelSets.Where(r => r.SetId == rcModelSetId && (r.IsAvailableForMain == forMain || r.IsAvailableForSub == !forMain) && r.IsDefaultChoiceType);
            var tsRCModelSets = rowSetRows as TSRCModelSet[] ?? rowSetRows.ToArray();
            // The first qualifying row in catalogue order gives the type; no row gives 0.
            var defaultType = tsRCModelSets.FirstOrDefault();
            return defaultType == null ? 0 : defaultType.TypeId;
        }

        /// <summary>
        /// Same scan as the IndoorModel overload, taking the set id directly; the last matching
        /// default row wins, and no match gives 0.
        /// </summary>
        public static int GetDefaultModelIdByType(int typeId, int rcModelSetId, bool forMain)
        {
            var returnModelId = 0;

            foreach (TSRCModelSet r in TSApplication.Instance.TALVATOData.RCModelSets)
            {
                if (r.SetId == rcModelSetId && r.TypeId == typeId)
                {
                    if ((r.IsAvailableForMain && forMain) || (r.IsAvailableForSub && !forMain))
                    {
                        if (r.IsDefaultChoiceModel)
                        {
                            returnModelId = r.ModelId;
                        }
                    }
                }
            }

            return returnModelId;
        }

        /// <summary>
        /// Returns true only when the indoor's current type, model and specialised wireless flag
        /// for that side all appear together in a row of its set. Otherwise it returns false, and
        /// the out values carry the corrected choice.
        /// </summary>
        public static bool IsRemoteControllerModelValid(IndoorModel indoor, bool forMain, out int validTypeId, out int validModelId, out bool specialisedWireless)
        {
            // Side filter as in GetDefaultTypeId: a row passes if its main flag equals forMain or
            // its sub flag equals !forMain.
            var rowSet = TSApplication.Instance.TALVATOData.RCModelSets.Where(r => r.SetId == indoor.Data.RCModelSetId && (r.IsAvailableForMain == forMain || r.IsAvailableForSub == !forMain));
            int currentTypeId = forMain ? indoor.MainController : indoor.SubController;
            int currentModelId = forMain ? indoor.MainControllerModel : indoor.SubControllerModel;
            bool currentSpecialisedWireless = forMain ? indoor.SpecialisedWirelessMain : indoor.SpecialisedWirelessSub;
            validTypeId = currentTypeId;
            validModelId = currentModelId;
            specialisedWireless = currentSpecialisedWireless;

            bool typeExists = rowSet.Any(r => r.TypeId == currentTypeId);
            if (typeExists)
            {
                bool modelExists = rowSet.Any(r => r.TypeId == currentTypeId && r.ModelId == currentModelId);
                if (modelExists)
                {
                    // Copied into locals because C# lambdas cannot capture out parameters.
                    int tmpValidTypeId = validTypeId;
                    int tmpValidModelId = validModelId;
                    bool specialisedWirelessExists = rowSet.Where(r => r.TypeId == tmpValidTypeId && r.ModelId == tmpValidModelId).Any(r => r.IsSpecialisedWireless == currentSpecialisedWireless);
                    if (specialisedWirelessExists)
                    {
                        return true;
                    }
                    else
                    {
                        // Type and model stay; only the flag is negated, and the negation is not
                        // checked against the rows.
                        specialisedWireless = !currentSpecialisedWireless;
                        return false;
                    }
                }
                else
                {
                    // The type is valid but the model is not, so the model falls back to the
                    // type's default; with no default row it becomes 0.
                    validModelId = GetDefaultModelIdByType(validTypeId, indoor, forMain);

                    int tmpValidTypeId = validTypeId;
                    int tmpValidModelId = validModelId;
                    // True only if a default-choice specialised wireless row for the corrected
                    // type and model is specialised; a model of 0 matches nothing and gives false.
                    specialisedWireless = rowSet.Where(r => r.TypeId == tmpValidTypeId && r.ModelId == tmpValidModelId && r.IsDefaultChoiceSpecialisedWireless).Any(r => r.IsSpecialisedWireless);
                    return false;
                }
            }
            else
            {
                // The type itself is unknown, so both type and model fall back to the set's
                // defaults before the flag is derived the same way.
                validTypeId = GetDefaultTypeId(indoor.Data.RCModelSetId, forMain);
                validModelId = GetDefaultModelIdByType(validTypeId, indoor, forMain);
                int tmpValidTypeId = validTypeId;
                int tmpValidModelId = validModelId;
                specialisedWireless = rowSet.Where(r => r.TypeId == tmpValidTypeId && r.ModelId == tmpValidModelId && r.IsDefaultChoiceSpecialisedWireless).Any(r => r.IsSpecialisedWireless);
                return false;
            }
        }

        /// <summary>
        /// Checks the main controller first, so the main wins when both are forbidding. The out
        /// value is the controller type id, not the model id, and is 0 when it returns false.
        /// </summary>
        public static bool UnitHasRCThatForbidesSubRC(IndoorModel indoor, out int rcTypeId)
        {
            if (indoor.MainControllerModel != 0 && GetModelById(indoor.MainControllerModel).IsSubRemoteControllersForbidden)
            {
                rcTypeId = indoor.MainController;
                return true;
            }

            if (indoor.SubControllerModel != 0 && GetModelById(indoor.SubControllerModel).IsSubRemoteControllersForbidden)
            {
                rcTypeId = indoor.SubController;
                return true;
            }

            rcTypeId = 0;
            return false;
        }

        /// <summary>
        /// Same checks as UnitHasRCThatForbidesSubRC; because both forbidden properties use the Id
        /// 30 to 35 range, the two methods always give the same result for the same indoor.
        /// </summary>
        public static bool UnitHasRCThatForbidesRemoteSensor(IndoorModel indoor, out int rcTypeId)
        {
            if (indoor.MainControllerModel != 0 && GetModelById(indoor.MainControllerModel).IsRemoteSensorForbidden)
            {
                rcTypeId = indoor.MainController;
                return true;
            }

            if (indoor.SubControllerModel != 0 && GetModelById(indoor.SubControllerModel).IsRemoteSensorForbidden)
            {
                rcTypeId = indoor.SubController;
                return true;
            }

            rcTypeId = 0;
            return false;
        }
    }
}
