/*
 * Tests the catalogue loaded from LanriDor's XML files and the calculations built on it: capacity
 * correction, pipe, branch and header sizing, restrictions, system copying and splitting by
 * extension. Most tests share one TSApplication. Shared creates it lazily after installing the
 * company-values proxy, and App reinstalls it as TSApplication.Instance on every read. Tests that
 * need an edited catalogue load their own application through Load, so the shared one is left
 * untouched. PipedSystem builds the common tree the system tests act on: an outdoor, a main pipe,
 * a branch, then one pipe and one indoor per model. One test loads the catalogue in a separate
 * AppDomain rooted at the test assembly's folder, the way the program reads it.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using LanriDor;
using LanriDor.Classes;
using Talvato.CalculationObjects;
using Xunit;

/// <summary>
/// The catalogue (TSData on LanriDor's XML files through TSApplication), a system's capacity correction
/// for design conditions, and pipe sizing.
/// </summary>
public class CatalogueTests
{
    /// <summary>
    /// The folder is found from this source file's compile-time path: two levels up, then
    /// LanriDor/XML. The tests therefore read the checked-in catalogue rather than a copy in the
    /// build output.
    /// </summary>
    static string XmlFolder([CallerFilePath] string path = "")
    {
        return Path.Combine(Path.GetDirectoryName(path), "..", "..", "LanriDor", "XML");
    }

    /// <summary>
    /// DATA.XML is read as text so a test can change it before it is parsed. editData receives the
    /// whole file and returns the text to load; with null the file loads unchanged. The schema file
    /// is never edited.
    /// </summary>
    static TSApplication Load(Func<string, string> editData = null)
    {
        string data = File.ReadAllText(Path.Combine(XmlFolder(), "DATA.XML"));
        if (editData != null)
        {
            data = editData(data);
        }
        // The possibly edited text is encoded as UTF-8 into a memory stream. Both streams are
        // disposed as soon as the constructor returns, so the returned application must not need
        // them afterwards.
        using (var dataStream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
        using (var schemaStream = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
        {
            return new TSApplication("English", null, dataStream, schemaStream);
        }
    }

    /// <summary>
    /// The company values the program installs at start: each value is its own name, the user
    /// files go to a temporary folder.
    /// </summary>
    sealed class CompanyValues : RealProxy
    {
        /// <summary>
        /// Builds a runtime proxy for ICompanySpecificValues, so any of its members can be called
        /// without a class that implements the interface.
        /// </summary>
        public CompanyValues() : base(typeof(ICompanySpecificValues)) { }

        /// <summary>
        /// Every member call arrives as a message. "get_" is removed from the member name, so a
        /// property X returns the string "X" and a method returns its own name.
        /// InternalFilesDirectory is the one exception: it returns the system temporary folder, so
        /// user files are written there.
        /// </summary>
        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            string name = call.MethodName.Replace("get_", "");
            object value = name == "InternalFilesDirectory" ? Path.GetTempPath() : name;
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// On first access the values proxy is installed only when none is set yet, which keeps one
    /// another test class already installed. The unedited catalogue is then loaded, and every later
    /// access reuses that same application.
    /// </summary>
    static readonly Lazy<TSApplication> Shared = new Lazy<TSApplication>(() =>
    {
        if (CompanyRelatedConstants.Constants == null)
        {
            CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
        }
        return Load();
    });

    static TSApplication App
    {
        // Assigning on every read makes TSApplication.Instance point at the shared application
        // again, even after another test class or a Load call replaced it.
        get { return TSApplication.Instance = Shared.Value; }
    }

    /// <summary>
    /// Indoor values stay fixed (cooling 27 °C dry bulb, 19 °C wet bulb; heating 20 °C), and only
    /// the two outdoor values vary. The heating outdoor dry bulb is set one degree above its wet
    /// bulb, so Conditions(35, 6) gives a heating dry bulb of 7.
    /// </summary>
    static TDesignConditions Conditions(float outdoorCoolingDb, float outdoorHeatingWb)
    {
        return new TDesignConditions(
            new TDesignConditionsCooling { indoorDryBulb = 27, indoorWetBulb = 19, indoorRH = 47, outdoorDryBulb = outdoorCoolingDb },
            new TDesignConditionsHeating { indoorDryBulb = 20, outdoorDryBulb = outdoorHeatingWb + 1, outdoorWetBulb = outdoorHeatingWb, outdoorRH = 85 });
    }

    // Outdoor MU-10A - 20 m main pipe - branch - 5 m pipes - indoors CS-71A and CS-56A (or the given units).
    static TSystem PipedSystem(out TPipe mainPipe, out TBranchImageLocation branch, out TPipe[] indoorPipes, string outdoorModel = "MU-10A", string[] models = null)
    {
        TSData data = App.TALVATOData;
        var system = new TSystem();
        var outdoor = new TOutdoor { Model = outdoorModel };
        system.OutdoorUnits.Add(outdoor);
        // Links run from child to parent: the main pipe's parent is the outdoor, the branch's is
        // the main pipe, and each indoor pipe's parent is the branch.
        mainPipe = new TPipe { mainPipe = true, parentObject = outdoor, pipeLength = 20 };
        branch = new TBranchImageLocation { parentObject = mainPipe };
        system.Pipes.Add(mainPipe);
        system.Branches.Add(branch);
        // Without models the system gets two indoors, CS-71A and CS-56A. Each indoor hangs from
        // its own 5 m pipe under the single branch, and unit numbers start at 1.
        models = models ?? new[] { "CS-71A", "CS-56A" };
        indoorPipes = new TPipe[models.Length];
        for (int i = 0; i < models.Length; i++)
        {
            indoorPipes[i] = new TPipe { parentObject = branch, indoorPipe = true, pipeLength = 5 };
            system.Pipes.Add(indoorPipes[i]);
            var indoor = new TIndoor { IndoorDataObject = data.getIndoorDataObjectByModel(models[i]), parentObject = indoorPipes[i], unitNumber = i + 1 };
            system.DrawingObjects.Add(indoor);
        }
        return system;
    }

    [Fact]
    public void CatalogueLoadsAndFindsUnits()
    {
        TSData data = App.TALVATOData;

        TSOutdoor outdoor = data.getOUByModel("MU-10A");
        Assert.Equal(10f, outdoor.HP);
        Assert.Equal("6_1", outdoor.division.systemType);
        Assert.Equal(new[] { "MU-8A", "MU-10A" }, outdoor.division.EnumerateOutdoorUnits().Select(o => o.model));
        Assert.True(outdoor.division.HasCombinations);
        Assert.Equal(2, outdoor.division.OutdoorCombinations.First().NumberOfOutdoors);

        TSOIndoor indoor = data.getIndoorDataObjectByModel("CS-56A");
        Assert.Equal(5.6f, indoor.nominalCooling50High);
        Assert.Equal(Vrf.Core.IndoorGroupType.General, indoor.division.group.GroupType);
        // The same model asked for with 71 as the second argument finds no unit.
        Assert.Null(data.getIndoorDataObjectByModel("CS-56A", 71));
        Assert.Equal("E", data.getPipeSizeCode(5, false));
    }

    // The catalogue files, group pictures and program images as the program reads them, beside its assemblies.
    [Fact]
    public void CatalogueLoadsFromTheProgramsFoldersWithItsGroupPictures()
    {
        // The new domain's application base is the folder the test assembly runs from, so files
        // are looked up beside the program's assemblies. DoCallBack runs LoadInProgramFolder
        // inside that domain, and its result comes back through the "loaded" data slot as a bool
        // array.
        var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(CatalogueTests).Assembly.Location) };
        AppDomain program = AppDomain.CreateDomain("program", null, setup);
        try
        {
            program.DoCallBack(LoadInProgramFolder);
            Assert.Equal(new[] { true, true, true, true }, (bool[])program.GetData("loaded"));
        }
        finally
        {
            // Unloading in finally releases the domain even when the assertion fails.
            AppDomain.Unload(program);
        }
    }

    /// <summary>
    /// Runs inside the separate domain, whose statics start empty, so the values proxy must be
    /// installed again there. The four flags report, in order: the General group's picture, its
    /// disabled picture, whether MU-10A was found, and whether loadImages produced the error image.
    /// </summary>
    static void LoadInProgramFolder()
    {
        CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
        // Passing null streams makes the application read the catalogue from the program's folders
        // instead of from streams the test opens.
        var app = new TSApplication("English", null, null, null);
        TSIndoorGroup general = app.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().First(g => g.GroupType == Vrf.Core.IndoorGroupType.General);
        TImages.loadImages();
        AppDomain.CurrentDomain.SetData("loaded", new[] { general.Image != null, general.DisabledImage != null, app.TALVATOData.getOUByModel("MU-10A") != null, TImages.Error != null });
    }

    [Fact]
    public void CapacityIsCorrectedForDesignConditions()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);
        var outdoor = (TOutdoor)system.OutdoorUnits[0];

        // The same system is refreshed twice, changing only the outdoor cooling dry bulb from 20
        // to 35. At 35 the corrected cooling drops from the nominal 28 to about 12.7, checked to
        // one decimal place.
        system.refreshDuties(App, Conditions(20, 6));
        float mild = outdoor.CorrectedCooling;
        system.refreshDuties(App, Conditions(35, 6));
        float hot = outdoor.CorrectedCooling;

        Assert.Equal(28f, outdoor.NominalCooling);
        Assert.Equal(12.7, hot, 1);
        Assert.True(hot < mild);
    }

    // The gas heat pump 25HP (71 kW) is corrected by its built-in table: eight CS-71A load it to
    // 80 %; at indoor wet bulb 19 the table gives 78.5 % at outdoor 37 and 75.9 % at 39, so 77.2 %
    // at 38. The system has no lengths or heights on its units, so no length factor takes a share.
    [Fact]
    public void AGasHeatPumpsCapacityIsCorrectedByItsTable()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes, "25HP", Enumerable.Repeat("CS-71A", 8).ToArray());
        var outdoor = (TOutdoor)system.OutdoorUnits[0];

        system.refreshDuties(App, Conditions(38, 6));

        Assert.Equal("GHP", system.getSystemType(App.TALVATOData));
        // 71 × 0.772 = 54.812, checked to two decimal places.
        Assert.Equal(71f * 0.772f, outdoor.CorrectedCooling, 2);
    }

    [Fact]
    public void EveryOutdoorUnitEntersTheCapacityCalculation()
    {
        TSData data = App.TALVATOData;
        // MU-10A alone is 10 HP, so a total of 18 holds only if the MU-8A counts as well, and not
        // just the first unit.
        var outdoors = new System.Collections.ArrayList { new TOutdoor { Model = "MU-8A" }, new TOutdoor { Model = "MU-10A" } };
        var calculation = new PACCalculation();
        calculation.SetCalculationTemperatures(Conditions(35, 6));
        calculation.SetCapacityRatios(50.4, 56.5, 40, 45);
        calculation.SetOutdoorUnits(outdoors);

        // StartCalculation returns false when the calculation fails, so it must succeed before
        // WholeOutdoorUnits is read.
        Assert.True(calculation.StartCalculation());
        Assert.Equal(18m, calculation.WholeOutdoorUnits.HorsePower);
    }

    [Fact]
    public void PipesAreSizedFromTheCatalogue()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);

        // Sizing writes size IDs into the pipes and a kit ID into the branch in place. The asserts
        // read them back through the catalogue: main pipe 5, indoor pipe 2, kit BR-22.
        App.UpdateTSystemPipeSizes(system);

        Assert.Equal(5, mainPipe.pipeSizeID);
        Assert.Equal(2, indoorPipes[0].pipeSizeID);
        Assert.Equal("BR-22", App.TALVATOData.getBranchModelFromID(branch.branchModelID));
        Assert.Equal(15.88f, indoorPipes[0].PipeSize.suction, 2);
    }

    [Fact]
    public void PathFromAnIndoorUpToAPipeCountsThePipesBetween()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);
        var indoor = (TIndoor)system.DrawingObjects[0];
        // length starts at 99 so the assertion shows the call overwrote it. The result, 5, is the
        // length of the indoor's own pipe, the only pipe between the indoor and the main pipe.
        float length = 99;

        Assert.True(system.IsPathFromItemToPipeExist(indoor, mainPipe, ref length));
        Assert.Equal(5f, length);
        // The other indoor's pipe is not on this indoor's path, so no path is found.
        Assert.False(system.IsPathFromItemToPipeExist(indoor, indoorPipes[1], ref length));
    }

    [Fact]
    public void ASystemWithAnExtensionSeparatesIntoItsInstallationAndItsExtension()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);
        // The full system is copied into SystemBeforeExtension before the CS-56A indoor is marked
        // as an extension. The split then puts CS-71A in the installation and CS-56A in the
        // extension.
        system.SystemBeforeExtension = App.CopySystem(system, true, true);
        ((TIndoor)system.DrawingObjects[1]).extension = true;
        Vrf.Core.SystemModel installation, extension;

        TSystem.SeparateSystemAccordingToExtension(App, new Vrf.Core.SystemModel(system), out installation, out extension);

        Assert.Equal(new[] { "CS-71A" }, installation.LegacyModel.DrawingObjects.Cast<TIndoor>().Select(i => i.Model));
        Assert.Equal(new[] { "CS-56A" }, extension.LegacyModel.DrawingObjects.Cast<TIndoor>().Select(i => i.Model));
    }

    [Fact]
    public void TheOutdoorCombinationIsTheOneMadeOfExactlyTheSystemsOutdoors()
    {
        // App is read only for its side effect of installing the shared catalogue as
        // TSApplication.Instance.
        _ = App;
        var system = new TSystem();
        system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
        var model = new Vrf.Core.SystemModel(system);
        Assert.Equal("MU-10A", model.GetCurrentOutdoorCombination().CombinationModel);

        // The model wraps this same TSystem, so units added to system change its answer without
        // rebuilding the model. MU-10A plus MU-8A is MU-18A, while a third unit matches no
        // combination.
        system.OutdoorUnits.Add(new TOutdoor { Model = "MU-8A" });
        Assert.Equal("MU-18A", model.GetCurrentOutdoorCombination().CombinationModel);

        system.OutdoorUnits.Add(new TOutdoor { Model = "MU-8A" });
        Assert.Null(model.GetCurrentOutdoorCombination());
    }

    // A project saved with an outdoor model that the catalogue no longer lists.
    [Fact]
    public void AnOutdoorTheCatalogueDoesNotListMakesNoCombination()
    {
        _ = App;
        var system = new TSystem();
        system.OutdoorUnits.Add(new TOutdoor { Model = "MU-99A" });
        Assert.Null(new Vrf.Core.SystemModel(system).GetCurrentOutdoorCombination());
    }

    [Fact]
    public void HeadersFollowTheSystemsPipeCount()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);
        // The branch becomes an HD-4 header fed by two pipes. Switching threePipe and updating
        // unit types moves it to HD3-4 and back to HD-4, which checks both directions on one
        // branch.
        branch.isHeader = true;
        branch.headerModel = "HD-4";
        mainPipe.headerNumPipes = 2;

        system.threePipe = true;
        App.UpdateTSystemUnitTypes(system);
        Assert.Equal("HD3-4", branch.headerModel);

        system.threePipe = false;
        App.UpdateTSystemUnitTypes(system);
        Assert.Equal("HD-4", branch.headerModel);
    }

    // One HD-4 carries 22.4 kW, two 40, one HD-8 45: 4 x CS-71A (28.4 kW) take an HD-8, 6 x CS-56A
    // (33.6 kW) a pair of HD-4, and 7 x CS-71A (49.7 kW) no header.
    [Fact]
    public void AHeaderIsChosenOnlyIfItCarriesTheLoadBelowIt()
    {
        Assert.Equal("HD-8", ConvertedHeader("CS-71A", 4).headerModel);
        Assert.Equal("HD-4", ConvertedHeader("CS-56A", 6).headerModel);
        TBranchImageLocation branch = ConvertedHeader("CS-71A", 7);
        Assert.False(branch.isHeader);
        Assert.Equal("", branch.headerModel);
    }

    /// <summary>
    /// Marks the single branch as a header fed by one pipe per indoor and lets ConvertHeaders
    /// choose its model from the indoors' load. The branch is returned so the caller sees the
    /// chosen model, or, when none fits, isHeader cleared and an empty model.
    /// </summary>
    static TBranchImageLocation ConvertedHeader(string indoorModel, int count)
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes, models: Enumerable.Repeat(indoorModel, count).ToArray());
        branch.isHeader = true;
        mainPipe.headerNumPipes = count;
        THeaderOps.ConvertHeaders(App.TALVATOData, system);
        return branch;
    }

    [Fact]
    public void AnIndoorTooHighAboveTheOutdoorFailsItsRestriction()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);
        // Restriction sets are looked up by name.
        var restrictions = new TRestrictions(new Vrf.Core.SystemModel(system));
        Vrf.Core.Restriction indoorToOutdoor = restrictions.RestrictionSets["RestrictionSet9"];

        ((TIndoor)system.DrawingObjects[0]).elevation = 39;
        // Raising the first indoor from 39 to 41 turns the indoor-to-outdoor restriction from
        // green to red, so its limit lies between those heights. RestrictionSet2 is disabled for
        // this system.
        restrictions.Update();
        Assert.Equal(System.Drawing.Color.Green, indoorToOutdoor.RealValueColor);

        ((TIndoor)system.DrawingObjects[0]).elevation = 41;
        restrictions.Update();
        Assert.Equal(System.Drawing.Color.Red, indoorToOutdoor.RealValueColor);
        Assert.False(restrictions.RestrictionSets["RestrictionSet2"].Enabled);
    }

    [Fact]
    public void BranchPipeSizeTakesTheLastThresholdNotAboveTheRoundedLoad()
    {
        TSData data = App.TALVATOData;
        // A load of 5.54 gives ID 2 and 5.58 gives ID 3, so a threshold falls between them once
        // the load is rounded. 500 lies past every threshold and takes the last, 7. An unknown
        // type, 99, yields null.
        Assert.Equal(2, data.getBranchPipeSize(5.54, 1, false, false).ID);
        Assert.Equal(3, data.getBranchPipeSize(5.58, 1, false, false).ID);
        Assert.Equal(7, data.getBranchPipeSize(500, 1, false, false).ID);
        Assert.True(data.getBranchPipeSize(10, 1, false, true).ps_3pipes);
        Assert.Null(data.getBranchPipeSize(10, 99, false, false));
    }

    [Fact]
    public void BranchKitIsTheSmallestThatCarriesTheLoadOrElseTheLargest()
    {
        TSData data = App.TALVATOData;
        // 30 takes BR-68, the smallest kit that carries it. 900 exceeds every kit and falls back
        // to the largest, BR-200. With the third argument set, the same load of 30 takes BRO-68.
        Assert.Equal("BR-68", data.getBranchModelFromID(data.getBranch(30, 1, false, false, false)));
        Assert.Equal("BR-200", data.getBranchModelFromID(data.getBranch(900, 1, false, false, false)));
        Assert.Equal("BRO-68", data.getBranchModelFromID(data.getBranch(30, 1, true, false, false)));
    }

    // Two type-11 kits, limits 22.4 and 68 (upsized 18 and 56): a load above both upsize limits gets the larger kit.
    [Fact]
    public void AnUpsizedBranchTooLoadedForEveryKitTakesTheLargest()
    {
        // The template's placeholders are ID, load limit, upsize limit and model, filled by
        // string.Format.
        const string kit = "<Branch><ID>{0}</ID><TypeID>11</TypeID><ThreeWayFlg>false</ThreeWayFlg><Nouryoku>{1}</Nouryoku>"
            + "<Nouryoku_M3Way_Upsize>{2}</Nouryoku_M3Way_Upsize><Hinban>{3}</Hinban><TranslationString>301</TranslationString>"
            + "<ShitunaigaiKubun>0</ShitunaigaiKubun><TripleFlg>false</TripleFlg></Branch>";
        // Both kits are inserted as text just before the first <HeaderDivision> and loaded into a
        // separate application.
        TSData data = Load(d => d.Insert(d.IndexOf("<HeaderDivision>"), string.Format(kit, 91, "22.4", "18.0", "BRM-22") + string.Format(kit, 92, "68.0", "56.0", "BRM-68"))).TALVATOData;
        // With the last argument set, the upsize limits 18 and 56 apply. 30 exceeds 18 and takes
        // BRM-68, and 60 exceeds both and still takes the largest, BRM-68.
        Assert.Equal("BRM-68", data.getBranchModelFromID(data.getBranch(30, 11, false, false, true)));
        Assert.Equal("BRM-68", data.getBranchModelFromID(data.getBranch(60, 11, false, false, true)));
    }

    [Fact]
    public void SolenoidKitsFollowTheirVersionAndAnUnknownKitFails()
    {
        TSData data = App.TALVATOData;
        // Kit 9 for Hr3 is SV-160N. An unknown kit, 100, comes back as an entry with ID -1 rather
        // than null, while getSVK on a solenoid whose kit 7 has no Hr2 entry throws.
        Assert.Equal("SV-160N", data.getSolenoidValveKit(9, SvkVersion.Hr3).model);
        Assert.Equal(-1, data.getSolenoidValveKit(100, SvkVersion.Hr2).ID);
        Assert.Throws<InvalidOperationException>(() => data.getSVK(new TSolenoid { SVKModelID = 7, Version = SvkVersion.Hr2 }));
    }

    [Fact]
    public void AnUndefinedSolenoidKitVersionStopsTheLoad()
    {
        // Every SvkVersion of 1 becomes the undefined 5, and the whole load throws instead of
        // skipping those entries.
        Assert.Throws<InvalidDataException>(() => Load(d => d.Replace("<SvkVersion>1</SvkVersion>", "<SvkVersion>5</SvkVersion>")));
    }

    [Fact]
    public void AUnitOfAnUnknownDivisionIsLeftOut()
    {
        // Every division ID 2 becomes 9. MR-10A drops out of the lookup, while MU-10A still loads.
        TSApplication app = Load(d => d.Replace("<ShitugaikiKubunID>2</ShitugaikiKubunID>", "<ShitugaikiKubunID>9</ShitugaikiKubunID>"));
        Assert.Null(app.TALVATOData.getOUByModel("MR-10A"));
        Assert.NotNull(app.TALVATOData.getOUByModel("MU-10A"));
    }

    [Fact]
    public void SystemCopyHasItsOwnLinkedPipesAndUnits()
    {
        TPipe mainPipe;
        TBranchImageLocation branch;
        TPipe[] indoorPipes;
        TSystem system = PipedSystem(out mainPipe, out branch, out indoorPipes);

        // The checks compare references. Each link in the copy points at the copy's own units and
        // pipes, and clearing the copy's pipes leaves the original with its three: the main pipe
        // and two indoor pipes.
        TSystem copy = App.CopySystem(system, true, true);

        var copiedBranch = (TBranchImageLocation)copy.Branches[0];
        var copiedMain = copy.FindMainPipe();
        Assert.NotSame(mainPipe, copiedMain);
        Assert.Same(copy.OutdoorUnits[0], copiedMain.parentObject);
        Assert.Same(copiedMain, copiedBranch.parentObject);
        Assert.Same(copy.Pipes[1], ((TIndoor)copy.DrawingObjects[0]).parentObject);
        copy.Pipes.Clear();
        Assert.Equal(3, system.Pipes.Count);
    }

    // A half circle from (10, 0) to (0, 0) on a symbol's closed polyline: a positive bulge turns
    // counter-clockwise, over its chord, a negative one under it. The chord closing the polyline
    // then runs along the picture's bottom or top edge.
    [Theory]
    [InlineData("1", true)]
    [InlineData("-1", false)]
    public void ASymbolsPolylineArcBulgesToTheSideOfItsSign(string bulge, bool overTheChord)
    {
        // A minimal DXF text with one group code and one value per line. The POLYLINE has flag 70
        // = 1, so it is closed, and two vertices; the first carries bulge 42, giving a half circle
        // to the second.
        string dxf = string.Join("\n", "  0", "POLYLINE", " 70", "1", "  0", "VERTEX", " 10", "10", " 20", "0", " 30", "0", " 42", bulge,
            "  0", "VERTEX", " 10", "0", " 20", "0", " 30", "0", "  0", "SEQEND", "  0", "EOF", "");

        using (System.Drawing.Bitmap symbol = TDXFPrinter.DXFtoBMP(dxf))
        {
            // Image rows grow downward, so an arc over the chord leaves the chord at the bottom
            // (row Height - 2) and an arc under it leaves it at the top (row 1). Across the middle
            // half of the width, every pixel in that row must be dark: red below 128.
            int row = overTheChord ? symbol.Height - 2 : 1;
            Assert.All(Enumerable.Range(symbol.Width / 4, symbol.Width / 2), x => Assert.True(symbol.GetPixel(x, row).R < 128));
        }
    }

    [Fact]
    public void NamedTextsMissingFromTheTablesReadAsTheirNames()
    {
        // A named text missing from the tables reads as its own property name, while an unknown
        // text number translates to the empty string.
        Assert.Equal("Header_WarningCapacity", App.txt.Header_WarningCapacity);
        Assert.Equal(string.Empty, App.translateString(999999));
    }
}
