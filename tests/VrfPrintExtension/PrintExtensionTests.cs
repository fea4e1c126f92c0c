/*
 * Runs the print path end to end on one assembled project. The catalogue is opened, and a system
 * with one outdoor unit, a branch and two indoor units is built in the model. PrintHeplper.Execute
 * turns it into the report's request while its preview window is closed on the first idle moment.
 * The test then reads that request back through VrfReport.GetReportRequest. Options and NoLists
 * supply the print switches and the empty lists Execute needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Report;
using Vrf.Report.Dto;
using VrfPrintExtension;
using VrfPrintExtension.Adapters;
using VrfPrintExtension.Adapters.DataSystem;
using Xunit;

namespace Tests.VrfPrintExtension
{
    /// <summary>
    /// The print run on an open project: its systems converted into the report's request, which the
    /// report then shows.
    /// </summary>
    public class PrintExtensionTests
    {
        /// <summary>
        /// Plain settable switches: the test turns on only Selection, leaving the rest false and
        /// PageScale at 0.
        /// </summary>
        private sealed class Options : IPrintOptions
        {
            public bool Piping { get; set; }
            public bool Wiring { get; set; }
            public bool Power { get; set; }
            public bool Selection { get; set; }
            public bool Description { get; set; }
            public bool InfoSeperatePage { get; set; }
            public bool MountingPiping { get; set; }
            public bool MountingWiring { get; set; }
            public bool CoverPage { get; set; }
            public bool CalculationResults { get; set; }
            public bool ProjectWiring { get; set; }
            public bool EquipmentList { get; set; }
            public bool SummaryEquipmentList { get; set; }
            public bool PriceList { get; set; }
            public bool FitToPage { get; set; }
            public float PageScale { get; set; }
        }

        /// <summary>No equipment, price or controller lists.</summary>
        private sealed class NoLists : ICalculationProvider
        {
            /// <summary>
            /// Each list method returns a new empty list and the two fillers add nothing, so no
            /// list section of the report gets rows.
            /// </summary>
            public List<PrintEquipmentItem> GetEquipmentListSystem(TProject project, SystemModel systemModel, bool isPrintAdditionalInformation) { return new List<PrintEquipmentItem>(); }
            public List<PrintEquipmentItem> GetPriceListSystem(TProject project, SystemModel systemModel, IPriceProvider price, bool isPrintAdditionalInformation) { return new List<PrintEquipmentItem>(); }
            public List<PrintEquipmentItem> GetProjectEquipmentSystem(IList<SystemModel> systems, ReportListType type) { return new List<PrintEquipmentItem>(); }
            public void GetProjectListSystem(TSystem systems, ProjectControllers resultList) { }
            public void GetAccessoriesListForSystem(SystemModel systems, ProjectControllers resultList) { }
            public List<string> GetProjectControllers(ArrayList systems) { return new List<string>(); }
        }

        private static void OpenApplication()
        {
            // Each call installs a fresh TSApplication.Instance read from the catalogue files,
            // replacing any earlier one.
            TestCatalogue.Open();
        }

        /// <summary>Outdoor MR-10A (of a range without combinations: a combination is printed with its picture, read beside the program), a 20 m main pipe to a branch, 5 m pipes from it to CS-71A and CS-56A.</summary>
        private static SystemModel PipedSystem(TProject project)
        {
            // The catalogue data, used below to look up each indoor unit's record by model name.
            TSData data = TSApplication.Instance.TALVATOData;
            var system = new SystemModel { SystemName = "North wing" };
            project.AddSystem(system);
            // Every AddModel and Connect below falls between this call and ResumeCalculations; the
            // pictures are set only after resuming.
            system.SuspendCalculations();
            var outdoor = new OutdoorModel { ModelName = "MR-10A" };
            system.AddModel(outdoor);
            var mainPipe = new PipeModel { Length = 20 };
            system.AddModel(mainPipe);
            var branch = new PipeBranchModel();
            system.AddModel(branch);
            // The main pipe runs from the outdoor unit at its start to the branch at its end; each
            // indoor unit then gets its own 5 m pipe out of the same branch.
            outdoor.Connect(mainPipe.StartPointConnection);
            branch.Connect(mainPipe.EndPointConnection);
            foreach (string model in new[] { "CS-71A", "CS-56A" })
            {
                // The indoor unit is built from the catalogue record for its model name.
                var indoor = new IndoorModel(new TIndoor { IndoorDataObject = data.getIndoorDataObjectByModel(model) });
                system.AddModel(indoor);
                var pipe = new PipeModel { Length = 5 };
                system.AddModel(pipe);
                branch.Connect(pipe.StartPointConnection);
                indoor.Connect(pipe.EndPointConnection);
            }
            system.ResumeCalculations();
            // The pictures the drawing makes of the units when it shows them.
            outdoor.Image = new Bitmap(48, 30);
            foreach (IndoorModel indoor in system.Indoors)
                indoor.Data.IndoorImage = new Bitmap(56, 40);
            return system;
        }

        [Fact]
        public void ProjectOfOneSystemPrintsItsOutdoorIndoorsAndPipes()
        {
            OpenApplication();
            var project = new TProject { ProjectName = "Office" };
            // The project is made active before the system is built into it.
            TSApplication.Instance.ActiveProject = project;
            var system = PipedSystem(project);
            // Execute takes view models, so the system is wrapped in the principle
            // SystemViewModel.
            var systems = new List<SystemViewModelBase> { new Vrf.Presentation.ViewModels.Principle.SystemViewModel(system) };

            // The report opens in its preview window; it is closed as soon as it waits for the user.
            EventHandler close = (s, e) =>
            {
                // OpenForms is copied first, because closing a form removes it from the collection
                // being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            };
            Application.Idle += close;
            try
            {
                // Only Selection is switched on; the nulls fill in the arguments the test does not
                // need.
                PrintHeplper.Execute(systems, project, null, null, new NoLists(), new Options { Selection = true }, null, null);
            }
            finally
            {
                // Unhooked in finally, so later tests' forms are not closed by this handler.
                Application.Idle -= close;
            }

            // The request is read only after Execute has returned, the preview having been closed.
            ReportRequest request = Vrf.Report.VrfReport.GetReportRequest();
            ReportSystem printed = request.Systems.Single();
            Assert.Equal("North wing", printed.Name.Value);
            ReportOutdoor outdoor = printed.Outdoors.Single();
            Assert.Equal("MR-10A", outdoor.Model.Value);
            // The pipes: 20 + 5 + 5 m in all, 25 m from each indoor to the outdoor (times the
            // equivalent ratio 1.2).
            Assert.Equal(30f.ToString("0.00") + " m", outdoor.MaxLength.Value);
            // The indoor units come out in the order they were connected.
            Assert.Equal(new[] { "CS-71A", "CS-56A" }, printed.Indoors.Select(i => i.Model.Value));
            // Both sides are formatted with the current culture, so the check holds whatever the
            // decimal separator. Lengths use "0.0" here, while MaxLength uses "0.00" plus " m".
            Assert.All(printed.Indoors, i => Assert.Equal(30f.ToString("0.0"), i.Length.Value));
        }
    }
}
