/*
 * Builds the printable report request for a project from shared print options and the project's
 * system view models. DoConvert copies the options held in PrintHeplper, derives the
 * WholeSelection and HasWarnings flags, and fills metadata, the optional project wiring diagram,
 * per-system sections, the summary equipment list, logos and the version, in that order.
 * ConvertSystems adds each system with its equipment and price lists and then one project-level
 * list of each kind. SummaryEquipmentListConverter merges equipment across all project systems,
 * keeping main and extension parts apart. Its rows group items by model, or by type when the model
 * is empty, and sum their quantities.
 */
using System;
using System.Drawing;
using System.Linq;
using Vrf.Report.Dto;
using LanriDor;
using VrfPrintExtension.Properties;
using System.IO;
using Vrf.Presentation.ViewModels;
using Vrf.Core;
using PrintEquipmentItem = VrfPrintExtension.Adapters.DataSystem.PrintEquipmentItem;
using VrfPrintExtension.Adapters.DataSystem;
using System.Reflection;
using System.Collections.Generic;

namespace VrfPrintExtension.Adapters
{
    public class ProjectConverter : BaseConverter<ReportRequest, TProject>
    {
        /// <summary>
        /// The list is kept by reference, so items added or removed after construction are seen by
        /// DoConvert. It drives the flags, the converted systems and the system count on the cover
        /// page.
        /// </summary>
        private readonly IList<SystemViewModelBase> _systems;
        

        public ProjectConverter(TProject project, IList<SystemViewModelBase> systems)
            : base(new ProjectWraper(project))
        {
            _systems = systems;
            
        }

		/// <summary>
		/// The systems are taken from the constructor's list, and the summary list from the base
		/// Project. sourceObject is passed only to ProcessMetadata.
		/// </summary>
		public override ReportRequest DoConvert(TProject sourceObject)
        {
            var result = new ReportRequest();

            // Currency is static on ReportRequest, so this sets the symbol for every request, not
            // just this one.
            ReportRequest.Currency = TIndicationSettings.CurrencyInfo.Symbol;

            result.PrintOptions.EquipmentList = PrintHeplper.PrintOptions.EquipmentList;
            result.PrintOptions.CalculationResults = PrintHeplper.PrintOptions.CalculationResults;
            result.PrintOptions.PriceList = PrintHeplper.PrintOptions.PriceList;
            result.PrintOptions.Selection = PrintHeplper.PrintOptions.Selection;
            result.PrintOptions.Description = PrintHeplper.PrintOptions.Description;
            result.PrintOptions.Piping = PrintHeplper.PrintOptions.Piping;
            result.PrintOptions.Wiring = PrintHeplper.PrintOptions.Wiring;
            result.PrintOptions.Power = PrintHeplper.PrintOptions.Power;
            result.PrintOptions.MountingPiping = PrintHeplper.PrintOptions.MountingPiping;
            result.PrintOptions.MountingWiring = PrintHeplper.PrintOptions.MountingWiring;
            result.PrintOptions.CoverPage = PrintHeplper.PrintOptions.CoverPage;
            result.PrintOptions.ProjectWiring = PrintHeplper.PrintOptions.ProjectWiring;
            // True when any of the four selection parts is printed. For example, Wiring alone
            // gives true, and all four false gives false until the loop below.
            result.PrintOptions.WholeSelection = result.PrintOptions.Piping || result.PrintOptions.Power
                || result.PrintOptions.Selection || result.PrintOptions.Wiring;
            result.PrintOptions.SummaryEquipmentList = PrintHeplper.PrintOptions.SummaryEquipmentList;
           
            result.PrintOptions.HasWarnings = false;

            foreach (SystemViewModelBase viewModel in _systems)
            {
                // The |= can only turn the flag on. A mounting system sets it when MountingPiping
                // or MountingWiring is chosen, even if the four flags above were all false.
                result.PrintOptions.WholeSelection |= (viewModel.SystemType == SystemType.Mounting)
                    && (result.PrintOptions.MountingPiping || result.PrintOptions.MountingWiring);

                // A null warnings list counts the same as an empty one. One system with at least
                // one warning is enough to set the flag.
                if(viewModel.Model.LegacyModel.Warnings!=null && viewModel.Model.LegacyModel.Warnings.Count>0)
                {
                    result.PrintOptions.HasWarnings = true;
                }
            }

            if (PrintHeplper.PrintOptions.CoverPage)
            {
                result.Metadata = ProcessMetadata(sourceObject);
            }
            else
            {
                // Without a cover page only the project name is filled, and the system count is
                // the literal text "NULL" rather than a number.
                result.Metadata.SetProjectName(_sa.ActiveProject.ProjectName);
                result.Metadata.SetNumberOfSystems("NULL");
            }

           

            

            if (PrintHeplper.DiagramProvider != null && PrintHeplper.PrintOptions.ProjectWiring)
            {
                // These writes go to the shared PrintHeplper options, not to result, so they stay
                // in effect after this call returns.
                PrintHeplper.PrintOptions.PageScale = 0.0f;
                PrintHeplper.PrintOptions.FitToPage = true;

                if (PrintHeplper.DiagramProvider != null)
                {
                    result.ProjectWiringDiagram = new ReportDiagram(DiagramType.ProjectWiringDiagram,
                        PrintHeplper.DiagramProvider.GetProjectWiringDiagram().Image, -1);
                }
            }

            // One converter instance is reused for every system in ConvertSystems.
            SystemModalConverter sConverter = new SystemModalConverter(Project,isConvertAdditionalInfo:true);

            ConvertSystems(result, _systems, sConverter);

            if (result.PrintOptions.SummaryEquipmentList)
            {
                var converter = new SummaryEquipmentListConverter(Project);
                result.SummaryEquipmentListSystems.AddRange(converter.Convert(this.Project));
            }

            // Any exception while loading the customer logo is swallowed, so the report is still
            // produced, just without that logo.
            if (File.Exists(PrintHeplper.CustomLogoImageFileName))
            {
                try
                {
                    result.CustomerLogo = LoadImage(PrintHeplper.CustomLogoImageFileName);
                }
                catch
                {
                }
            }

            // This load sits outside any try block, so an exception from it ends DoConvert.
            if (TIndicationSettings.IncludeLorvolinLogo)
            {
                result.LorvolinLogo = LoadImage(Settings.Default.LorvolinLogo);
            }

            result.SetProjectVersion(CompanyRelatedConstants.GetSoftwareVersion(3, false));

            return result;
        }

        /// <summary>
        /// For each system the order is its own section, then its equipment list, then its price
        /// list. The two project-wide lists are appended only after all systems.
        /// </summary>
        private void ConvertSystems(
           ReportRequest request,
           IEnumerable<SystemViewModelBase> systemViewModels,
           SystemModalConverter sConverter)
        {
            List<SystemModel> systems = systemViewModels.Select(viewModel => viewModel.Model).ToList();
            foreach (SystemModel systemModel in systems)
            {
                // The empty name is replaced on the model itself, so the single space stays after
                // printing. A null name is left as it is.
                if (systemModel.SystemName == "")
                {
                    systemModel.SystemName = " ";
                }
                request.Systems.Add(sConverter.Convert(systemModel));

                request.EquipmentSystems.AddRange(this.ConvertReportList(this.Project, systemModel, ReportListType.Equipment));
                request.PriceSystems.AddRange(this.ConvertReportList(this.Project, systemModel, ReportListType.Price));

            }

            request.EquipmentSystems.AddRange(ConvertProjectEquipmentList(systems, ReportListType.Equipment));
           request.PriceSystems.AddRange(ConvertProjectEquipmentList(systems, ReportListType.Price));
        }

        /// <summary>
        /// This always returns exactly one ReportSystem. When the provider returns no items, that
        /// system is unnamed and empty. Items are ordered by GroupOrder, and OrderBy keeps equal
        /// items in provider order. Any list type other than Equipment or Price leaves the lists
        /// empty.
        /// </summary>
        private IEnumerable<ReportSystem> ConvertProjectEquipmentList(IList<SystemModel> systemModels, ReportListType typeList)
        {
            var reportSystem = new ReportSystem();
            var eqList = PrintHeplper.CalculationProvider.GetProjectEquipmentSystem(systemModels, typeList);
            if (eqList.Count > 0)
            {
                reportSystem.SetStaticName();

                foreach (var equipment in eqList.OrderBy(eq => eq.GroupOrder))
                {
                    if (typeList == ReportListType.Equipment)
                    {
                        reportSystem.Equipments.Add(equipment.GetEquipmentItem());
                    }
                    else if (typeList == ReportListType.Price)
                    {
                        reportSystem.PriceList.Add(equipment.GetEquipmentItem());
                    }
                }
            }
            return new[] { reportSystem };
        }

        /// <summary>
        /// Returns one section for a plain system and two for a system with an extension. Each part
        /// is named with a translated prefix and the legacy system name, such as "&lt;text 771&gt;:
        /// SysA" and "&lt;text 472&gt;: SysA".
        /// </summary>
        private IEnumerable<ReportSystem> ConvertReportList(ProjectWraper project, SystemModel systemModel,
            ReportListType typeList)
        {
            var result = new List<ReportSystem>();
            SystemModalConverter cConverter;
            switch (typeList)
            {
                case ReportListType.Equipment:
                    cConverter = new EquipmentSystemConverter(project);
                    break;
                case ReportListType.Price:
                    cConverter = new PriceSystemConverter(project);
                    break;
                default:
                    // Only Equipment and Price have converters; any other value stops the
                    // conversion here.
                    throw new Exception($"converter doesn't implemented for type {typeList} ");
            }


            TSystem legacySystem = systemModel.LegacyModel;
            if (legacySystem.IsHasExtension())
            {
                SystemModel mainSystem;
                SystemModel extensionSystem;
                TSystem.SeparateSystemAccordingToExtension(this._sa, systemModel, out mainSystem, out extensionSystem);

                mainSystem.SystemName = $"{_sa.GetPrintTranslateString(771)}: {legacySystem.SystemName}";

                result.Add(cConverter.Convert(mainSystem));

                extensionSystem.SystemName = $"{_sa.GetPrintTranslateString(472)}: {legacySystem.SystemName}";
                result.Add(cConverter.Convert(extensionSystem));
            }
            else
            {
                result.Add(cConverter.Convert(systemModel));
            }


            return result;
        }

        /// <summary>
        /// Path.Combine returns the second argument unchanged when it is an absolute path. A
        /// relative name such as "logo.png" resolves next to the running assembly, and an absolute
        /// one is used as is. A missing file gives null instead of an exception.
        /// </summary>
        private Image LoadImage(string customerLogoFileName)
        {
            string executingPath=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fileName = Path.Combine(executingPath, customerLogoFileName);
            if (File.Exists(fileName))
            {
                return Image.FromFile(fileName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills the cover-page metadata from the active project: designer, name, the number of
        /// systems in _systems, file name and software version.
        /// </summary>
        private ReportMetadata ProcessMetadata(TProject project)
        {
            var metadata = new ReportMetadata();
            metadata.SetAuthor(_sa.ActiveProject.Designer);
            metadata.SetProjectName(_sa.ActiveProject.ProjectName);
            metadata.SetNumberOfSystems(_systems.Count.ToString());

            string fileName = string.Empty;
            // Keeps the text after the first backslash, then Path.GetFileName strips any remaining
            // folders. For example, "C:\Projects\a.vrf" becomes "Projects\a.vrf" and then "a.vrf".
            // A name with no backslash is used whole.
            int pos = _sa.ActiveProject.fileName.IndexOf('\\');
            if (pos == -1)
            {
                fileName = _sa.ActiveProject.fileName;
            }
            else
            {
                int posStart = pos + 1;
                int length = _sa.ActiveProject.fileName.Length - posStart;
                fileName = _sa.ActiveProject.fileName.Substring(posStart, length);
            }

            metadata.SetFileName(Path.GetFileName(fileName));

            metadata.SetVrfVersion(CompanyRelatedConstants.GetSoftwareVersion(3, false));

            return metadata;
        }
    }

    /// <summary>
    /// Turns the whole project's equipment into merged summary sections, one row per model across
    /// systems.
    /// </summary>
    internal sealed class SummaryEquipmentListConverter : BaseConverter<IEnumerable<ReportSystem>, ProjectWraper>
    {
        public SummaryEquipmentListConverter(ProjectWraper project)
            : base(project)
        {
        }

        /// <summary>
        /// The systems come from the wrapped legacy project, not from the view-model list
        /// ProjectConverter was given.
        /// </summary>
        public override IEnumerable<ReportSystem> DoConvert(ProjectWraper sourceObject)
        {
            return ConvertSummaryEquipmentList(sourceObject, sourceObject.LegacyProject.SystemModels);
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated, which happens in
        /// ProjectConverter's AddRange. Main and extension parts of split systems are collected
        /// into separate lists.
        /// </summary>
        private IEnumerable<ReportSystem> ConvertSummaryEquipmentList(ProjectWraper project, IList<SystemModel> systems)
        {
            var normalSystemEquipmentList = new List<PrintEquipmentItem>();          
            var extensionSystemEquipmentList = new List<PrintEquipmentItem>();

            foreach (SystemModel model in systems)
            {
                if (model.LegacyModel.IsHasExtension())
                {
                    SystemModel normalSystem;
                    SystemModel extensionSystem;
                    TSystem.SeparateSystemAccordingToExtension(this._sa, model, out normalSystem, out extensionSystem);
                    normalSystemEquipmentList.AddRange(PrintHeplper.CalculationProvider.GetEquipmentListSystem(project.LegacyProject, normalSystem, true));
                    extensionSystemEquipmentList.AddRange(PrintHeplper.CalculationProvider.GetEquipmentListSystem(project.LegacyProject, extensionSystem, true));
                }
                else
                {
                    normalSystemEquipmentList.AddRange(PrintHeplper.CalculationProvider.GetEquipmentListSystem(project.LegacyProject, model, true));
                }
            }

            // The split is decided by extension equipment, not by extension systems. An extension
            // that yields no items leaves one section named only by the project name.
            if (extensionSystemEquipmentList.Count > 0)//if project has extension system
            {
                yield return GetReportForSummaryEquipmentList($"{_sa.translateString(771)}: {project.LegacyProject.ProjectName}", normalSystemEquipmentList);
                yield return GetReportForSummaryEquipmentList($"{_sa.translateString(472)}: {project.LegacyProject.ProjectName}", extensionSystemEquipmentList, true);
            }
            else
            {
                yield return GetReportForSummaryEquipmentList(project.LegacyProject.ProjectName, normalSystemEquipmentList);
            }
            //project equipment list
            var eqList = PrintHeplper.CalculationProvider.GetProjectEquipmentSystem(systems, ReportListType.Equipment);
            // The project-wide list is added as a further section only when the provider returns
            // at least one item.
            if (eqList.Count > 0)
            {
                var reportSystem = new ReportSystem();
                reportSystem.SetStaticName();
                var items = eqList.Select(printItem => printItem.GetEquipmentItem());
                reportSystem.Equipments.AddRange(items);
                yield return reportSystem;
            }

            normalSystemEquipmentList.AddRange(PrintHeplper.CalculationProvider.GetProjectEquipmentSystem(systems, ReportListType.Equipment));
        }

        /// <summary>
        /// Items whose Type equals translated text 317 are dropped, using a case-sensitive
        /// current-culture comparison. GroupBy keeps the order in which keys first appear, so rows
        /// follow GroupOrder. Example: Model "X1" with Qty 2 and Model "x1" with Qty 3 merge into
        /// one row, Model "X1" and Qty 5, because keys ignore case.
        /// </summary>
        private ReportSystem GetReportForSummaryEquipmentList(string projectName, IEnumerable<PrintEquipmentItem> printEquipmentItems, bool isExtensionSystem = false)
        {
            var reportSystem = new ReportSystem();
            reportSystem.SetName(projectName);
            Func<PrintEquipmentItem, string> groupByModel = equipmentItem => !string.IsNullOrEmpty(equipmentItem.Model) ? equipmentItem.Model : equipmentItem.Type;

            foreach (var group in printEquipmentItems.Where(item => !item.Type.Equals(this._sa.translateString(317), StringComparison.CurrentCulture)).OrderBy(item => item.GroupOrder).GroupBy(groupByModel,StringComparer.CurrentCultureIgnoreCase))
            {
                // The first item of each group supplies the Model, Format and base Type of the
                // merged row.
                var firstElement = group.First();
                // Only indoor groups look up the names of the units using that model, and the
                // lookup is told whether this is the extension section. A non-empty result is
                // appended directly after the type text.
                string allUsedIdusNames = firstElement.GroupOrder == GroupOrder.Indoor
                    ? this.Project.LegacyProject.SystemModels.GetIndoorUnitNamesInProjectByModel(
                        firstElement.Model, true, isExtensionSystem)
                    : string.Empty;

                var newPrintEquipmentItem = new PrintEquipmentItem()
                {
                    Model = firstElement.Model,
                    Type = !string.IsNullOrEmpty(allUsedIdusNames) ? $"{firstElement.Type}{allUsedIdusNames}" : firstElement.Type,
                    Code = GetCodes(group),
                    Qty = group.Sum(equipmentItem => equipmentItem.Qty),
                    Format = firstElement.Format
                };
                reportSystem.Equipments.Add(newPrintEquipmentItem.GetEquipmentItem());
            }
            return reportSystem;
        }

        /// <summary>
        /// Joins the distinct non-empty codes of a group with ", " in first-seen order. For
        /// example, "A", "B" and "A" give "A, B". A group with no codes gives an empty string,
        /// which also avoids Aggregate throwing on an empty array.
        /// </summary>
        private static string GetCodes(IEnumerable<PrintEquipmentItem> group)
        {
            var codes = group
                .Where(item => !string.IsNullOrEmpty(item.Code))
                .Select(item => item.Code)
                .Distinct(StringComparer.CurrentCulture).ToArray();

            if (codes.Length == 0)
            {
                return string.Empty;
            }

            return codes.Aggregate((str1, str2) => str1 + ", " + str2);
        }
    }
}
