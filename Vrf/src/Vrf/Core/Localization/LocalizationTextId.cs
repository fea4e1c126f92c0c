namespace Vrf.Core.Localization
{
    /// <summary>
    /// Numeric ids of user-interface texts. The values must match the ids in the text resource
    /// table, so renumbering a constant changes which text is shown. Several ids are shared, and
    /// the values are not in numeric order.
    /// </summary>
    public sealed class LocalizationTextId
    {
        /// <summary>
        /// Warning texts for control groups, split into project-wide (Global) and per-group (Local)
        /// variants that mostly use distinct ids.
        /// </summary>
        public sealed class GroupWarnings
        {
            public sealed class Global
            {
                /// <summary>
                /// Each Global id from 958 to 985 has a Local counterpart from 965 to 976. Callers
                /// pick the set by scope, so moving an id between the sets changes which message
                /// appears.
                /// </summary>
                public const int ItemsOverLimit = 958;
                public const int MainControllersOverLimit = 959;
                public const int ControllersOverLimit = 960;
                public const int GhpSystemHasToShareTheSameSolenoidValveKit = 985;
                public const int ControlGroupHasNoMainController = 1569;
                /// <summary>
                /// The same id, 1610, is used by both Global and Local, so both scopes show one
                /// identical text.
                /// </summary>
                public const int WireGroupContainsLoop = 1610;
            }

            public sealed class Local
            {
                public const int ItemsOverLimit = 965;
                public const int MainControllersOverLimit = 966;
                public const int ControllersOverLimit = 967;
                public const int GhpSystemHasToShareTheSameSolenoidValveKit = 976;
                public const int ControlGroupHasNoMainController = 1570;
                /// <summary>
                /// This value equals Global.WireGroupContainsLoop. Editing one of them alone makes
                /// the two scopes diverge.
                /// </summary>
                public const int WireGroupContainsLoop = 1610;
            }
        }

        /// <summary>
        /// The ids 3, 4 and 5 are general button and caption texts that many forms reuse.
        /// </summary>
        public const int Ok = 3;
        public const int Cancel = 4;
        public const int Error = 5;
        public const int Open = 10;
        public const int Export = 21;
        public const int IndoorUnits = 23;
        public const int Model = 57;
        public const int ControlWires = 130;
        /// <summary>
        /// Not in numeric order: 72 follows 130. Position in this list carries no meaning, only the
        /// value does.
        /// </summary>
        public const int TwoWay = 72;
        public const int ClearSystem = 89;
        public const int Piping = 100;
        public const int RoomName = 104;
        public const int RapValve = 121;
        public const int ThreeWay = 176;
        public const int Copy = 183;
        public const int Floors = 193;
        public const int Rooms = 194;
        public const int Sensible = 203;
        public const int Heating = 204;
        public const int TimerRemoteController = 208;
        public const int WirelessRemoteController = 209;
        public const int SimplifiedRemoteController = 210;
        /// <summary>
        /// 939 sits among the 200s. Search by value, not by neighbour, before adding an id.
        /// </summary>
        public const int ImportBuildingScheme = 939;
        public const int RemoteSensor = 211;
        public const int NoRemoteController = 214;
        public const int Qty = 223;
        public const int Close = 285;
        public const int PleaseEnterNameForEveryRoom = 292;
        public const int EachRoomNameMustBeUnique = 294;
        public const int PleaseSpecifyModelTypeForEveryRoom = 300;
        public const int EveryRoomOnEveryFloorMustHaveUniqueName = 304;
        public const int SelectProductTypeInformation = 368;
        public const int ElectricVrf = 369;
        public const int GasDrivenVrf = 370;
        public const int CommercialSplit = 371;
        public const int SelectSystemWayWizard = 372;
        public const int ThreeWayWizard = 374;
        public const int FloorsHelpWizard = 375;
        public const int SimpleFloor = 376;
        public const int MultipleFloors = 377;
        public const int Roof = 378;
        public const int Ground = 379;
        public const int OutdoorLocation = 380;
        public const int AddFloor = 383;
        public const int FloorName = 384;
        public const int Elevation = 385;
        public const int IndoorUnitsInputStyleWizard = 386;
        public const int InputStylePerRoom = 387;
        public const int InputStyleSimpleList = 388;
        public const int RoomDetailsHelpWizard = 389;
        public const int ImportRequirementsFromAcCalc = 390;
        public const int ImportRequirementsFromExcel = 391;
        public const int RoomsForFloor = 392;
        public const int Add = 393;
        public const int PleaseEnterIndoorsInTheGridBelow = 395;
        public const int IndoorUnitsForFloor = 396;
        public const int ImportUnitListFromExcel = 397;
        public const int PleaseSelectProductRange = 398;
        public const int ProductRange = 399;
        public const int Controls = 400;
        public const int AddDefaultControllersToIndorUnits = 401;
        public const int ControllerType = 402;
        public const int Next = 403;
        public const int Back = 404;
        public const int Finish = 406;
        public const int LorvolinAcCalcProjects = 413;
        public const int RoomInformation = 414;
        public const int Type = 415;
        public const int Requirements = 416;
        public const int Total = 417;
        public const int RoomDimensions = 418;
        public const int Room = 421;
        public const int SplitInstructions = 422;
        public const int SplitSelectOU = 423;
        public const int SystemType = 424;
        public const int CreateSystemWizard = 430;
        public const int Indoor = 484;
        public const int Outdoor = 485;
        public const int Systems = 487;
        public const int SystemWiringDiagram = 491;
        public const int PipingDiagram = 492;
        public const int CompatibleSystemsFoundInformation = 496;
        public const int SystemPowerWiring = 557;
        public const int ProjectWiringDiagram = 567;
        public const int NoCompatibleOutdoorsWarning = 621;
        public const int EcoISeries = 731;
        public const int FsMultiSeries = 732;
        public const int WirelessRemoteControllerCoolingHeating = 786;
        public const int WirelessRemoteControllerCoolingOnly = 787;
        public const int EnteredInformationIsIncorrect = 806;
        public const int SelectBuildingScheme = 900;
        public const int Import = 901;
        public const int Delete = 902;
        public const int SetScale = 907;
        /// <summary>
        /// 138 sits among the 900 range. Any new id must be checked against every value in this
        /// class, not only nearby ones.
        /// </summary>
        public const int Background = 138;
        public const int ConvertToBreakSegment = 912;
        public const int InsertBentPoint = 913;
        public const int SetBreakLength = 915;
        public const int ConvertToRegularSegment = 920;
        /// <summary>
        /// 909 lies between 920 and 926 here. Ordering in the source does not reflect the numeric
        /// sequence.
        /// </summary>
        public const int AddVertivalSegment = 909;
        public const int RemoveVerticalSegment = 926;
        public const int EditVerticalSegment = 927;
        public const int MountingScheme = 962;
        public const int PrincipleScheme = 963;
        public const int GroupWires = 984;
        public const int MountingPipingDiagram = 996;
        public const int MountingWiringDiagram = 997;
        public const int PrinciplePipingDiagram = 1007;
        public const int PrincipleWiringDiagram = 1015;
        public const int Drawing = 1400;
        public const int Floor = 1401;
        public const int RemoveFloor = 1402;
        public const int FileName = 1403;
        public const int RemoveBackground = 1405;
        public const int DefaultFloor = 1406;
        public const int SelectSection = 1407;
        public const int AddDrawing = 1408;
        public const int PropertyGridHelp = 1409;
        public const int PipeCrossDrawingConnector = 1411;
        public const int MergeBuildingSchemesMaximum = 1412;
        public const int ExportSystemPartsToDifferentFiles = 1413;
        public const int DrawGroupWire = 1414;
        public const int RemoveSection = 1415;
        public const int ControlWireCrossDrawingConnector = 1416;
        public const int GroupWireCrossDrawingConnector = 1417;
        public const int AllFloorsOnOneDrawing = 1418;
        public const int EachFloorOnSeparateDrawing = 1419;
        public const int ExportEquipmentList = 1420;
        public const int AboveFloor = 1421;
        public const int AboveGround = 1422;
        /// <summary>
        /// 1430 comes before 1423 in the source. The ids from 1400 to 1430 are interleaved, so a
        /// gap in the source is not a free id.
        /// </summary>
        public const int ElevationAboveGround = 1430;
        public const int EmptyFieldWarning = 1423;
        public const int DrawingProperties = 1424;
        public const int DrawingName = 1425;
        public const int OverrideFloorForAllUnitsOnThisDrawing = 1426;
        /// <summary>
        /// 1410 fills a slot inside the 1400 block that lies out of source order.
        /// </summary>
        public const int SetCurrentFloorForAllUnitsOnThisDrawing = 1410;
        
        // Use same ids as VRF BIG SIZE for these
        public const int ButtonOk = Ok;
        /// <summary>
        /// The ids from here to ValueHaveToBeGreaterThanZero sit in a lower range than the
        /// following block.
        /// </summary>
        public const int Length = 319;
        public const int MaxHeightDifferenceBetweenIndoors = 332;
        public const int UsingTheAutomaticPipingFunctionWillRemoveAllThePipework = 286;
        public const int AutomaticPiping = 287;
        public const int Width = 419;
        public const int Height = 420;
        public const int MainTubingLengthIsTooLong = 329;
        public const int ValueHaveToBeGreaterThanZero = 816;

        // New localized text
        public const int AhuCalculationsFailed = 1020;

        /// <summary>
        /// The ids from 1020 upward form the block that follows. The next free id has to be checked
        /// across the whole class.
        /// </summary>
        public const int MixedOperatioWithWheInEcoiDisallowed = 1021;

        public const int FollowingOutdoorsCombinationDisallowedWhenAhu = 1032;
        public const int AhuDisallowedWithCurrentOutdoorSeries = 1033;
        public const int FollowingAhuCombinationAllowedOnlyWithCurrentOutdoors = 1034;
        public const int AhuInGhpCanBeCombinedOnlyWith2WaySingleOutdoor = 1035;

        public const int WheAllowedIn2WaySingleOutdoorSystem = 1037;
        public const int WheDisallowedWithCurrentOutdoorSeries = 1038;
        public const int FollowingWheCombinationAllowedOnlyWithCurrentOutdoors = 1039;
        /// <summary>
        /// The identifier is spelled as shown. Renaming it breaks every reference to the constant.
        /// </summary>
        public const int AhuPrameters = 1040;
        public const int WhePrameters = 1041;
        public const int FollowingOutdoorsCombinationDisallowedWhenWhe = 1042;
        public const int CoolingWaterOutletTemperaturesIsOutOfRange = 1043;
        public const int Configurable = 1044;
        public const int InsideDiameterOfHeatExchangerTube = 1045;
        public const int DistanceBetweenTubeSheets = 1046;
        public const int NumberOfPaths = 1047;
        public const int NumberOfSteps = 1048;
        public const int NumberOfRows = 1049;
        public const int CoolingWaterTemperature = 1050;
        public const int HeatingWaterTemperature = 1051;
        public const int ValueShouldBeInRange = 1052;
        public const int WaterOutletTemperaturesIsOutOfRange = 1053;
        public const int AhuNotInSameControlGroup = 1054;

        /// <summary>
        /// The aligned spacing in this group does not affect the values.
        /// </summary>
        public const int MixedOperatioWithAhuInEcoiDisallowed   =  1055;
        public const int UseFreshAir                            =  1056;
        public const int TotalNominalCapicityLessThan16Kw       =  1058;
        public const int InsideVolumeIsOutOfRange               =  1059;
        public const int PressureLossInCoolingOperation         =  1060;
        public const int AirVolumeIsOutOfRange                  =  1061;
        public const int CannotCalculateCapacitiesOfAhu         =  1062;
        public const int MinimumWaterQuantity                   =  1063;
        /// <summary>
        /// 1064 comes after 1063 but before 1127. Ids from 1065 to 1126 do not appear in this
        /// class.
        /// </summary>
        public const int HeatingWaterOutletTemperaturesIsOutOfRange = 1064;
        public const int FollowingIndoorToOutdoorCombinationsAreAllowed = 1127;

        public const int DistanceBetweenOutdoors = 1129;
        public const int DistanceBetweenOutdoorsIsTooLong = 1130;

        public const int CalculationsInProgress = 1131;
        public const int PleaseWait = 1132;

        public const int UseDefaultParameters = 1133;
        public const int UseCustomParameters = 1134;

        public const int HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange = 1135;
        public const int AhuCoilParametersDisclaimer = 1136;

        public const int MainTubingLengthIsTooShort = 1137;
        public const int IndoorCapacityShouldBeLowerThan16Kw = 1138;
        public const int MaximumIndoorsCapacityLimitedTo16Kw = 1139;
        public const int UnableToAddMoreOutdoorUnits = 1140;

        public const int PleaseHoverForDetails = 1141;

        public const int DefaultPowerParametersAreUsed = 1142;

        /// <summary>
        /// GHP refers to the gas-driven systems named in GasDrivenVrf.
        /// </summary>
        public const int MaximumPermissibleHeightBetweenIndoorsExceededGhp2Pipe = 1143;
        public const int UseRoomAir = 1144;

        public const int ElectricalParameters = 1145;
        public const int AirVolumeOfAhu = 1146;
        public const int ButtonShowHelp = 1147;
        public const int AhuKitsCoilHelp = 1148;
        public const int DimensionsOfAhuKit = 1149;
        public const int CannotUseAhuKitIn3PipeSystem = 1150;
        public const int CannotUseWheIn3PipeSystem = 1151;
        public const int FollowingCombinationsAreAllowed = 1152;
        public const int CoolingOutdoorDBTemperatureShouldBeInRange = 1153;
        public const int HeatingOutdoorWBTemperatureShouldBeInRange = 1154;
        public const int CoolingIndoorDBTemperatureShouldBeInRange = 1155;
        public const int HeatingIndoorDBTemperatureShouldBeInRange = 1156;
        /// <summary>
        /// 1404 appears among the 1150s. It belongs to the 1400 block numerically.
        /// </summary>
        public const int YouMaySelectCancelToUseThePreviousValidValue = 1404;

        public const int HeightDifferenceBetweenIndoorsAfterFinalBranchPrinciple = 1157;

        public const int AhuCalculationsCannotBePerformedBecauseOfWrongTemperatures = 1158;
        public const int CannotCalculateAhuAndTryToEditTemperatures = 1159;

        public const int CannotUseMultipleAhuUnits = 1160;
        public const int CannotUseMultipleAhuKitsInAhuUnit = 1161;
        
        /// <summary>
        /// The text holds the format placeholder {0}, so callers must pass one argument to
        /// string.Format.
        /// </summary>
        public const int UndoWithShortcut = 231; //{0} (Ctrl+Z)
        /// <summary>
        /// The same single placeholder {0} applies as for UndoWithShortcut.
        /// </summary>
        public const int RedoWithShortcut = 232; //{0} (Ctrl+Y)
        

        /// <summary>
        /// 1452 to 1454 continue the block after Mf2HighCopOutdoorSeriesCombinationInvalid (1455)
        /// but are declared before it.
        /// </summary>
        public const int DefaultNominalCapacitiesUsedForAhu = 1452;
        public const int TemperatureCooling = 1453;
        public const int TemperatureHeating = 1454;

        public const int HintForCrossDrawingConnector   = 1427;
        public const int PopUpOnHeaderOnPrincipleDiagram = 1428;
        public const int ErrorDuringPrint = 1429;

        public const int Anchor = 1431;

        public const int NotEnoughSpaceOnTheDisk = 1432;
        public const int FileSystemError = 1433;

        /// <summary>
        /// 457 sits among ids above 1400, and its value is unrelated to its neighbours.
        /// </summary>
        public const int NotSpecified = 457; //Not Specified

        public const int CompareWith = 1434;
        /// <summary>
        /// The ids in this group mix old low values (426, 323, 24 and others) with new ones from
        /// 1434 and 1435.
        /// </summary>
        public const int TypeOfVrfSystem = 426; // Type of VRF system:
        public const int NewSystem = 323;
        public const int Ou = 24;
        public const int Hp = 803;
        public const int CapacityRatio = 197; // Capacity ratio:
        public const int PreferredCombination = 499; // Preferred combination
        public const int NominalCooling = 768; // Nominal cooling capacity:
        public const int Vrf = 762; // VRF
        public const int SplitSystemType = 1435; //Split type of architecture:
        public const int SplitSingle = 410; // Single
        public const int SplitDouble = 411; // Double
        /// <summary>
        /// Triple uses 101, which lies outside the 410 to 412 run used by its sibling entries.
        /// </summary>
        public const int SplitTriple = 101; // Triple
        public const int SplitDoubleTwin = 412; // Double Twin

        public const int EquivalentLengthIsTooShort = 1443;
        public const int DistributionLengthIsTooLong = 1444;
        public const int MaximumBranchPipeLengthDifferenceOfBranchPipe1IsTooLong = 1445;
        public const int LongestShortestFromSecondBranch = 1446;
        public const int MaximumBranchPipeLengthDifferenceOfBranchPipe2IsTooLong = 1447;

        public const int FsMultiVrf = 1448; // FS-M VRF
        public const int ExportToAutoCad = 565;
        /// <summary>
        /// The trailing comment gives the English text for reference. The shown value is what the
        /// code uses.
        /// </summary>
        public const int LocalAdapterForOnOffControl = 1450; //*  Local adapter for Auto restart function and On/Off control via BMS output

        public const int Mf2HighCopOutdoorSeriesCombinationInvalid = 1455;
        

        /// <summary>
        /// The Autosave texts run from 1500 to 1509, with reused older ids 275 and 714 mixed in.
        /// </summary>
        public const int Autosave = 1500; //Autosave
        public const int AutosaveInterval = 1501; //Autosave interval
        public const int RestoreFiles = 1502; //Restore files
        public const int Restore = 1503; //Restore
        public const int Remove = 275; //Remove
        public const int ClearBackups = 1504; //Clear
        public const int Date = 714; //Date
        public const int BackupFileName = 1505; //Backup file name
        public const int DoYouWantToRestore = 1506; //Do you want to restore files?
        /// <summary>
        /// The text ends in "M". The distance itself comes from elsewhere.
        /// </summary>
        public const int DistanceBetweenWireBranchesShouldBeMoreThanMeter = 1507; //Distance between wire branches should be more then M
        public const int HelpMessageOnRestororeProjectForm = 1508; //You may restore latest project state before unexpected exit. All files are ordered by date and time (most recent are first).
        public const int ClearAll = 1509; // Clear all
        public const int OutdoorUnits = 1510;
        public const int Wiring = 1511; // Wiring
        public const int Groups = 1512; // Groups(Remote controllers, Wiring, etc.)
        public const int Solenoids = 1513; // Solenoids
        public const int LocalAdapters = 1514; // Local adapters
        public const int RemoteControllers = 1515; // Remote controllers
        public const int BallValves = 1516; // Ball valves
        public const int IncorrectElevationOfUnitOnPipingWarning = 1517; // Title for elevations warning when unit is above 1st floor
        public const int IncorrectElevationOfUnitOnWiringWarning = 1518; // Title for elevations warning when unit is above 1st floor
        public const int AddElevationToPipe = 1519; // Menu context command name
        public const int AddElevationToUnitOnPiping = 1520;
        public const int AddElevationToControlWire = 1521;
        public const int AddElevationToUnitOnWiring = 1522;
        public const int RootUnit = 1523; // Text for UI column whith this flag
        public const int SetAsRootUnit = 1524; // Context menu command
        public const int Properties = 1525;
        public const int CannotOpenReadOnlyFile = 1526;
        public const int ClickToResolve = 1527; //Click to resolve
        /// <summary>
        /// 702 is an older id placed among the 1500s.
        /// </summary>
        public const int ForThisCountOfOutdoorsExceedLimitOfHp = 702; //For this count of VRF Outdoor Units limit exceeded    
        
        public const int IncompatibleSystemType = 1528; //Incompatible system type
        public const int CanNotCombinedOutdoorsOfDifferentSeries = 1529; //Can not combined outdoors of different series
        public const int PasteFailed = 1530; //Paste failed
        public const int FollowingProblemsOccurred = 1531; //Following problems occurred
        /// <summary>
        /// The text holds the placeholder {0} for the outdoor count.
        /// </summary>
        public const int CannotInsertMoreThanOutdoors = 1532; //Cannot insert more then {0} outdoors
        /// <summary>
        /// The text holds the placeholder {0} for the minute count.
        /// </summary>
        public const int Minutes = 1533; // {0} minutes
        public const int PrintArea = 1534; // Print Area
        public const int FitAllObjects = 1535; // Fit all objects
        public const int FitSystemObjects = 1536; // Fit system objects
        public const int FitCustom = 1537; // Custom
        public const int ScaleOptionsString = 1538; // Scale:
        public const int CombinationOfOutdoorsNotSupported = 1539; // Combination of outdoors not supported. Only combinations for systems without heat recovery allowed!
        public const int CopiedOutdoorUnitsIsIncompatibleWithCurrSystem = 1540; //Copied outdoor units are incompatible with current system
        public const int PreviewOptions = 1541; // Preview options
        public const int ApplyTo = 1542; // Apply to:
        public const int UnifyColors = 1543; // Unify colors
        public const int HideBackground = 1544; // Hide background
        public const int SelectAreaToPrint = 1545; // Select area to print
        /// <summary>
        /// 1546 is not used between 1545 and 1547.
        /// </summary>
        public const int YouAreGoingToCancelAllChanges = 1547; // You are going to cancel all changes. A new project will be created from default.
        public const int YouAreGoingToRemoveBackupFiles = 1548; // You are going to remove all backup files.
        public const int AllDrawings = 1549; //All Drawings
        public const int Paste = 248; //Paste
        public const int SomeItemsOverlapped = 1550; //Some items overlapped. This may cause problems during calculations.
        public const int SomePipesOverlapped = 1551; //Some pipes overlapped. This may cause problems during calculations.
        public const int SomeWiresOverlapped = 1552; //Some wires overlapped. This may cause problems during calculations.
        public const int ExportProjectAsZipFile = 1553; // Exorting project as ZIP file
        public const int ThereAreNoSuitableObjectsToPaste = 1554; // There are no suitable objects to paste.
        /// <summary>
        /// 11, 442 and 451 are older ids inserted into the 1550 block.
        /// </summary>
        public const int Save = 11;
        public const int SaveAs = 442;
        public const int CloseProject = 451;
        public const int AnchorHint = 1555; // Only one outdoor can be used as anchor.
        /// <summary>
        /// 1556 is skipped, and 1558 to 1559 do not appear either.
        /// </summary>
        public const int RerouteCommunication = 1557; //Reroute communication
        public const int CannotInsertConnectorWhileSingleDrawing = 1560; //Cannot insert connector while single drawing
        public const int SplitPipe = 1561; //Split pipe
        public const int MoveUpstream = 1562; //Move upstream
        public const int MoveDownstream = 1563; //Move downstream
        public const int JoinToThisDrawing = 1564; //Join to this drawing
        public const int CannotRemoveSplitDrawing = 1565; // Cannot remove drawing. Remove split connector instead.                
        public const int GroupWiresAndControlWiresCouldBeDisconnected = 1566; // If some units or wires will be removed or moved, group wires and control wires in which they participated will be disconnected. Continue?
        public const int SubControllerWithoutMainController = 1567; // Sub-controller without main controller
        /// <summary>
        /// The shown text refers to a version placeholder that callers fill in.
        /// </summary>
        public const int ProjectContainsOutdatedUnits = 1605; // This project contains outdated units. Opened in <version of VRF BIG SIZE>
        public const int FollowingUnitsWereSkipped = 1606; // Following units were skiped:
        /// <summary>
        /// The ids from here to Redo mix old menu texts (under 1000) with the 1600 block.
        /// </summary>
        public const int RecentProjects = 597;
        public const int Print = 96;
        public const int PriceList = 738; // Price list
        public const int IncorrectElevationOfIndoorOnGroupWiresWarning = 1607; // Title for elevations warning when indoor is above 1st floor
        public const int AddElevationToIndoorOnGroupWiring = 1608; // Command name for group wire
        public const int AddElevationToGroupWireWire = 1609; // Command name for group wire wire
        public const int Options = 102; // Options
        public const int Exit = 186; // Exit
        public const int File = 137; // File
        public const int Edit = 989; // Edit
        /// <summary>
        /// Undo (757) and Redo (758) are separate from UndoWithShortcut (231) and RedoWithShortcut
        /// (232), which take a format argument.
        /// </summary>
        public const int Undo = 757;
        public const int Redo = 758;
        public const int Project = 283; // Project
        public const int ProjectProperties = 587; // Project properties
        public const int ConvertTo2PipeSystem = 606; // Convert to 2-Pipe system
        public const int ConvertTo3PipeSystem = 607; // Conver to 3-Pipe system
        public const int SelectNextPipeWithZeroLength = 780; // Select next pipe with zero length
        public const int SelectNextWireWithZeroLength = 1006; // Select next wire with zero length
        public const int DeletePiping = 695; // Delete piping
        public const int DeleteWiring = 696; // Delete wiring
        public const int SystemProperties = 196; // System properties
        public const int AutomaticWiring = 289; // Automatic wiring
        public const int DrawPipe = 904; // Draw Pipe
        public const int DrawWire = 905; // Draw Wire
        public const int HighlightPipesWithZeroLength = 778; // Select pipes with zero length
        public const int RemoveHighlightFromPipesWithZeroLength = 779; // Deselect pipes with zero length
        public const int HighlightWiresWithZeroLength = 1008; // Select wires with zero length
        public const int RemoveHiglightFromWiresWithZeroLength = 1010; // Deselect wires with zero length
        public const int ConvertToMounting = 1601; // Convert to mounting
        public const int ConvertToPrinciple = 1602; // Convert to principe
        public const int Clone = 1603; // Clone
        public const int System = 16; // System
        public const int SelectMode = 906; // Select Mode
        public const int Scheme = 1604; // Scheme
        public const int View = 15; // View
        public const int SetBackgroundColor = 995; // Background color
        public const int Opacity = 940; // Opacity
        public const int Duties = 207; // Duties
        public const int Windows = 243; // Windows
        public const int FitToScreen = 937; // Fit to screen
        public const int Center = 1019; // Center
        /// <summary>
        /// ZoomIn (12) and ZoomOut (13) are among the lowest ids. Save uses 11 and New uses 9.
        /// </summary>
        public const int ZoomIn = 12; // Zoom in
        public const int ZoomOut = 13; // Zoom out
        public const int HideDuties = 605; // Hide duties
        public const int ShowDistributedCooling = 705; // Show distributed cooling
        public const int ShowDistributedHeating = 707; // Show distributed heating
        public const int ShowCorrectedCooling = 706; // Show corrected cooling
        public const int ShowCorrectedHeating = 708; // Show corrected heating
        public const int LengthHeightLimits = 602; // Length-height limits
        public const int Information = 7; // Information
        public const int ProjectExplorer = 99; // Project explorer
        public const int Toolbox = 98; // Toolbox
        public const int Zoom = 147; // Zoom
        public const int Navigator = 1611; // Navigator
        public const int Toolbars = 1612; // Toolbars
        public const int CopiedSolenoidsIsIncompatibleWithCurrSystem = 1613; // Copied solenoid valves are incompatible with current system.
        /// <summary>
        /// 1614, 1615 and 1617 do not appear in this class.
        /// </summary>
        public const int ZoomFrame = 1616;  // Zoom frame
        public const int New = 9; // New
        public const int DefaultProject = 175; // Default project
        public const int NewProject = 1618; // New project
        public const int CommunicationSegmentHeightAboveGround = 1623; // Communication segment height above ground
        public const int UnitElevationAboveGround = 1624; //Unit elevation above ground
        public const int FormerModels = 1625; //Former models
        public const int FormerModel = 1626; //Former model
        public const int SystemContainsFormerModels = 1627; //System contains former models
        public const int ResetToDefault = 1628; //Reset to default
        public const int Texts = 1629; //Texts
        public const int SplitCapacityCalculationsIncorrect = 1630; //Split capacity calculations incorrect
        /// <summary>
        /// This is a separate id from InsideVolumeIsOutOfRange (1059) with a similar text. The
        /// suffix 2 keeps the names distinct.
        /// </summary>
        public const int InsideVolumeIsOutOfRange2 = 1631; //Inside volume is out of range
        /// <summary>
        /// This is a separate id from AirVolumeIsOutOfRange (1061).
        /// </summary>
        public const int AirVolumeIsOutOfRange2 = 1632; //Air volume is out of range
        public const int FileIsUsingByAnotherProcess = 804; // File is using by another process.
        public const int BasicModule = 1633;
        public const int DistributionRatioModule = 1634;
        public const int BACnetModule = 1635;
        public const int GraphicModule = 1636;
        public const int WebModule = 1637;
        public const int EquipmentListExportCompleteOpenIt = 1638;
        public const int USB_RS485_Adaptor = 1639;
        /// <summary>
        /// The Show and Hide pairs from here use older ids (95 and 63, 93 and 61, and so on) until
        /// the 1640 block.
        /// </summary>
        public const int ShowPipesCodes = 95;
        public const int HidePipesCodes = 63;
        public const int ShowBranchesModels = 93;
        public const int HideBranchesModels = 61;
        public const int ShowPipeLengths = 1023;
        public const int HidePipeLengths = 1022;
        public const int ShowRoomNames = 364;
        public const int HideRoomNames = 365;
        public const int ShowInstallationSpace = 1640;
        public const int HideInstallationSpace = 1641;
        public const int ShowMaintenanceArea = 1642;
        public const int HideMaintenanceArea = 1643;
        public const int Capacities = 1644;
        public const int HideCapacities = 1645;
        public const int ShowDistributedCoolingCapacities = 1646;
        public const int ShowDistributedHeatingCapacities = 1647;
        public const int ShowCorrectedCoolingCapacities = 1648;
        public const int ShowCorrectedHeatingCapacities = 1649;
        /// <summary>
        /// 1650 is not used, and 1653 to 1654 are skipped before AhuFrontAreaOutOfRange.
        /// </summary>
        public const int ChangeSvkModel = 1651;
        public const int DefaultSvkModel = 1652;
        public const int AhuFrontAreaOutOfRange = 1655;
        public const int AhuFrontArea = 1656;
        public const int MinimumNumberOfPasses = 1657;
        public const int WiresOnOutdoorAreCrossed = 1658;
        public const int EnableUnitsMinSize = 1659;
        public const int DisableUnitsMinSize = 1660;
        public const int MixOfIndoorUnitsInSplit = 1661;

        /// <summary>
        /// From here the ids run mostly upward from 1662 to 1777, with gaps.
        /// </summary>
        public const int Calculate = 1662;
        public const int SEERTitle = 1663; // Season Energy Efficiency Ratio (SEER)
        public const int SCOPTitle = 1664; // Seasonal Coefficient of Performance (SCOP)

        public const int ContemporarySharedMode = 1665; //Contemporary shared mode

        public const int CoolingContemporaryRatio = 1666;
        public const int HeatingContemporaryRatio = 1667;

        public const int TotalAmountOfRefrigerant = 1668; //Total amount of refrigerant

        public const int SimultaneousCoolingOrHeatingRatioHas100Persent = 1669;

        public const int SingleMode = 1670; //Single mode
        public const int MixedMode = 1671; //Mixed mode

        //Candidates for reuse
        public const int Skip = 1674;

        public const int AdditionalSettings = 1675; //Additional settings

        public const int RepipeAutomatically = 1676;

        public const int UseSystemOrSpecifyTemperatures = 1677; //Use system temperature or specify temperature
        /// <summary>
        /// 202 is placed among the 1670s. Heating uses 204 and Sensible uses 203 above.
        /// </summary>
        public const int Cooling = 202;// Cooling
        public const int UnitTemperature= 1678; //Unit temperature:
        public const int UseSystemOrRoomTemperatures= 1679; //Use system or room temperatures

        /// <summary>
        /// The text takes two arguments: {0} is the given temperature and {1} is the value used
        /// instead.
        /// </summary>
        public const int SummerAmbientTemperatureIsOutOfRangeForSEER = 1682; //Summer ambient temperature {0} is out of range, using {1} for SEER
        public const int WinterAmbientTemperatureIsOutOfRangeForSEER = 1683; //Winter ambient temperature {0} is out of range, using {1} for SEER

        //Candidates for reuse
        public const int AirOutletTemperature = 1685; //Air outlet temperature

        public const int InstallationCondition = 1686; //Installation condition
        /// <summary>
        /// The trailing comment records the English text with its unit and mode label.
        /// </summary>
        public const int AirOutletTemperatureStandardMode = 1687; //Air outlet temperature, ⁰C [Standard mode]
        public const int InstallationConditionGoodMode = 1688; //Installation condition, 1m +[Good mode]
        public const int InstallationConditionNormalMode = 1689; //Installation condition, 3-5m [Normal mode]
        public const int InstallationConditionBadMode = 1690; //Installation condition, 5m+ [Bad mode]
        public const int AirCurtainParameters = 1691; //Air curtain parameters

        public const int WeightingFactors = 1696; //Weighting factors (defines how params load the calculation)
        public const int EuroventProfile = 1697; //Eurovent profile
        public const int OfficeBuildingUKProfile = 1698; //Office building UK profile
        public const int CustomizedUserProfile = 1699; //Customized user profile
        public const int StandardBuildingUKProfile = 1700; //Standard building UK profile
        public const int ESEERProfiles = 1701; //EUROVENT/ESEER profiles
        public const int UKSCOPProfiles = 1702; //UK/SCOP profiles
        public const int SumOfWeightingFactorsShouldBeEqual100 = 1703; //Sum of weighting factors should be equal 100%
        public const int ESEEREuroventCondition = 1704; //Eurovent condition (Approximated)
        public const int ESEERUKCondition = 1705; //Standard building UK condition
        public const int UKSCOPCondition = 1706; //Office building UK condition
        public const int UseFromRoom = 1707; //Use from Room

        public const int TotalCapacity = 1708;
        public const int SomeItemsSensibleCapacityWarning = 1709;
        public const int SensibleCapacityShouldBeLessThanTotalCapacity = 1710;
        public const int SensibleCapacity = 1711;
        public const int RequirementsOfCapacity = 1712; //Requirements of capacity

        public const int RemoveFloorConfirmMessage = 1713;
        public const int RecordShouldContainsModelOrRequirementsOfCapacity = 1714;
        public const int ManualSelection = 1715;
        public const int ItemSensibleCapacityWarning = 1716;
        public const int HeatingDB = 1717;
        public const int HeatingCapacity = 1718;
        public const int FloorDeletion = 1719;
        public const int EditIndoorUnit = 1720;
        public const int CoolingRH = 1721;
        public const int CoolingDB = 1722;
        public const int AddIndoorUnit = 1723;
        public const int RemoveRequiredSensible = 1724;
        public const int SelectIndoorWithRequiredSensible = 1725;
        /// <summary>
        /// The ids from here to kW reuse older values (105 to 929) within the 1700 block.
        /// </summary>
        public const int IndoorUnitModel = 105;
        public const int IndoorUnitType = 106;
        public const int UnitInformation = 108;  // Unit information
        public const int DB = 336;
        public const int WB = 367;
        public const int RH = 373;
        public const int NewRoom = 483;
        public const int Location = 456;
        public const int IndoorUnit = 458;
        public const int DBTemperatureCanNotBeUnderWBTemperature = 711; // DB temperature can not be under WB temperature
        public const int RHCanNotBeUnder0AndAbove100 = 712; // RH can not be under 0% and above 100%
        public const int ValuesHaveToBeUnique = 815; // Values have to be unique
        public const int kW = 929; // kW

        /// <summary>
        /// PACi texts continue the block at 1726 after kW.
        /// </summary>
        public const int AllPACiIndoorUnitMustShareTheSameRoom = 1726; // All PACi indoor unit must share the same room
        public const int SomePACiAHUkitParametersIncorrect = 1727; //Some PACi AHU kit parameters models incorrect
        public const int AllPACiIndoorUnitMustShareTheSameFloor = 1728; // All PACi indoor unit must share the same floor
        public const int UnmixedMode = 1729; //Unmixed mode
        public const int Pages = 1730; //Pages
        public const int LoadPdfFile = 1731;
        public const int BackgroundWasNotLoadedProbablyFileIsInvalid = 1732; // Background was not loaded, probably file is invalid.
        public const int UnableLoadProtectedPdf = 1733; // Unable to load password protected pdf
        public const int UnitName = 1734;
        public const int DisplayIndoorUnitNames = 1735;
        public const int Type_IndoorUnitName = 1736;
        /// <summary>
        /// The missing spaces around = have no effect on the value.
        /// </summary>
        public const int PreliminaryCapacityCalculationsPerformed=1737;
        public const int HideIndoorUnitNames=1738;
        public const int SummaryEquipmentList = 1739;
        public const int Currency = 1740;
        public const int GHPFutureExtensionNotPossible = 1741;
        public const int InvalidCharactersSpecified = 1742;
        public const int ProjectName = 588;
        public const int AutomaticPipingAndWiring = 1743;//Automatic piping and wiring
        public const int UsingTheAutomaticPipingAndWiringFunctionWillRemoveAllThePipeworkAndWiring = 1744;
        public const int TitleForAutoWiringWarnings = 1745;
        public const int AutoPipingWarningMessage = 1746;
        public const int AutoWiringWarningMessage = 1747;
        public const int NominalCapacity = 1748;
        public const int CorrectedCapasity = 1749;
        public const int DistributedCapacity = 1750;
        public const int Grab = 1751;
        public const int ApplyAndAddOther = 1756;
        public const int MakeUnitInstallation = 1757;
        public const int InsertBallValveToPipe = 1758;
        public const int ExtensionBallValve = 1759;
        public const int ExtensionBallValves = 1760;
        public const int ConvertExtensionToSimpleBallValve = 1761;
        public const int ConvertSimpleToExtensionBallValve = 1762;
        public const int IndoorUnitNameShort = 1763;
        public const int SelectByIndoorUnitFirst = 1764;
        public const int SelsctByOutdoorUnitFirst = 1765;
        public const int SelectTheIndoorUnit = 1766;
        public const int DistanceBetweenDistributionPointAndExtensionBallValveShouldBeLessThen = 1767;
        public const int RotateTo = 1768;
        public const int CustomAngle = 1769;
        public const int EnterAngle = 1770;
        public const int AddUnitsToGroup = 1771;
        public const int Phase = 1772;
        /// <summary>
        /// The identifier keeps its spelling as shown. The trailing comment gives the text.
        /// </summary>
        public const int CapasityOfIndoorUnitsWillExceedCapacityOfOutdoorUnits = 1773; //Capacity of Indoor units will exceed capacity of Outdoor units
        public const int PleaseSelectOtherProductRange=1774;
        public const int FileIsCorrupted = 1775;
        public const int FloorForIndoors = 1776;
        /// <summary>
        /// FloorForOutdoor (1777) is the highest id in this class.
        /// </summary>
        public const int FloorForOutdoor = 1777;
    }

}
