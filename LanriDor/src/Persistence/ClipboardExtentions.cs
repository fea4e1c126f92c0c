/*
 * Packs selected diagram elements of a mounting or principle system into a clipboard data object,
 * and checks whether copied data may be pasted into a target system. On copy, elements are
 * converted to persistence data, mounting positions are moved into the system part's local frame
 * and principle positions are rescaled. While that data is walked, the first pipe- or wire-related
 * item sets which schema becomes active. On paste, CanPaste compares system flags, three-pipe
 * compatibility and outdoor units (division, count, allowed combinations and HP limits), appending
 * a bulleted line to the message for each failure it meets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Persistence.DataConverters;

namespace LanriDor.Persistence
{
    public static class ClipboardExtentions
    {
        /// <summary>
        /// Returns null for a null or empty selection; otherwise converts it by the target system's
        /// type and throws ArgumentException for any type other than Mounting or Principle.
        /// </summary>
        public static IDataObject GetDataObject(this IEnumerable<SystemElementViewModel> systemElements, SystemViewModelBase system)
        {
            if (systemElements == null)
                return null;

            var elements = systemElements.ToArray();
            if (elements.Length == 0)
                return null;

            // The system flags travel with the data so that CanPaste can later reject a paste into
            // a system with different flags.
            var copyPasteData = new CopyPasteData { SystemType = system.SystemType, IsFsmSystem = system.FsMulti, IsThreePipe = system.ThreePipe, IsSplitSystem = system.SplitSystem };

            ActiveSchema? activeSchema = null;

            switch (system.SystemType)
            {
                case SystemType.Mounting:
                    var mountingData = DataConverter.GetDataFromMountingViewModels(elements).ToArray();
                    // Only one element with a container is needed, because every converted item is
                    // moved into that same system part's frame.
                    var mountingElement = elements.FirstOrDefault(element => element.ViewModelContainer != null);
                    if (mountingElement != null)
                        PrepareMountingData(mountingData, (SystemViewModel.SystemPart)mountingElement.ViewModelContainer, ref activeSchema);
                    else
                    {
                        var connector = mountingData.OfType<CommunicationConnectorData>().FirstOrDefault();
                        if (connector != null)
                            SetActiveSchema(connector, ref activeSchema);
                    }
                    copyPasteData.Data = mountingData;
                    break;
                case SystemType.Principle:
                    // The first element's container is taken to be the principle system that
                    // supplies the grid ratio for the whole selection.
                    var principleSystem = (Vrf.Presentation.ViewModels.Principle.SystemViewModel)elements[0].ViewModelContainer;
                    var principleData = DataConverter.GetDataFromPrincipleViewModels(elements).ToArray();
                    // Positions are rescaled by SquareSize / MajorGridStep; for example, a square
                    // size of 20 on a major grid step of 10 gives a factor of 2.
                    PreparePrincipleData(principleData, principleSystem.SquareSize / principleSystem.MajorGridStep, ref activeSchema);
                    copyPasteData.Data = principleData;
                    break;
                default:
                    throw new ArgumentException();
            }
            // Stays null when no item in the data was pipe- or wire-related.
            copyPasteData.ActiveSchema = activeSchema;
            return GetDataObject(copyPasteData);
        }

        public static CopyPasteData GetCopyPasteData(this IDataObject dataObject)
        {
            // Reads back the format that SetData stored under the CopyPasteData type; returns null
            // when the data object is null or holds no such entry.
            return (dataObject == null
                        ? null : dataObject.GetData(typeof(CopyPasteData)) as CopyPasteData);
        }

        /// <summary>
        /// The message always starts with a translated header line; every rejection adds a bulleted
        /// line under it, and the caller gets the whole text whether or not the paste is allowed.
        /// </summary>
        public static bool CanPaste(this SystemViewModelBase systemViewModelBase, CopyPasteData copyPasteData, out StringBuilder message)
        {
            message = new StringBuilder();
            message.AppendLine(TSApplication.Instance.translateString(1531));
            // A mismatch in either the FsMulti or the SplitSystem flag rejects at once, before any
            // outdoor checks run.
            if (systemViewModelBase.FsMulti != copyPasteData.IsFsmSystem || systemViewModelBase.SplitSystem != copyPasteData.IsSplitSystem)
            {
                message.AppendLine(TSApplication.Instance.GetStringWithBullet(1528));
                return false;
            }
            var hasSolenoids = copyPasteData.Data.Any(data => data is SolenoidData);
            // Stays true for mounting targets, so the later three-pipe-outdoor check can only fail
            // when pasting into a principle system.
            var hasThreePipeOutdoor = true;
            IOutdoorViewModel[] copiedOutdoors;
            switch (systemViewModelBase.SystemType)
            {
                case SystemType.Mounting:
                    copiedOutdoors = copyPasteData.Data.OfType<OutdoorData>().Select(OutdoorDataConverter.GetMountingOutdoor).Cast<IOutdoorViewModel>().ToArray();
                    break;
                case SystemType.Principle:
                    copiedOutdoors = copyPasteData.Data.OfType<OutdoorData>().Select(od => OutdoorDataConverter.GetPrincipleOutdoor(od, systemViewModelBase))
                                                  .Cast<IOutdoorViewModel>().ToArray();
                    // Data copied from a principle system passes; data from a mounting system
                    // passes only if it holds unit or interface adaptor data.
                    hasThreePipeOutdoor = copyPasteData.SystemType == SystemType.Principle || copyPasteData.Data.Any(data => data is UnitData || data is InterfaceAdaptorData);
                    break;
                default:
                    throw new ArgumentException();
            }

            // When the three-pipe flags differ, both outdoor units and solenoids are checked
            // before returning, so the message can list both problems together.
            if (systemViewModelBase.ThreePipe != copyPasteData.IsThreePipe)
            {
                var result = true;
                if (copiedOutdoors.Any())
                {
                    message.AppendLine(TSApplication.Instance.GetStringWithBullet(1540));
                    result = false;
                }

                if (hasSolenoids)
                {
                    message.AppendLine(TSApplication.Instance.GetStringWithBullet(1613));
                    result = false;
                }

                if (!result)
                    return false;
            }
            
            if (!hasThreePipeOutdoor)
            {
                message.AppendLine(TSApplication.Instance.GetStringWithBullet(1554));
                return false;
            }
            
            // This is reached only after the flag checks have passed; the outdoor checks then
            // decide the result.
            return IsOutdoorsValid(systemViewModelBase, copiedOutdoors, message);
        }

        private static bool IsOutdoorsValid(SystemViewModelBase systemViewModelBase, IEnumerable<IOutdoorViewModel> iOutdoorViewModels, StringBuilder message)
        {
            // The sequence is materialized once so that it is not enumerated again by the later
            // First and count calls.
            var outdoorsToPaste = iOutdoorViewModels.ToArray();
            // Copied data with no outdoor units has nothing more to validate.
            if (!outdoorsToPaste.Any())
                return true;

            // Names of the existing outdoors followed by the pasted ones; for example, 2 existing
            // plus 1 pasted gives 3 names, and that length is the count every later check uses.
            var totalOutdoors = systemViewModelBase.Model.Outdoors.Select(outdoor => outdoor.ModelName).Concat(outdoorsToPaste.Select(outdoor => outdoor.ModelName)).ToArray();
            var result = true;

            if (systemViewModelBase.Model.Outdoors.Count > 0)
            {
                // Compares the division of the first existing outdoor with the division of the
                // first pasted outdoor only.
                int deltaID = systemViewModelBase.Model.Outdoors[0].LegacyModel.OutdoorDataObject.division.id;
                int newID = outdoorsToPaste.First().Model.LegacyModel.OutdoorDataObject.division.id;

                if (deltaID != newID)
                {
                    message.AppendLine(TSApplication.Instance.GetStringWithBullet(1529));
                    result = false;
                }
            }
            
            // The call is placed before && so it always runs and adds its own messages, even when
            // the division check has already failed.
            result = IsOutdoorsCountAndCombinationValid(systemViewModelBase, outdoorsToPaste, totalOutdoors, message) && result;

            // An empty system takes its division from the first pasted outdoor.
            var divisionId = systemViewModelBase.Model.Outdoors.Count > 0
                                 ? systemViewModelBase.Model.Outdoors.First().LegacyModel.OutdoorDataObject.division.id
                                 : outdoorsToPaste.First().Model.LegacyModel.OutdoorDataObject.division.id;
            // Looks for a restriction whose MaxCount equals the exact total, such as 3 for 2
            // existing plus 1 pasted. SingleOrDefault throws if more than one restriction matches.
            var restriction = TSApplication.Instance.TALVATOData.OutdoorUnitsRestrictions.SingleOrDefault(rest => rest.OUDivisionID == divisionId && rest.MaxCount == totalOutdoors.Length);

            // Fails if any outdoor, whether existing or pasted, exceeds the restriction's MaxHP.
            if (restriction != null && totalOutdoors.Any(outdoorName => TSApplication.Instance.TALVATOData.getOutdoorHP(outdoorName) > restriction.MaxHP))
            {
                message.AppendLine(TSApplication.Instance.GetStringWithBullet(702));
                result = false;
            }

            return result;
        }

        private static bool IsOutdoorsCountAndCombinationValid(SystemViewModelBase systemViewModelBase, IEnumerable<IOutdoorViewModel> outdoorsToPaste, string[] totalOutdoors, StringBuilder message)
        {
            // The division is picked the same way as in IsOutdoorsValid: the first existing
            // outdoor, or the first pasted one when the system is empty.
            var maxOutdoorsCount = TSApplication.Instance.TALVATOData.getMaxOutdoorForDivision(systemViewModelBase.Model.Outdoors.Count > 0
                                                                                                 ? systemViewModelBase.Model.Outdoors.First().LegacyModel.OutdoorDataObject.division.id
                                                                                                 : outdoorsToPaste.First().Model.LegacyModel.OutdoorDataObject.division.id);
            if (totalOutdoors.Length > maxOutdoorsCount)
            {
                // The translated text is formatted with the maximum count before the bullet is
                // added.
                var maxCountMessage = TSApplication.Instance.translator.getString(1532, new[] { Convert.ToString(maxOutdoorsCount) });
                message.AppendLine(TSApplication.Instance.GetStringWithBullet(maxCountMessage));
                return false;
            }
            // The combination check runs only when the system already has outdoors and their
            // division defines at least one combination; otherwise any mix within the count limit
            // passes.
            if (systemViewModelBase.Model.Outdoors.Count > 0)
            {
                var divisionCombinations =
                    TSApplication.Instance.TALVATOData.OUCombinations.OfType<TSOUCombination>().Where(
                        combination => combination.OUDivisionID == systemViewModelBase.Model.Outdoors[0].LegacyModel.OutdoorDataObject.division.id).ToList();
                if (divisionCombinations.Count > 0)
                {
                    // Passes if at least one allowed combination contains all the names in
                    // totalOutdoors.
                    if (!divisionCombinations.Any(combination => ValidateOutdoorCombination(combination.OUModel.ToList(), totalOutdoors)))
                    {
                        message.AppendLine(TSApplication.Instance.GetStringWithBullet(1539));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each outdoor name uses up one matching entry, so repeated names need repeated entries:
        /// with combination [A, A, B], the names [A, B] pass, but [A, A, A] fail at the third A.
        /// Entries are removed from the passed collection itself.
        /// </summary>
        private static bool ValidateOutdoorCombination(ICollection<string> combination, IEnumerable<string> outdoorsInSystem)
        {
            foreach (var outdoor in outdoorsInSystem)
            {
                if (combination.Contains(outdoor))
                {
                    combination.Remove(outdoor);
                }
                else
                {
                    return false;
                }
            }
            return combination.Count(str => str != null) >= 0;
        }

        private static IDataObject GetDataObject(CopyPasteData copyPasteData)
        {
            var stringBuilder = new System.Text.StringBuilder();
            // Model names of the unit data are collected one per line as a plain-text format
            // alongside the typed data.
            foreach (UnitData data in copyPasteData.Data.OfType<UnitData>())
            {
                stringBuilder.AppendLine(data.Model);
            }

            var dataObject = new DataObject();
            dataObject.SetData(copyPasteData);
            // The text format is added only when at least one unit contributed a model name.
            if (stringBuilder.Length > 0)
            {
                dataObject.SetText(stringBuilder.ToString());
            }

            return dataObject;
        }

        /// <summary>
        /// Rewrites the converted data in place: units, interface adaptors, system items and
        /// communication points have their locations moved into the system part's local frame.
        /// Units and interface adaptors also have the part's rotation added to their own. The type
        /// tests run in a fixed order, and only the first one that matches handles each item.
        /// </summary>
        private static void PrepareMountingData(IEnumerable<PersistenceData> persistenceData, SystemViewModel.SystemPart systemPart,
                                                ref ActiveSchema? activeSchema)
        {
            foreach (PersistenceData data in persistenceData)
            {
                var unitData = data as UnitData;
                if (unitData != null)
                {
                    // The local point is cast back to Point3D for units; the other kinds keep
                    // whatever ToLocal returns.
                    unitData.Location = (Point3D) systemPart.ToLocal((Point2D) unitData.Location);
                    unitData.Rotation = systemPart.Rotation + unitData.Rotation;
                }
                else
                {
                    var interfaceAdaptorData = data as InterfaceAdaptorData;
                    if (interfaceAdaptorData != null)
                    {
                        interfaceAdaptorData.Location = systemPart.ToLocal((Point2D) interfaceAdaptorData.Location);
                        interfaceAdaptorData.Rotation = systemPart.Rotation + interfaceAdaptorData.Rotation;
                    }
                    else
                    {
                        var connectorData = data as CommunicationConnectorData;
                        if (connectorData != null)
                            SetActiveSchema(connectorData, ref activeSchema);
                        else
                        {
                            var itemData = data as SystemItemData;
                            if (itemData != null)
                            {
                                itemData.Location = systemPart.ToLocal((Point2D) itemData.Location);
                                SetActiveSchema(itemData, ref activeSchema);
                            }
                            else
                            {
                                var communicationData = data as CommunicationData;
                                if (communicationData != null)
                                {
                                    foreach (CommunicationPointData point in communicationData.Points)
                                    {
                                        // A break point keeps its own two sub-points, so each of
                                        // them is converted rather than the point itself.
                                        var breakPoint = point as BreakPointData;
                                        if (breakPoint != null)
                                        {
                                            breakPoint.FirstPoint.Location = systemPart.ToLocal((Point2D) breakPoint.FirstPoint.Location);
                                            breakPoint.SecondPoint.Location = systemPart.ToLocal((Point2D) breakPoint.SecondPoint.Location);
                                        }
                                        else
                                            point.Location = systemPart.ToLocal((Point2D) point.Location);
                                    }
                                    SetActiveSchema(communicationData, ref activeSchema);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales the locations of system items and communication points by the grid ratio, and
        /// lets those items decide the active schema. Any other data passes through unchanged.
        /// </summary>
        private static void PreparePrincipleData(IEnumerable<PersistenceData> persistenceData, double scale, ref ActiveSchema? activeSchema)
        {
            foreach (PersistenceData data in persistenceData)
            {
                var itemData = data as SystemItemData;
                if (itemData != null)
                {
                    itemData.Location = itemData.Location.Scale(scale);
                    SetActiveSchema(itemData, ref activeSchema);
                }
                else
                {
                    var communicationData = data as CommunicationData;
                    if (communicationData != null)
                    {
                        foreach (CommunicationPointData point in communicationData.Points)
                        {
                            point.Location = point.Location.Scale(scale);
                        }
                        SetActiveSchema(communicationData, ref activeSchema);
                    }
                }
            }
        }

        /// <summary>
        /// The first item that sets a schema wins, because each overload returns without change
        /// once activeSchema has a value. Items of any other type leave it null, so a later item
        /// can still decide.
        /// </summary>
        private static void SetActiveSchema(SystemItemData itemData, ref ActiveSchema? activeSchema)
        {
            if (activeSchema != null)
                return;

            if (itemData is PipeBranchData || itemData is SolenoidData || itemData is HeaderData || itemData is SimpleBallValveData || itemData is ExtensionBallValveData)
            {
                activeSchema = ActiveSchema.Pipes;
                return;
            }
            if (itemData is WireBranchData)
                activeSchema = ActiveSchema.Wires;
        }

        private static void SetActiveSchema(CommunicationConnectorData connectorData, ref ActiveSchema? activeSchema)
        {
            // A pipe connector selects Pipes; any other connector type selects Wires.
            if (activeSchema == null)
                activeSchema = connectorData.ConnectorType == ConnectorType.Pipe ? ActiveSchema.Pipes : ActiveSchema.Wires;
        }

        private static void SetActiveSchema(CommunicationData communicationData, ref ActiveSchema? activeSchema)
        {
            if (activeSchema != null)
                return;

            if (communicationData is PipeData)
            {
                activeSchema = ActiveSchema.Pipes;
                return;
            }

            // Communication data that is neither a pipe nor one of these two wire types leaves the
            // schema unset.
            if (communicationData is ControlWireData || communicationData is GroupWireData)
                activeSchema = ActiveSchema.Wires;
        }
    }
}
