/*
 * Two-system report requests are rendered through MainReport, and the tests look for text on the
 * pages it produces. System and Request put the data together, Build renders it and gathers each
 * page's strings, and Has searches those strings. Each test changes print options, selection
 * flags, metadata or the translation provider, then checks which texts appear. The translation
 * provider is static, so Build clears it and the translation test restores it in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Report;
using Vrf.Report.Dto;
using Vrf.Report.Internals;
using Xunit;

namespace Tests.VrfReport
{
    public class ReportTests
    {
        /// <summary>
        /// Gives one selected system one outdoor unit and one indoor unit. The indoor unit goes
        /// into Indoors, Equipments and PriceList, and the outdoor unit into Outdoors and
        /// Equipments. The indoor price "150" and code "C"+id are the texts the tests look for.
        /// </summary>
        private static ReportSystem System(int id, string name, string outdoorModel, string indoorModel, string warning)
        {
            var system = new ReportSystem { Id = id, Selection = true };
            system.SetName(name);
            var outdoor = new ReportOutdoor();
            outdoor.SetModel(outdoorModel);
            outdoor.SetQty("1");
            system.Outdoors.Add(outdoor);
            var indoor = new ReportIndoor { RoomName = "Room " + id };
            indoor.SetModel(indoorModel);
            indoor.SetType("Wall");
            indoor.SetCode("C" + id);
            indoor.SetQty("2");
            indoor.SetPrice("150");
            system.Indoors.Add(indoor);
            system.Equipments.Add(indoor);
            system.Equipments.Add(outdoor);
            system.PriceList.Add(indoor);
            // A null warning replaces the whole Warnings collection with null, so South wing has
            // no warnings list at all. Otherwise one warning naming the system is added to the
            // collection the system already holds.
            if (warning == null)
                system.Warnings = null;
            else
            {
                var w = new ReportWarning();
                w.SetSystemName(name);
                w.SetWarningText(warning);
                system.Warnings.Add(w);
            }
            return system;
        }

        private static ReportRequest Request(MetaPrintOptions options)
        {
            var request = new ReportRequest { PrintOptions = options };
            request.Metadata.SetProjectName("Office");
            request.Metadata.SetNumberOfSystems("2");
            request.SetProjectVersion("7.0");
            request.Systems.Add(System(1, "North wing", "OUT-NORTH", "IN-NORTH", "Pipe too long"));
            request.Systems.Add(System(2, "South wing", "OUT-SOUTH", "IN-SOUTH", null));
            // EquipmentSystems and PriceSystems hold the same system instances as Systems, so a
            // change made through one list shows in all three.
            request.EquipmentSystems.AddRange(request.Systems);
            request.PriceSystems.AddRange(request.Systems);
            return request;
        }

        /// <summary>
        /// Builds the report as VrfReport.Run does (a first pass, then the Final one) and returns
        /// each page's texts.
        /// </summary>
        private static List<List<string>> Build(ReportRequest request)
        {
            // Clearing the static provider first stops a provider left by another test from
            // changing the captions being searched for.
            VrfLocalizationManager.TranslationProvider = null;
            using (var report = new MainReport())
            {
                report.DataSource = new ReportRequests { request };
                report.CreateDocument();
                // This sets the mode on the request itself, so calling Build again on the same
                // request starts with BuildReportMode already Final.
                request.BuildReportMode = BuildLevel.Final;
                report.CreateDocument();
                // Only the pages from the second pass are read.
                return report.PrintingSystem.Pages.Select(p => p.GetTexts().ToList()).ToList();
            }
        }

        private static bool Has(List<List<string>> pages, string text)
        {
            // This is a substring match. "C2", for example, also matches any longer text that
            // contains C2.
            return pages.Any(p => p.Any(t => t.Contains(text)));
        }

        [Fact]
        public void ReportOfTwoSystemsListsTheirUnits()
        {
            var pages = Build(Request(new MetaPrintOptions { WholeSelection = true, Selection = true, EquipmentList = true }));

            // "C2" is South wing's indoor code.
            foreach (var text in new[] { "North wing", "South wing", "OUT-NORTH", "OUT-SOUTH", "IN-NORTH", "IN-SOUTH", "C2" })
                Assert.True(Has(pages, text), text);
        }

        [Fact]
        public void SectionsPrintOnlyWhenChosen()
        {
            // With neither PriceList nor HasWarnings chosen, the price "150" and the warning text
            // must both be absent.
            var without = Build(Request(new MetaPrintOptions { WholeSelection = true }));
            var with = Build(Request(new MetaPrintOptions { WholeSelection = true, PriceList = true, HasWarnings = true }));

            Assert.False(Has(without, "150"));
            Assert.False(Has(without, "Pipe too long"));
            Assert.True(Has(with, "150"));
            Assert.True(Has(with, "Pipe too long"));
        }

        [Fact]
        public void UnitPagesFollowTheSystemsSelection()
        {
            var request = Request(new MetaPrintOptions { WholeSelection = true });
            // This deselects South wing. Because the instance is shared, its equipment and price
            // entries are deselected too.
            request.Systems[1].Selection = false;

            var pages = Build(request);

            Assert.True(Has(pages, "OUT-NORTH"));
            Assert.False(Has(pages, "OUT-SOUTH"));
            Assert.False(Has(pages, "IN-SOUTH"));
        }

        [Fact]
        public void ContentsShowThePageEachSystemStartsOn()
        {
            var request = Request(new MetaPrintOptions { WholeSelection = true, Selection = true, PriceList = true });

            var pages = Build(request);

            // Id 1 with Unknown finds North wing's entry, and id -1 with PriceList finds the price
            // list section's entry.
            ContentItem north = request.Contents.GetContentItem(1, VrfLocalization.Unknown);
            ContentItem price = request.Contents.GetContentItem(-1, VrfLocalization.PriceList);
            // List.Contains needs an exactly equal text. The contents page is skipped because it
            // also holds the price list caption. The +1 turns the index into a 1-based page
            // number: a system at index 2 is page 3.
            int northPage = pages.FindIndex(p => p.Contains("North wing") && !p.Contains(price.Value)) + 1;
            Assert.Equal(northPage, north.PageNumber);
            Assert.True(price.PageNumber > north.PageNumber);
            List<string> contents = pages.First(p => p.Contains(price.Value));
            // The contents page must list both page numbers as separate texts.
            Assert.Contains(north.PageNumber.ToString(), contents);
            Assert.Contains(price.PageNumber.ToString(), contents);
        }

        [Fact]
        public void TitlePageIsLeftOutForNullSystemCount()
        {
            var request = Request(new MetaPrintOptions());
            request.Metadata.SetAuthor("Ann Smith");
            // Empty options still print a title page as the first page, and it carries the author.
            Assert.Contains("Ann Smith", Build(request)[0]);

            // The literal string "NULL" as the system count leaves the title page out.
            request.Metadata.SetNumberOfSystems("NULL");
            Assert.False(Has(Build(request), "Ann Smith"));
        }

        [Fact]
        public void FooterCutsALongProjectName()
        {
            var request = Request(new MetaPrintOptions { WholeSelection = true });
            request.Metadata.SetProjectName("Headquarters and warehouse 2025");

            var pages = Build(request);

            // On the second page, the 31-character name keeps its first 22 characters and gains
            // "...".
            Assert.Contains("Headquarters and wareh...", pages[1]);
        }

        /// <summary>
        /// Wrapping each key in brackets makes translated text differ from the raw key, which shows
        /// whether a caption went through the provider.
        /// </summary>
        private sealed class KeyTranslation : ITranslationProvider
        {
            public string Translate(string key)
            {
                return "[" + key + "]";
            }
        }

        [Fact]
        public void IndoorHeightAndLengthCaptionsTranslateAsTheirColumnHeadings()
        {
            VrfLocalizationManager.TranslationProvider = new KeyTranslation();
            try
            {
                var indoor = new ReportIndoor();
                indoor.SetHeight("2.7");
                indoor.SetLength("12");

                // Each caption must equal its column heading's translated value.
                Assert.Equal(CommonStrings.Instance.Height.Value, indoor.Height.Name);
                Assert.Equal(CommonStrings.Instance.Length.Value, indoor.Length.Name);
            }
            finally
            {
                VrfLocalizationManager.TranslationProvider = null;
            }
        }

        [Fact]
        public void DiagramNameJoinsTheSystemPart()
        {
            // The cast on null picks the constructor overload that takes a drawing diagram.
            var whole = new ReportDiagram(DiagramType.PipingDiagram, (IDrawingDiagram)null, 1);
            var part = new ReportDiagram(DiagramType.PipingDiagram, (IDrawingDiagram)null, 1, "Block 2");

            Assert.Equal(whole.Name.Value, whole.GetName());
            // A named part is appended to the diagram name after " - ".
            Assert.Equal(whole.Name.Value + " - Block 2", part.GetName());
        }
    }
}
