/*
 * Converts a SystemModel into the ReportSystem consumed by the report. DoConvert copies names,
 * turns warnings into RTF text and converts indoor, outdoor and adaptor units. It then requests
 * piping and wiring diagrams from the static PrintHeplper diagram provider, as the print options
 * allow. Last, it fills totals, per-model unit counts and the controller and accessory list.
 * PrintHeplper.PrintOptions and CalculationProvider are used without null checks, while diagrams
 * are skipped when DiagramProvider is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using LanriDor;
using Vrf.Report.Dto;
using Vrf.Report.Internals;
using System.Text;
using System.Collections;

namespace VrfPrintExtension.Adapters
{
    public class SystemModalConverter : BaseConverter<ReportSystem, SystemModel>
    {
        public SystemModalConverter(DataSystem.ProjectWraper project, bool isConvertAdditionalInfo) 
            : base(project)
        {
            this.IsConvertAdditionalInfo = isConvertAdditionalInfo;
        }
        protected bool IsConvertAdditionalInfo { get; set; }

        public override ReportSystem DoConvert(SystemModel sourceObject)
        {
            var root = sourceObject.LegacyModel;
            List<ReportIndoor> indoorsCapacityList = new List<ReportIndoor>();
            List<ReportOutdoor> outdoorsCapacityList = new List<ReportOutdoor>();

            // The diagram flags start false and are set only when matching diagrams are added
            // further down.
            ReportSystem reportSystem = new ReportSystem()
            {
                Selection = PrintHeplper.PrintOptions.Selection,
                PowerWiring = PrintHeplper.PrintOptions.Power,
                MountingPrincipleDiagrams = false,
                HasDiagrams = false,
                IsSplit = sourceObject.IsSplit()
            };
            
            // FillSystemTotalInfo later rewrites both values with two-decimal formatting, so that
            // formatting is the one kept.
            reportSystem.SetAdditionalCharge(root.AdditionalCharge.ToString());
            reportSystem.SetLimitDensity(root.LimitDensity.ToString());

            reportSystem.SetName(sourceObject.SystemName);
            reportSystem.Id = sourceObject.Id;

            // Critical warnings are listed under Errors and all others under Warnings, both within
            // one RTF text.
            var errors = root.Warnings.Where(warn => warn.warningLevel == TWarningLevels.Critical).ToList();
            var warnings = root.Warnings.Where(warn => warn.warningLevel != TWarningLevels.Critical).ToList();

            // This RTF preamble declares a colour table and the Tahoma font; it is written once,
            // before whichever section comes first.
            string warningString = "{\\rtf1\\ansi\\deff0 {\\colortbl;\\red0\\green0\\blue0;\\red255\\green0\\blue0;}{\\fonttbl {\\f0 Tahoma;}}{\\fs17";
            string text = string.Empty;
            if (errors.Count > 0)
            {
                text = warningString + "{\\b Errors:} \\line " + WarningsToString(errors);
            }
            if (warnings.Count > 0)
            {
                if (string.IsNullOrEmpty(text)) text = warningString;
                text += "{\\b Warnings:} \\line " + WarningsToString(warnings);
            }

            if (!string.IsNullOrEmpty(text))
            {
                ReportWarning systemWarning = new ReportWarning();
                systemWarning.SetSystemName(root.SystemName);
                systemWarning.SetWarningText(text);
                reportSystem.Warnings.Add(systemWarning);

                text = text.TrimEnd("\\line ".ToCharArray());
                text += "}";
            }
            else
            {
                // With no warnings, the list is replaced by null rather than left empty, so
                // consumers must check for null.
                reportSystem.Warnings = null;
            }


            // Each indoor is converted twice: once for the per-unit report list and once for the
            // capacity list that GetUnitsListIndoor later groups by model.
            var indoorConvertor = new IndoorModelConverter(Project, sourceObject);
            foreach (var item in sourceObject.Indoors)
            {
                reportSystem.Indoors.Add(indoorConvertor.Convert(item));
                indoorsCapacityList.Add(indoorConvertor.Convert(item));
            }


            var currentCombination = sourceObject.GetCurrentOutdoorCombination();
            var outdoorConvertor = new OutdoorModelConverter(Project, currentCombination);
            // Without a current outdoor combination every outdoor is listed; with one, only the
            // first outdoor is converted, using the combination-aware converter.
            if (currentCombination == null)
            {
                foreach (var item in sourceObject.Outdoors)
                {
                    reportSystem.Outdoors.Add(outdoorConvertor.Convert(item));
                }
            }
            else
            {
                var outdoor = sourceObject.Outdoors.FirstOrDefault();
                if (outdoor != null)
                {
                    reportSystem.Outdoors.Add(outdoorConvertor.Convert(outdoor));
                }
            }
            // The capacity list always holds every outdoor, converted without a combination,
            // whichever branch ran above.
            var outdoorConvertorForPiping = new OutdoorModelConverter(Project, null);
            foreach (var item in sourceObject.Outdoors)
            {
                outdoorsCapacityList.Add(outdoorConvertorForPiping.Convert(item));
            }
            #region Adapters

            reportSystem.InterfaceAdaptors = GetAdapters(sourceObject.InterfaceAdaptors);
      
            #endregion
             
            if (PrintHeplper.DiagramProvider != null)
            {
                // This is the drawing area for the diagrams; principle wiring diagrams use a width
                // 50 smaller, which is 964.
                float width = 1014f;
                float height = 640f;

                bool IsPrincipleDiagram = PrintHeplper.DiagramProvider.IsPrincipleDiagram(sourceObject);

                // The provider picks one family, principle or mounting, and piping and wiring
                // diagrams of that family are added only when the matching print option is on.
                var diagrtype = IsPrincipleDiagram ? DiagramType.PrinciplePipingDiagram : DiagramType.MountingPipingDiagram;
                if ((PrintHeplper.PrintOptions.MountingPiping && diagrtype == DiagramType.MountingPipingDiagram)
                    || (PrintHeplper.PrintOptions.Piping && diagrtype == DiagramType.PrinciplePipingDiagram))
                {
                    var diagram = PrintHeplper.DiagramProvider.GetPipingDiagrams(sourceObject, width, height);
                    foreach (var item in diagram)
                    {
                        reportSystem.MountingDiagrams.Add(new ReportDiagram(diagrtype, item.DrawDiagram, reportSystem.Id, item.SystemPartName));
                    }
                    reportSystem.HasDiagrams = true;
                }

                // This maps piping to wiring within the same family: principle piping becomes
                // principle wiring, and mounting piping becomes mounting wiring.
                diagrtype = diagrtype == DiagramType.PrinciplePipingDiagram ? DiagramType.PrincipleWiriringDiagram : DiagramType.MountingWiriringDiagram;

                if ((PrintHeplper.PrintOptions.MountingWiring && diagrtype == DiagramType.MountingWiriringDiagram)
                    || (PrintHeplper.PrintOptions.Wiring && diagrtype == DiagramType.PrincipleWiriringDiagram))
                {
                    if (diagrtype == DiagramType.PrincipleWiriringDiagram)
                    {
                        var diagrams = PrintHeplper.DiagramProvider.GetWiringDiagrams(sourceObject, width - 50, height);
                        foreach (var diagram in diagrams)
                        {
                            ReportDiagram tDiagram = new ReportDiagram(diagrtype, diagram.DrawDiagram, reportSystem.Id, diagram.SystemPartName);
                            // The legend set depends on whether the system is FsMulti.
                            tDiagram.Legends = sourceObject.FsMulti ? DiagramLegends.InstanceFSMulti : DiagramLegends.InstanceDefault;
                            reportSystem.MountingDiagrams.Add(tDiagram);
                        }
                    }
                    else
                    {
                        var diagrams = PrintHeplper.DiagramProvider.GetWiringDiagrams(sourceObject, width, height);
                        foreach (var diagram in diagrams)
                        {
                            ReportDiagram tDiagram = new ReportDiagram(diagrtype, diagram.DrawDiagram, reportSystem.Id, diagram.SystemPartName);
                            reportSystem.MountingDiagrams.Add(tDiagram);
                        }
                    }

                    reportSystem.HasDiagrams = true;
                }


                // For mounting-layout systems, the legacy system diagrams also go into Diagrams
                // under the Piping and Wiring options, and MountingPrincipleDiagrams records that
                // they were added.
                if (PrintHeplper.PrintOptions.Piping && !IsPrincipleDiagram)
                {
                    reportSystem.Diagrams.Add(new ReportDiagram(DiagramType.PipingDiagram,  PrintHeplper.DiagramProvider.GetPipingLegacyDiagram(sourceObject).DrawDiagram,
                        reportSystem.Id));
                    reportSystem.MountingPrincipleDiagrams = true;
                } 
                if (PrintHeplper.PrintOptions.Wiring && !IsPrincipleDiagram)
                {
                    ReportDiagram tDiagram = new ReportDiagram(DiagramType.SystemWiringDiagram, PrintHeplper.DiagramProvider.GetWiringLegacyDiagram(sourceObject, 69).DrawDiagram, reportSystem.Id);
                    tDiagram.Legends = sourceObject.FsMulti ? DiagramLegends.InstanceFSMulti : DiagramLegends.InstanceDefault;
                    reportSystem.Diagrams.Add(tDiagram);
                    reportSystem.MountingPrincipleDiagrams = true;
                }
            }

            #region CalculationResults


            // This runs after the header values set earlier, so its formatting of AdditionalCharge
            // and LimitDensity replaces theirs.
            FillSystemTotalInfo(reportSystem, root);

            if (indoorsCapacityList.Count > 0)
            {
                reportSystem.UniqueIndoor = this.GetUnitsListIndoor(indoorsCapacityList);
            }
            if (outdoorsCapacityList.Count > 0)
            {
                reportSystem.UniqueOutdoor = this.GetUnitsListOutdoor(outdoorsCapacityList);
            }


            #endregion
            
            #region Data for project controllers list
            // Accessories are inserted at index 0, so they come before the system's controllers in
            // the list.
            reportSystem.AllProjectControllers = GetListProjectController(root);
            var accessoriesList = GetListSystemAccessories(sourceObject).ToList();
            reportSystem.AllProjectControllers.InsertRange(0, accessoriesList.ToList());

            #endregion

            return reportSystem;
        }

        private string WarningsToString(List<TWarnings> warnings)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < warnings.Count; i++)
            {
                stringBuilder.Append(string.Format("{0}. {1} {2}", i + 1, warnings[i].ToString(), @"\line "));
            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// The calculation provider fills a new ProjectControllers for the legacy system.
        /// </summary>
        private ProjectControllers GetListProjectController(TSystem tsystem)
        {
            ArrayList list = new ArrayList();
            list.Add(tsystem);
            ProjectControllers resultList = new ProjectControllers();

            PrintHeplper.CalculationProvider.GetProjectListSystem(tsystem, resultList);
            return resultList;
        }
        private ProjectControllers GetListSystemAccessories(SystemModel systemModel)
        {
            ArrayList list = new ArrayList {systemModel};
            var resultList = new ProjectControllers();

            PrintHeplper.CalculationProvider.GetAccessoriesListForSystem(systemModel, resultList);
            return resultList;
        }


        /// <summary>
        /// This yields one power-wiring row per adaptor in input order; an empty input gives an
        /// empty list.
        /// </summary>
        private List<VrfPowerWiring> GetAdapters(IList<InterfaceAdaptorModel> interfaceAdaptors)
        {
            List<VrfPowerWiring> result = new List<VrfPowerWiring>();
            foreach (var adaptor in interfaceAdaptors)
            {
                result.Add(this.Project.GetVrfPowerWiring(adaptor));
            }
            return result;
        }

        /// <summary>
        /// Sets both the numeric and the displayed quantity on the given unit and returns that same
        /// instance.
        /// </summary>
        private ReportIndoor setQtyIndoor(ReportIndoor unit, int qty)
        {
            unit.QtyNumber = qty;
            unit.SetQty(unit.QtyNumber.ToString());
            return unit;
        }

        /// <summary>
        /// Units are grouped by model name, keeping the first unit of each group with its count as
        /// quantity; for example, models A, A, B give two rows, A with quantity 2 and B with 1, in
        /// order of first appearance.
        /// </summary>
        public List<ReportIndoor> GetUnitsListIndoor(List<ReportIndoor> indoors)
        {
            return indoors
                .GroupBy(f => f.Model.Value)
                .Select(g => setQtyIndoor(g.First(), g.Count())).ToList();
        }

        private ReportOutdoor setQtyOutdoor(ReportOutdoor unit, int qty)
        {
            unit.QtyNumber = qty;
            unit.SetQty(unit.QtyNumber.ToString());
            return unit;
        }

        public List<ReportOutdoor> GetUnitsListOutdoor(List<ReportOutdoor> outdoors)
        {
            return outdoors
                .GroupBy(f => f.Model.Value)
                .Select(g => setQtyOutdoor(g.First(), g.Count())).ToList();
        }

        /// <summary>
        /// Sums per-unit values from the legacy system, then writes them as current-culture
        /// strings, e.g. 12.5 with "0.00" becomes "12.50".
        /// </summary>
        private void FillSystemTotalInfo(ReportSystem reportSystem, TSystem system)
        {

            float indoorsCapacityLimit = 0;
            float indoorsCapacity = 0;
            float outdoorsCapacity = 0;
            float IndoorsTotalSensibleNominal = 0,
               ceilingHeating = 0, ceilingCooling = 0, ceilingSensible = 0,
               distributedSensible = 0, distributedHeating = 0,
               outdoorHeating = 0, outdoorCooling = 0;

            // The ratio and temperatures use one decimal, and heating also adds humidity, e.g. a
            // dry bulb of -7 and humidity of 87 give "-7.0 °C; 87 %".
            reportSystem.SetIndoorOutdoorCapacityRatio(system.capacityRatio.ToString("0.0"));
            reportSystem.SetOutdoorTemperatureHumidityCooling(system.designConditions.cooling.outdoorDryBulb.ToString("0.0"));
            reportSystem.SetOutdoorTemperatureHumidityHeating(system.designConditions.heating.outdoorDryBulb.ToString("0.0") +
                                                            " °C; " + system.designConditions.heating.outdoorRH+ " %");


            // Only TIndoor drawing objects contribute; indoorsCapacityLimit counts extension units
            // while indoorsCapacity excludes them.
            for (int I = 0; I < system.DrawingObjects.Count; I++)
            {
                if (system.DrawingObjects[I] is TIndoor)
                {
                    TIndoor drawed = (TIndoor)system.DrawingObjects[I];

                    float indoorCapacity = _sa.TALVATOData.GetCoolingWithFanSpeed(drawed, (0), system);

                    indoorsCapacityLimit += indoorCapacity;
                    if (!drawed.IsExtension())
                    {
                        indoorsCapacity += indoorCapacity;
                    }
                    IndoorsTotalSensibleNominal += drawed.correctedCooling;
                    
                    ceilingHeating += drawed.correctedHeating;

                    ceilingSensible += drawed.correctedSensible;

                    ceilingCooling += drawed.distributedCooling;

                    distributedHeating += drawed.distributedHeating;

                    distributedSensible += drawed.distributedSensible;
                }

            }

            // Each entry is cast to TOutdoor, so OutdoorUnits must hold only TOutdoor objects, or
            // the cast throws InvalidCastException.
            for (int I = 0; I < system.OutdoorUnits.Count; I++)
            {
                TOutdoor drawded = (TOutdoor)(system.OutdoorUnits[I]);

                outdoorsCapacity += _sa.TALVATOData.getOutdoorNominalCoolingCapacity(drawded.Model);

                
                outdoorCooling += drawded.CorrectedCooling;
                outdoorHeating += drawded.CorrectedHeating;
            }
            
            reportSystem.SetAdditionalCharge(system.AdditionalCharge.ToString("0.00"));
            reportSystem.SetLimitDensity(system.LimitDensity.ToString("0.00"));
            
            reportSystem.SetOutdoorTotalsCooling(ceilingCooling.ToString("0.00"));
            reportSystem.SetOutdoorTotalsHeating(string.Format("{0}", distributedHeating.ToString("0.00")));

            #region PrintOptions - CalculationResults

            // When calculation results are off, only the indoor cooling total is cleared to null;
            // the sensible and heating totals are left unset.
            if (PrintHeplper.PrintOptions.CalculationResults)
            {
                reportSystem.SetIndoorTotalsCooling(string.Format("{0}", ceilingCooling.ToString("0.00")));
                reportSystem.SetIndoorTotalsSensible(string.Format("{0}", distributedSensible.ToString("0.00")));
                reportSystem.SetIndoorTotalsHeating(string.Format("{0}", distributedHeating.ToString("0.00")));
            }
            else
            {
                reportSystem.SetIndoorTotalsCooling(null);
            }
            #endregion
        }

        public void SetIsConverterAdditionalInfo(bool value)
        {
            this.IsConvertAdditionalInfo = value;
        }
    }
}
