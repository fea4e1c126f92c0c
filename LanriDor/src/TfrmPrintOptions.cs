/*
 * Prints the chosen systems through an external report helper, with adapters that route its
 * requests back to a legacy print-preview form. DiagramProvider turns each system's drawings into
 * SchemaDiagram objects. Their DrawingDiagramInfo waits until SetPrintSize supplies a page size
 * and then asks the legacy form to render. CalculationProvider fills equipment, price and
 * controller lists by calling the legacy form's list routines into result lists, and PriceProvider
 * serves prices from the saved price list. The legacy form is disposed when PrintHeplper.Execute
 * returns, so the adapters built on it are usable only during that call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Report.Dto;
using VrfPrintExtension;
using VrfPrintExtension.Adapters;
using VrfPrintExtension.Adapters.DataSystem;
using LanriDor.Classes;
using LanriDor.Components;
using LanriDor.Design;
using ActiveSchema = Vrf.Presentation.ActiveSchema;
using PrintPipingHendler = VrfPrintExtension.Adapters.DataSystem.PrintDagramWraper.PrintPipingHendler;

namespace LanriDor
{
    public partial class TfrmPrintOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prints the chosen systems as one report: the legacy print form draws their diagrams and
        /// fills their lists, and the print extension builds the report from them and shows it.
        /// </summary>
        public static void print(PrintOptions printOptions, TProject project, IList<SystemViewModelBase> systemsToPrint,
            TBranchImageLocation printFromBranch, System.Windows.Forms.TreeView tvControls)
        {
            // The using block keeps the legacy form alive for the whole Execute call and disposes
            // it afterwards.
            using (var legacyPrintForm = new TfrmPrintPreview(systemsToPrint, project, printOptions, tvControls))
            {
                legacyPrintForm.PP_translator = TSApplication.Instance.translator;
                legacyPrintForm.printFromBranch = printFromBranch;
                // The PriceProvider created here loads the saved price list at this point.
                PrintHeplper.Execute(systemsToPrint, project, new DiagramProvider(legacyPrintForm), new PriceProvider(),
                    new CalculationProvider(legacyPrintForm), printOptions, null, null);
            }
        }

        public class PriceProvider : IPriceProvider
        {
            private SavedPriceList _list;

            public PriceProvider()
            {
                // When nothing is saved, an empty list with zero discount is used, so lookups
                // never run against null.
                _list = PriceListHelper.Load();
                if (_list == null)
                {
                    _list = new SavedPriceList();
                    _list.discount = 0f;
                }
            }

            public float GetPriceForUnit(string unitName)
            {
                return _list.GetPriceForUnit(unitName);
            }

            public double GetPriceForPipeUnit(string model)
            {
                return _list.GetPriceForPipeUnit(model);
            }

            public double GetPriceForNonStandartUnit(string unitName)
            {
                return _list.GetPriceForNonStandartUnit(unitName);
            }
        }

        private class DiagramProvider : IDiagramProvider
        {
            private readonly TfrmPrintPreview _legacyPrintForm;
            /// <summary>
            /// Order is left, right, top, bottom, in hundredths of an inch; used only for the
            /// project wiring diagram.
            /// </summary>
            readonly Margins _margins = new Margins(100, 102, 50, 102);

            public DiagramProvider(TfrmPrintPreview legacyPrintForm)
            {
                _legacyPrintForm = legacyPrintForm;
            }

            public IEnumerable<SchemaDiagram> GetWiringDiagrams(SystemModel sourceObject, float width, float height)
            {
                // Select is deferred, so each enumeration creates fresh DrawingDiagramInfo
                // objects, and any SetPrintSize state on earlier ones is lost.
                return GetDrawingDiagrams(sourceObject, ActiveSchema.Wiring).Select(drawingDiagram => new SchemaDiagram
                {
                    DrawDiagram = drawingDiagram,
                    IsPrincipleDiagram = true,
                    SystemPartName = drawingDiagram.SystemPartName
                });
            }

            public IEnumerable<SchemaDiagram> GetPipingDiagrams(SystemModel sourceObject, float width, float height)
            {
                return GetDrawingDiagrams(sourceObject, ActiveSchema.Piping)
                    .Select(drawingDiagram => new SchemaDiagram
                    {
                        DrawDiagram = drawingDiagram,
                        IsPrincipleDiagram = true,
                        SystemPartName = drawingDiagram.SystemPartName
                    });
            }

            public SchemaDiagram GetPipingLegacyDiagram(SystemModel sourceObject)
            {
                return GetPrincipalLegacyDiagram(sourceObject, ActiveSchema.Piping);
            }

            public SchemaDiagram GetWiringLegacyDiagram(SystemModel sourceObject, int legendHeight)
            {
                return GetPrincipalLegacyDiagram(sourceObject, ActiveSchema.Wiring);
            }

            public SchemaDiagram GetProjectWiringDiagram()
            {
                // Called before the project wiring tree view is wrapped and exported.
                _legacyPrintForm.SetPageSettings();
                return GetPrincipalLegacyDiagram(null,
                    new PrintPipingHendler(_legacyPrintForm.printProjectWiringTreeView), _margins);
            }

            private SchemaDiagram GetPrincipalLegacyDiagram(SystemModel sourceObject, ActiveSchema activeSchema)
            {
                // The cast throws InvalidCastException for any view model other than the mounting
                // SystemViewModel.
                var systemViewModel = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)sourceObject.GetSystemViewModel();

                var drawingDiagram = GetPrincipleDiagram(systemViewModel, activeSchema);

                return new SchemaDiagram
                {
                    DrawDiagram = drawingDiagram,
                };
            }

            private SchemaDiagram GetPrincipalLegacyDiagram(TSystem tsystem, PrintPipingHendler printWork, Margins margins)
            {
                var printDiagram = new PrintDagramWraper(tsystem, margins);
                printDiagram.PrintPiping = printWork;

                var printingSystem = printDiagram.GetPrintSystem();

                Image img;
                // The stream is left open because an Image loaded with Image.FromStream needs its
                // stream for as long as the image exists.
                var stream = new MemoryStream();
                {
                    PrintingSystemExporter.ExportToMetafile(printingSystem, stream);
                    stream.Position = 0;

                    img = Image.FromStream(stream);
                }

                return new SchemaDiagram
                {
                    Image = img,
                    IsPrincipleDiagram = true
                };
            }

            public bool IsPrincipleDiagram(SystemModel sourceObject)
            {
                var drawings = sourceObject.GetDrawings();
                var drawing = drawings.FirstOrDefault();

                // A system with no drawings also counts as principle, because a null first drawing
                // is not a MountingDrawing.
                return !(drawing is MountingDrawing);
            }

            private IEnumerable<IDrawingDiagram> GetDrawingDiagrams(SystemModel sourceObject, ActiveSchema schema)
            {
                var drawings = sourceObject.GetDrawings();

                return drawings.Select(drawing =>
                    new DrawingDiagramInfo
                    {
                        Drawing = drawing,
                        Schema = schema,
                        LegacyPrintForm = _legacyPrintForm,
                        SystemPartName = GetSystemPartName(drawing),
                    });
            }

            private string GetSystemPartName(VrfDrawing drawing)
            {
                var mountingDrawing = drawing as MountingDrawing;

                if (mountingDrawing != null)
                {
                    return mountingDrawing.SystemPart.NameWithFloor;
                }

                // Non-mounting drawings have no part name.
                return null;
            }


            IDrawingDiagram GetPrincipleDiagram(Vrf.Presentation.ViewModels.Mounting.SystemViewModel systemViewModel, ActiveSchema scheme)
            {
                // The principle model is built against a throwaway project and disposed when this
                // returns, after DrawingProvider has looked up its drawing.
                using (var systemPrinciple = systemViewModel.ToPrinciple(scheme, PrincipleCoordinatesCalculation.Calcucate,
                    new ProjectViewModel(new TProject(), new Vrf.Actions.ActionManager())))
                {
                    return
                        new DrawingDiagramInfo
                        {
                            Drawing = DrawingProvider.Drawings.Get(systemPrinciple),
                            Schema = scheme,
                            LegacyPrintForm = _legacyPrintForm
                        };

                }
            }

            /// <summary>
            /// Holds a drawing and its schema until SetPrintSize renders it. Width, Height and Draw
            /// read Margin and Brick, so they need SetPrintSize to have been called first.
            /// </summary>
            private class DrawingDiagramInfo : IDrawingDiagram
            {
                public Vrf.Presentation.ActiveSchema Schema { get; set; }
                public int VerticalPageCount { get; set; }
                public int HorizontalPageCount { get; set; }
                public DrawingBrick Brick { get; set; }

                public float ActualWidth { get; set; }
                public float ActualHeight { get; set; }
                public Margins Margin { get; set; }

                public string SystemPartName { get; set; }

                /// <summary>
                /// Rendering uses the page turned to landscape, with dimensions swapped and margins
                /// rotated. For a page of 827 by 1169 with margins 100, 102, 50, 102, the landscape
                /// margins become 102, 50, 100, 102, so LandscapeWidth is 1169 − 102 − 50 = 1017
                /// and LandscapeHeight is 827 − 100 − 102 = 625.
                /// </summary>
                float LandscapeWidth { get { return ActualHeight - LandscapeMargins.Left - LandscapeMargins.Right; } }
                float LandscapeHeight { get { return ActualWidth - LandscapeMargins.Top - LandscapeMargins.Bottom; } }

                Margins LandscapeMargins { get { return new Margins(Margin.Bottom, Margin.Top, Margin.Left, Margin.Right); } }
                public float Width
                {
                    // The printable width of one page times the pages across; for example, (827 −
                    // 100 − 102) × 2 = 1250.
                    get { return (ActualWidth - Margin.Left - Margin.Right) * HorizontalPageCount; }
                }

                public float Height
                {
                    get { return (ActualHeight - Margin.Top - Margin.Bottom) * VerticalPageCount; }
                }

                public VrfDrawing Drawing { get; set; }

                public TfrmPrintPreview LegacyPrintForm { get; set; }

                public void SetPrintSize(float width, float height, Margins margin)
                {
                    ActualWidth = width;

                    // Only a wiring principle drawing loses 95 units of height; for example, a
                    // height of 1169 becomes 1074.
                    if (Schema == ActiveSchema.Wiring && Drawing is PrincipleDrawing)
                        ActualHeight = height - 95f;
                    else
                        ActualHeight = height;

                    Margin = margin;
                    int horizontalPageCount;
                    int verticalPageCount;
                    // The legacy form returns the page counts through out parameters; they are
                    // stored so that Width and Height can multiply by them.
                    Brick = LegacyPrintForm.GetDrawing(Drawing, Schema, null, new SizeF(LandscapeWidth, LandscapeHeight), out horizontalPageCount, out verticalPageCount);
                    VerticalPageCount = verticalPageCount;
                    HorizontalPageCount = horizontalPageCount;
                }

                public void Draw(Graphics gr, RectangleF rect)
                {
                    Brick.Draw(gr, rect);
                }
            }
        }

        /// <summary>
        /// Calculate for legacy code
        /// </summary>
        private class CalculationProvider : ICalculationProvider
        {
            private readonly TfrmPrintPreview _legacyPrintForm;

            public CalculationProvider(TfrmPrintPreview legacyPrintForm)
            {
                _legacyPrintForm = legacyPrintForm;
            }

            public List<PrintEquipmentItem> GetEquipmentListSystem(TProject project, SystemModel systemModel, bool isPrintAdditionalInformation)
            {
                var result = new List<PrintEquipmentItem>();
                // The first and fourth arguments are null, and the rows are collected into result
                // instead.
                _legacyPrintForm.printEquipmentListSystem(null, project, systemModel
                    , null, isPrintAdditionalInformation, result);
                return result;
            }

            public List<PrintEquipmentItem> GetPriceListSystem(TProject project, SystemModel systemModel
                , IPriceProvider price, bool isPrintAdditionalInformation)
            {
                var result = new List<PrintEquipmentItem>();
                _legacyPrintForm.printPriceListSystem(null, project, systemModel
                    , null, price, isPrintAdditionalInformation, result);
                return result;
            }

            public void GetProjectListSystem(TSystem systems, ProjectControllers resultList)
            {

                // The legacy routine takes a list of systems, so the single system is wrapped in
                // one.
                ArrayList arr = new ArrayList();
                arr.Add(systems);

                foreach (var c in TfrmPrintPreview.PrintProjectControllers(
                    _legacyPrintForm.GetProjectControllers(ValnoVo.TfrmControlsTreeView.controlsTreeView, arr, false)))
                {
                    var projectController = new ProjectController();

                    projectController.SetDescriptionAboutController(c.model);
                    projectController.SetNameController(c.model);
                    projectController.SetNameController(c.desc, c.model);
                    projectController.SetQty(c.qty.ToString());

                    resultList.Add(projectController);
                }
            }

            public void GetAccessoriesListForSystem(SystemModel systemModel, ProjectControllers resultList)
            {
                var systems = new List<SystemModel>();
                systems.Add(systemModel);

                // Goes through the provider registered on PrintHeplper, with additional
                // information included.
                var res = GetEquipmentListForSystemDescription(systemModel.LegacyModel.project, systems);

                foreach (var projectController in res)
                {
                    var projectController1 = new ProjectController();
                    projectController1.SetDescriptionAboutController(projectController.Model);
                    projectController1.SetNameController(projectController.Type, projectController.Model);
                    projectController1.SetQty(projectController.Qty.ToString());
                    resultList.Add(projectController1);
                }
            }

            private List<PrintEquipmentItem> GetEquipmentListForSystemDescription(TProject project, List<SystemModel> systems)
            {
                var res = new List<PrintEquipmentItem>();

                foreach (var systemModel in systems)
                {
                    res.AddRange(PrintHeplper.CalculationProvider.GetEquipmentListSystem(project, systemModel, true));
                }

                return res;
            }

            public List<PrintEquipmentItem> GetProjectEquipmentSystem(IList<SystemModel> systems, ReportListType type)
            {
                var list = new List<PrintEquipmentItem>();
                var legacySystems = new ArrayList();
                foreach (var system in systems)
                {
                    legacySystems.Add(system.LegacyModel);
                }
                var projectControllers = _legacyPrintForm.GetProjectControllers(ValnoVo.TfrmControlsTreeView.controlsTreeView, legacySystems);
                switch (type)
                {
                    case ReportListType.Equipment:
                        TfrmPrintPreview.PrintProjectEquipmentList(null, 0, projectControllers, list);
                        break;
                    case ReportListType.Price:
                        // Each price request builds a new PriceProvider, which loads the saved
                        // price list again.
                        PriceProvider provider = new PriceProvider();
                        TfrmPrintPreview.PrintProjectPriceList(null, 0, projectControllers, provider, list);
                        break;
                    // Only equipment and price lists are converted; Undefined and any other value
                    // throw.
                    case ReportListType.Undefined:
                    default:
                        throw new Exception(string.Format("converter doesn't implemented for type {0} "
                            , type));

                }
                return list;

            }

            public List<string> GetProjectControllers(ArrayList systems)
            {
                // Each controller group becomes one string of description, underscore and model;
                // for example, "A" and "B" give "A_B".
                var projectControllers = _legacyPrintForm.GetProjectControllers(ValnoVo.TfrmControlsTreeView.controlsTreeView, systems);
                var resultCollect = new List<string>();
                foreach (TfrmPrintPreview.TSystemControllerGroup tsystemControllerGroup in projectControllers)
                {
                    resultCollect.Add(tsystemControllerGroup.desc + '_' + tsystemControllerGroup.model);

                }
                return resultCollect;
            }
        }
    }
}
