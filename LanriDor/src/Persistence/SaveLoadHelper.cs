using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Vrf;
using Vrf.Collections;
using Pelveza.Collections;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Persistence.Data;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes;
using LanriDor.Forms;

namespace LanriDor.Persistence
{
    internal static class SaveLoadHelper
    {
        private static void LoadXml(TProject project, Stream fileStream, UnitsValidator unitsValidator)
        {
            // Existing systems are cleared first, so the project holds only what this file
            // contains.
            project.ClearSystems();

            //load xml stream into project database
            DataSet ds = new DataSet();
            // The schema is loaded before the data so that columns get their declared types. The
            // casts below, such as (float) and (int), depend on those types and would fail on
            // plain string columns.
            ds.ReadXmlSchema(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "LanriDor.XML.DATAProjectSchema.xml"));

            try
            {
                // Only XmlException becomes AlienFileException. Other failures, such as an
                // IOException, go to the caller as they are.
                ds.ReadXml(fileStream);
            }
            catch (XmlException ex)
            {
                throw new AlienFileException(string.Format("Opening file data incompatible with current software"), ex);
            }

            // Without a FileInfo row the method returns with the project cleared and not marked as
            // loaded from file.
            if (ds.Tables["FileInfo"].Rows.Count >= 1)
            {
                if (ds.Tables["ControllersTreeView"].Rows.Count > 0)
                {
                    DataTableReader getDATAControllerTreeView = ds.Tables["ControllersTreeView"].CreateDataReader();
                    if (getDATAControllerTreeView.HasRows)
                    {
                        getDATAControllerTreeView.Read();
                        // Only the first row of the controller tree is read.
                        project.controlsXmlSpec = new StringBuilder(getDATAControllerTreeView["Value"].ToString());
                    }
                }

                //project name

                if (ds.Tables["Project"].Rows.Count > 0)
                {
                    DataTableReader projectNameSelectCommand = ds.Tables["Project"].CreateDataReader();
                    if (projectNameSelectCommand.HasRows)
                    {
                        // With several Project rows, the last row's name is the one kept. Designer
                        // keeps an earlier value when a later row has none.
                        while (projectNameSelectCommand.Read())
                        {
                            project.ProjectName = projectNameSelectCommand["ProjectName"].ToString();
                            if (projectNameSelectCommand["Designer"] != DBNull.Value)
                            {
                                project.Designer = projectNameSelectCommand["Designer"].ToString();
                            }
                        }
                    }
                }

                DataTableReader getDATADataSystem = ds.Tables["System"].CreateDataReader();
                if (getDATADataSystem.HasRows)
                {
                    while (getDATADataSystem.Read())
                    {
                        // newSystem is called before any field is checked, so a file that throws
                        // here leaves a partly filled project.
                        TSystem theSystem = project.newSystem();
                        theSystem.SystemName = (string)getDATADataSystem["SystemName"];

                        if (getDATADataSystem["SystemNo"] != DBNull.Value)
                        {
                            theSystem.systemNo = (int)getDATADataSystem["SystemNo"];
                        }
                        if (getDATADataSystem["SplitSystemType"] != DBNull.Value)
                        {
                            theSystem.SplitSystemType = (int)getDATADataSystem["SplitSystemType"];
                        }

                        if (getDATADataSystem["Split"] == DBNull.Value)
                        {
                            theSystem.splitSystem = false;
                        }
                        else
                        {
                            theSystem.splitSystem = (Boolean)getDATADataSystem["Split"];
                            // A file containing a split system is rejected as a whole, and the
                            // systems read before it stay in the project.
                            if (theSystem.splitSystem)
                            {
                                throw new AlienFileException(
                                    string.Format("Opening file incompatible with software"));
                            }
                        }

                        if (getDATADataSystem["ThreeWay"] == DBNull.Value)
                        {
                            theSystem.threePipe = false;
                        }
                        else
                        {
                            theSystem.threePipe = (Boolean)getDATADataSystem["ThreeWay"];
                        }

                        if (getDATADataSystem["FSMulti"] == DBNull.Value)
                        {
                            theSystem.fsMulti = false;
                        }
                        else
                        {
                            theSystem.fsMulti = (Boolean)getDATADataSystem["FSMulti"];
                        }

                        if (getDATADataSystem["LengthOrHeightChanged"] == DBNull.Value)
                        {
                            theSystem.lengthOrHeightChanged = false;
                        }
                        else
                        {
                            theSystem.lengthOrHeightChanged = (bool)getDATADataSystem["LengthOrHeightChanged"];
                        }

                        if (getDATADataSystem["EquivalentLengthRatio"] != DBNull.Value)
                        {
                            theSystem.equivalentRatio = (float)getDATADataSystem["EquivalentLengthRatio"];
                        }
                        else
                        {
                            // 1.2 is the equivalent length ratio used when the file does not store
                            // one.
                            theSystem.equivalentRatio = 1.2f;
                        }

                        if (getDATADataSystem["SNetNumber"] != DBNull.Value)
                        {
                            theSystem.SNetNumber = (int)getDATADataSystem["SNetNumber"];
                        }
                        else
                        {
                            theSystem.SNetNumber = 0;
                        }

                        if (getDATADataSystem["IsPipesUpsizedManualyForMini"] == DBNull.Value)
                        {
                            theSystem.IsPipesUpsizedManualyForMini = false;
                        }
                        else
                        {
                            theSystem.IsPipesUpsizedManualyForMini = (bool)getDATADataSystem["IsPipesUpsizedManualyForMini"];
                        }

                        if (getDATADataSystem["CoolingIndoorDryBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.cooling.indoorDryBulb = (float)getDATADataSystem["CoolingIndoorDryBulb"];
                        }

                        if (getDATADataSystem["CoolingIndoorWetBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.cooling.indoorWetBulb = (float)getDATADataSystem["CoolingIndoorWetBulb"];
                        }

                        if (getDATADataSystem["CoolingIndoorRH"] != DBNull.Value)
                        {
                            theSystem.designConditions.cooling.indoorRH = (float)getDATADataSystem["CoolingIndoorRH"];
                        }

                        if (getDATADataSystem["CoolingOutdoorDryBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.cooling.outdoorDryBulb = (float)getDATADataSystem["CoolingOutdoorDryBulb"];
                        }

                        if (getDATADataSystem["HeatingOutdoorDryBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.heating.outdoorDryBulb = (float)getDATADataSystem["HeatingOutdoorDryBulb"];
                        }

                        if (getDATADataSystem["HeatingOutdoorWetBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.heating.outdoorWetBulb = (float)getDATADataSystem["HeatingOutdoorWetBulb"];
                        }

                        if (getDATADataSystem["HeatingOutdoorRH"] != DBNull.Value)
                        {
                            theSystem.designConditions.heating.outdoorRH = (float)getDATADataSystem["HeatingOutdoorRH"];
                        }

                        if (getDATADataSystem["HeatingIndoorDryBulb"] != DBNull.Value)
                        {
                            theSystem.designConditions.heating.indoorDryBulb = (float)getDATADataSystem["HeatingIndoorDryBulb"];
                        }

                        // Get text items
                        DataTableReader getDATADataText = ds.Tables["Text"].CreateDataReader();
                        if (getDATADataText.HasRows)
                        {
                            while (getDATADataText.Read())
                            {
                                // Text rows with no SystemID belong to no system and are skipped.
                                if (getDATADataText["SystemID"] != DBNull.Value &&
                                    (int)getDATADataText["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TTextItem myText = new TTextItem();

                                    myText.text = (string)getDATADataText["text"];
                                    myText.X = (float)getDATADataText["X"];
                                    myText.Y = (float)getDATADataText["Y"];
                                    theSystem.textItems.Add(myText);
                                }
                            }
                        }

                        //4 > Load Controllers
                        DataTableReader getDataProjectControllers = ds.Tables["ProjectControllers"].CreateDataReader();
                        if (getDataProjectControllers.HasRows)
                        {
                            while (getDataProjectControllers.Read())
                            {
                                if (getDataProjectControllers["SystemID"] != DBNull.Value &&
                                    (int)getDataProjectControllers["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TSystemController theController = new TSystemController(project);

                                    theController.x = (int)getDataProjectControllers["x"];
                                    theController.y = (int)getDataProjectControllers["y"];

                                    if (getDataProjectControllers["isSystem"] != DBNull.Value &&
                                        (bool)getDataProjectControllers["isSystem"])
                                    {
                                        theController.systemRef = theSystem;
                                    }

                                    if (getDataProjectControllers["model"] != DBNull.Value)
                                    {
                                        theController.model = (string)getDataProjectControllers["model"];
                                    }

                                    theController.SCtype = (int)getDataProjectControllers["type"];

                                    // A value of 1 adds a schedule controller of type 3 to this
                                    // controller.
                                    if (getDataProjectControllers["schedualControl"] != DBNull.Value &&
                                        (int)getDataProjectControllers["schedualControl"] == 1)
                                    {
                                        TSystemController theScheduleController = new TSystemController(project);
                                        theScheduleController.SCtype = eSCType.SCHEDULE_TIMER;
                                        theController.schedualControl = theScheduleController;
                                    }

                                    if (getDataProjectControllers["ControlID"] != DBNull.Value)
                                    {
                                        theController.ControllerID = (int)getDataProjectControllers["ControlID"];
                                    }

                                    project.projectControllers.Add(theController);
                                }
                            }
                        }

                        //8 > Load Pipelines
                        DataTableReader getDATADataPipeline = ds.Tables["PipeLine"].CreateDataReader();
                        if (getDATADataPipeline.HasRows)
                        {
                            while (getDATADataPipeline.Read())
                            {
                                // Here and below, SystemID is cast without a DBNull check, so a
                                // row without a system throws InvalidCastException.
                                if ((int)getDATADataPipeline["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TPipeLine pipes = new TPipeLine();

                                    pipes.PipeStart.X = (float)getDATADataPipeline["startx"];
                                    pipes.PipeStart.Y = (float)getDATADataPipeline["starty"];
                                    pipes.PipeEnd.X = (float)getDATADataPipeline["endx"];
                                    pipes.PipeEnd.Y = (float)getDATADataPipeline["endy"];

                                    theSystem.PipeLines.Add(pipes);
                                }
                            }
                        }

                        //9 > Load Control wires
                        DataTableReader getDATADataControlwires = ds.Tables["ControlWire"].CreateDataReader();
                        if (getDATADataControlwires.HasRows)
                        {
                            while (getDATADataControlwires.Read())
                            {
                                if ((int)getDATADataControlwires["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TControlWire wire = new TControlWire();

                                    wire.wireStart.X = (float)getDATADataControlwires["startx"];
                                    wire.wireStart.Y = (float)getDATADataControlwires["starty"];
                                    wire.wireEnd.X = (float)getDATADataControlwires["endx"];
                                    wire.wireEnd.Y = (float)getDATADataControlwires["endy"];

                                    theSystem.ControlWires.Add(wire);
                                }
                            }
                        }

                        //10 > Load Rooms
                        DataTableReader getDATADataRoom = ds.Tables["Room"].CreateDataReader();
                        if (getDATADataRoom.HasRows)
                        {
                            while (getDATADataRoom.Read())
                            {
                                if ((int) getDATADataRoom["SystemID"] == (int) getDATADataSystem["ID"])
                                {
                                    TRoom theRoom = new TRoom();

                                    theRoom.RoomName = (string)getDATADataRoom["RoomName"];
                                    theRoom.coolingDB = (float)getDATADataRoom["CoolDB"];
                                    theRoom.coolingWB = (float)getDATADataRoom["CoolWB"];
                                    theRoom.coolingRH = (float)getDATADataRoom["CoolRH"];
                                    theRoom.heatingDB = (float)getDATADataRoom["HeatDB"];
                                    theRoom.RequiredTotal = (float)getDATADataRoom["ReqdTotal"];
                                    theRoom.RequiredSensible = (float)getDATADataRoom["ReqdSensible"];
                                    theRoom.RequiredHeating = (float)getDATADataRoom["ReqdHeating"];

                                    if (getDATADataRoom["Width"] == DBNull.Value)
                                    {
                                        theRoom.Width = 0;
                                    }
                                    else
                                    {
                                        theRoom.Width = (float)getDATADataRoom["Width"];
                                    }

                                    if (getDATADataRoom["Height"] == DBNull.Value)
                                    {
                                        theRoom.Height = 0;
                                    }
                                    else
                                    {
                                        theRoom.Height = (float)getDATADataRoom["Height"];
                                    }

                                    if (getDATADataRoom["Length"] == DBNull.Value)
                                    {
                                        theRoom.Length = 0;
                                    }
                                    else
                                    {
                                        theRoom.Length = (float)getDATADataRoom["Length"];
                                    }

                                    theSystem.Rooms.Add(theRoom);
                                }
                            }
                        }

                        //11 > Load Branches
                        DataTableReader getDATADataBranch = ds.Tables["Branch"].CreateDataReader();
                        if (getDATADataBranch.HasRows)
                        {
                            while (getDATADataBranch.Read())
                            {
                                if ((int)getDATADataBranch["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TBranchImageLocation branch = new TBranchImageLocation();
                                    branch.XPos = (float)getDATADataBranch["x"];
                                    branch.YPos = (float)getDATADataBranch["y"];
                                    branch.pipeLength = (float)getDATADataBranch["pipeLength"];

                                    if (getDATADataBranch["isHeader"] == DBNull.Value)
                                    {
                                        branch.isHeader = false;
                                    }
                                    else
                                    {
                                        branch.isHeader = (bool)getDATADataBranch["isHeader"];
                                    }

                                    // Only header branches keep a header model. The other branches
                                    // get an empty model and are marked unpaired.
                                    if (branch.isHeader)
                                    {
                                        if (getDATADataBranch["headerModel"] == DBNull.Value)
                                        {
                                            branch.headerModel = "";
                                        }
                                        else
                                        {
                                            branch.headerModel = (string)getDATADataBranch["headerModel"];
                                        }
                                    }
                                    else
                                    {
                                        branch.headerModel = "";
                                        branch.SetHeaderIsPaired(false);
                                    }

                                    theSystem.Branches.Add(branch);
                                }
                            }
                        }

                        //12 > Load Ball Valves
                        DataTableReader getDATADataBallValve = ds.Tables["BallValve"].CreateDataReader();
                        if (getDATADataBallValve.HasRows)
                        {
                            while (getDATADataBallValve.Read())
                            {
                                if ((int)getDATADataBallValve["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TBallValve ball = new TBallValve();

                                    ball.XPos = (float)getDATADataBallValve["x"];
                                    ball.YPos = (float)getDATADataBallValve["y"];

                                    theSystem.BallValves.Add(ball);
                                }
                            }
                        }

                        //15 > Load Outdoors
                        DataTableReader getDATADataOutdoor = ds.Tables["Outdoor"].CreateDataReader();
                        if (getDATADataOutdoor.HasRows)
                        {
                            while (getDATADataOutdoor.Read())
                            {
                                if ((int)getDATADataOutdoor["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TOutdoor outdoor = new TOutdoor();
                                    outdoor.XPos = (float)getDATADataOutdoor["x"];
                                    outdoor.YPos = (float)getDATADataOutdoor["y"];
                                    outdoor.Model = (string)getDATADataOutdoor["model"];
                                    if (getDATADataOutdoor["extension"] != DBNull.Value)
                                    {
                                        if ((bool)getDATADataOutdoor["extension"])
                                            outdoor.ExtensionFlags = ExtensionFlags.Extension;
                                        else
                                            outdoor.ExtensionFlags = ExtensionFlags.None;
                                    }
                                    else
                                    {
                                        outdoor.ExtensionFlags = ExtensionFlags.None;
                                    }

                                    //Piping
                                    if (getDATADataOutdoor["PipeLength"] == DBNull.Value)
                                    {
                                        outdoor.PipeLength = 0.0f;
                                    }
                                    else
                                    {
                                        outdoor.PipeLength = (float)getDATADataOutdoor["PipeLength"];
                                    }

                                    if (getDATADataOutdoor["Elevation"] == DBNull.Value)
                                    {
                                        outdoor.elevation = 0.0f;
                                    }
                                    else
                                    {
                                        outdoor.elevation = (float)getDATADataOutdoor["Elevation"];
                                    }

                                    // An outdoor unit whose model is not in the catalogue is left
                                    // out and recorded for the skipped-units summary.
                                    if (unitsValidator.OutdoorExist(theSystem.SystemName, outdoor.Model))
                                        theSystem.OutdoorUnits.Add(outdoor);
                                }
                            }
                        }//outdoor

                        //16 > Load Indoors
                        DataTableReader getDATADataIndoor = ds.Tables["Indoor"].CreateDataReader();
                        if (getDATADataIndoor.HasRows)
                        {
                            while (getDATADataIndoor.Read())
                            {
                                if ((int)getDATADataIndoor["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TIndoor indoor = new TIndoor();
                                    // savedID and savedGroupID are kept only to link indoors to
                                    // wiring groups further down.
                                    if (getDATADataIndoor["ID"] != DBNull.Value)
                                        indoor.savedID = (int)getDATADataIndoor["ID"];
                                    if (getDATADataIndoor["GroupID"] != DBNull.Value)
                                        indoor.savedGroupID = (int)getDATADataIndoor["GroupID"];

                                    indoor.XPos = (float)getDATADataIndoor["x"];
                                    indoor.YPos = (float)getDATADataIndoor["y"];
                                    indoor.RAP_Valve = (Boolean)getDATADataIndoor["RAPValve"];
                                    indoor.PipeLength = (float)getDATADataIndoor["pipeLength"];

                                    if (getDATADataIndoor["FanSpeed"] == DBNull.Value)
                                        indoor.FanSpeed = TFanSpeed.High;
                                    else
                                        indoor.FanSpeed = (int)getDATADataIndoor["FanSpeed"];

                                    if (getDATADataIndoor["UnitNumber"] != DBNull.Value)
                                        indoor.unitNumber = (int)getDATADataIndoor["UnitNumber"];
                                    else
                                        indoor.unitNumber = 0;

                                    if (getDATADataIndoor["extension"] != DBNull.Value)
                                    {
                                        if ((bool)getDATADataIndoor["extension"])
                                            indoor.ExtensionFlags = ExtensionFlags.Extension;
                                        else
                                            indoor.ExtensionFlags = ExtensionFlags.None;
                                    }
                                    else
                                    {
                                        indoor.ExtensionFlags = ExtensionFlags.None;
                                    }

                                    if (getDATADataIndoor["elevation"] != DBNull.Value)
                                    {
                                        indoor.elevation = (float)getDATADataIndoor["elevation"];
                                    }
                                    else
                                    {
                                        indoor.elevation = 0; //got nothing to work out from XML value
                                    }

                                    TSOIndoor currentIndoor;
                                    // An indoor unit whose model is not in the catalogue is left
                                    // out, so no wiring group can find it later.
                                    if (unitsValidator.IndoorExist(theSystem.SystemName, (string)getDATADataIndoor["model"], out currentIndoor))
                                    {
                                        indoor.IndoorDataObject = currentIndoor;

                                        if (getDATADataIndoor["T10"] == DBNull.Value)
                                        {
                                            indoor.T10 = false;
                                        }
                                        else
                                        {
                                            indoor.T10 = (Boolean)getDATADataIndoor["T10"];
                                        }

                                        if (getDATADataIndoor["RemoteSensor"] == DBNull.Value)
                                        {
                                            indoor.RemoteSensor = false;
                                        }
                                        else
                                        {
                                            indoor.RemoteSensor = (Boolean)getDATADataIndoor["RemoteSensor"];
                                        }

                                        //Schedule Timer
                                        if (getDATADataIndoor["ScheduleTimer"] == DBNull.Value)
                                        {
                                            indoor.scheduleTimer = false;
                                        }
                                        else
                                        {
                                            indoor.scheduleTimer = (Boolean)getDATADataIndoor["ScheduleTimer"];
                                        }

                                        //Controller Addresse
                                        if (getDATADataIndoor["MainController"] == DBNull.Value)
                                        {
                                            indoor.mainController = 0;
                                        }
                                        else
                                        {
                                            indoor.mainController = (int)getDATADataIndoor["MainController"];
                                        }

                                        if (getDATADataIndoor["SubController"] == DBNull.Value)
                                        {
                                            indoor.subController = 0;
                                        }
                                        else
                                        {
                                            indoor.subController = (int)getDATADataIndoor["SubController"];
                                        }

                                        if (getDATADataIndoor["OffCoilTemperatureControl"] == DBNull.Value)
                                        {
                                            indoor.offCoilTemperatureControl = false;
                                        }
                                        else
                                        {
                                            indoor.offCoilTemperatureControl = (Boolean)getDATADataIndoor["OffCoilTemperatureControl"];
                                        }

                                        if (getDATADataIndoor["OffCoilTemperature"] == DBNull.Value)
                                        {
                                            // 12 is the off-coil temperature used when the file
                                            // does not store one.
                                            indoor.offCoilTemperature = 12;
                                        }
                                        else
                                        {
                                            indoor.offCoilTemperature = (float)getDATADataIndoor["OffCoilTemperature"];
                                        }

                                        if (getDATADataIndoor["specialisedWirelessMain"] != DBNull.Value)
                                        {
                                            indoor.specialisedWirelessMain = (Boolean)getDATADataIndoor["specialisedWirelessMain"];
                                        }

                                        if (getDATADataIndoor["specialisedWirelessSub"] != DBNull.Value)
                                        {
                                            indoor.specialisedWirelessSub = (Boolean)getDATADataIndoor["specialisedWirelessSub"];
                                        }

                                        // -1 stands for no zone, and -1 in ZoneControllerID for no
                                        // zone controller.
                                        if (getDATADataIndoor["ZoneID"] == DBNull.Value)
                                        {
                                            indoor.ZoneID = -1;
                                        }
                                        else
                                        {
                                            indoor.ZoneID = (int)getDATADataIndoor["ZoneID"];
                                        }

                                        if (getDATADataIndoor["ControlID"] == DBNull.Value)
                                        {
                                            indoor.ZoneControllerID = -1;
                                        }
                                        else
                                        {
                                            indoor.ZoneControllerID = (int)getDATADataIndoor["ControlID"];
                                        }

                                        if (getDATADataIndoor["InterfaceAdaptorForFSM"] == DBNull.Value)
                                        {
                                            indoor.InterfaceAdaptorForFSM = false;
                                        }
                                        else
                                        {
                                            indoor.InterfaceAdaptorForFSM = (Boolean)getDATADataIndoor["InterfaceAdaptorForFSM"];
                                        }

                                        indoor.HasExpansionValve = getDATADataIndoor["ExternalExpansionValve"] != DBNull.Value && (bool)getDATADataIndoor["ExternalExpansionValve"];

                                        // The room is looked up by name among the rooms this
                                        // system has already loaded, so rooms must be loaded
                                        // before indoors.
                                        TRoom myRoom = theSystem.GetRoomInfo((getDATADataIndoor["RoomName"].ToString()));
                                        indoor.roomInfo = myRoom;
                                        theSystem.DrawingObjects.Add(indoor);
                                    }
                                }
                            }
                        }//indoors

                        //17 > Load Wiring Groups
                        DataTableReader getDATADataWiringGroup = ds.Tables["WiringGroup"].CreateDataReader();
                        if (getDATADataWiringGroup.HasRows)
                        {
                            while (getDATADataWiringGroup.Read())
                            {
                                if ((int)getDATADataWiringGroup["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TWiringGroup group = new TWiringGroup();

                                    group.groupID = (int)getDATADataWiringGroup["GroupID"];

                                    // Indoors must be loaded before this point, because the master
                                    // indoor and group members are matched through savedID and
                                    // savedGroupID. If several indoors share a saved ID, the last
                                    // one becomes master.
                                    int savedMasterIndoorID = (int)getDATADataWiringGroup["MasterIndoorID"];
                                    for (int j = 0; j < theSystem.DrawingObjects.Count; j++)
                                    {
                                        if (theSystem.DrawingObjects[j] is TIndoor)
                                        {
                                            TIndoor current = (TIndoor)theSystem.DrawingObjects[j];
                                            if (current.savedID == savedMasterIndoorID)
                                                group.masterIndoor = current;

                                            if (current.savedGroupID == group.groupID)
                                                current.group = group;
                                        }
                                    }

                                    theSystem.WiringGroups.Add(group);
                                }
                            }
                        }

                        //18 > Load Solenoid Valves
                        DataTableReader getDATADataSolenoidValve = ds.Tables["SolenoidValve"].CreateDataReader();
                        if (getDATADataSolenoidValve.HasRows)
                        {
                            while (getDATADataSolenoidValve.Read())
                            {
                                if ((int)getDATADataSolenoidValve["SystemID"] == (int)getDATADataSystem["ID"])
                                {
                                    TSolenoid Solenoid = new TSolenoid();
                                    Solenoid.XPos = (float)getDATADataSolenoidValve["x"];
                                    Solenoid.YPos = (float)getDATADataSolenoidValve["y"];
                                    Solenoid.PipeLength = getDATADataSolenoidValve["PipeLength"] == DBNull.Value ? 0 : (float)getDATADataSolenoidValve["PipeLength"];
                                    theSystem.DrawingObjects.Add(Solenoid);
                                }
                            }
                        }

                        // Project system objects
                        DataTableReader getDataProjectSystemObjects = ds.Tables["SystemObject"].CreateDataReader();
                        if (getDataProjectSystemObjects.HasRows)
                        {
                            while (getDataProjectSystemObjects.Read())
                            {
                                int x = (int)getDataProjectSystemObjects["SystemID"];
                                // Unlike the other tables, this one is matched on theSystem.id and
                                // not on the row's ID column.
                                if (theSystem.id == x)
                                {
                                    var systemObject = new TSystemObject(theSystem, TSApplication.Instance);
                                    systemObject.x = (int)getDataProjectSystemObjects["x"];
                                    systemObject.y = (int)getDataProjectSystemObjects["y"];
                                    systemObject.System = theSystem;

                                    project.projectSystemObjects.Add(systemObject);
                                }
                            }
                        }
                    }

                    // Load project lebel controllers
                    DataTableReader getDataProjectLebelControllers = ds.Tables["ProjectControllers"].CreateDataReader();
                    // This second pass reads every ProjectControllers row again without filtering
                    // by system. Rows already added per system are added again here.
                    if (getDataProjectLebelControllers.HasRows)
                    {
                        while (getDataProjectLebelControllers.Read())
                        {
                            TSystemController theController = new TSystemController(project);
                            theController.x = (int)getDataProjectLebelControllers["x"];
                            theController.y = (int)getDataProjectLebelControllers["y"];
                            theController.SCtype = (int)getDataProjectLebelControllers["type"];
                            theController.model = getDataProjectLebelControllers["model"].ToString();
                            if (getDataProjectLebelControllers["ControlID"] != DBNull.Value)
                            {
                                theController.ControllerID = (int)getDataProjectLebelControllers["ControlID"];
                            }

                            // Extra options are read only for rows with a non-null isSystem that
                            // is false. Other rows are added with their basic fields only.
                            if (getDataProjectLebelControllers["isSystem"] != DBNull.Value && !(bool)getDataProjectLebelControllers["isSystem"])
                            {
                                if (getDataProjectLebelControllers["schedualControl"] != DBNull.Value &&
                                    (int)getDataProjectLebelControllers["schedualControl"] == 1)
                                {
                                    theController.schedualControl = new TSystemController(project);
                                    theController.schedualControl.SCtype = eSCType.SCHEDULE_TIMER;
                                }

                                if (getDataProjectLebelControllers["commsAdapter"] != DBNull.Value &&
                                    (int)getDataProjectLebelControllers["commsAdapter"] == 1)
                                {
                                    theController.commsAdaptors[0] = new TSystemController(project);
                                    theController.commsAdaptors[0].SCtype = eSCType.COMMUNICATION_ADAPTOR;
                                    if (getDataProjectLebelControllers["commsAdapterSN"] != DBNull.Value)
                                    {
                                        theController.commsAdaptors[0].SNetNumber = (int)getDataProjectLebelControllers["commsAdapterSN"];
                                    }
                                    if (getDataProjectLebelControllers["commsAdapterSNB"] != DBNull.Value)
                                    {
                                        theController.commsAdaptors[0].SNetNumberB = (int)getDataProjectLebelControllers["commsAdapterSNB"];
                                    }
                                }
                                // Adaptor slots 1 to 9 read columns "commsAdapter2" to
                                // "commsAdapter10". For example, i = 1 reads "commsAdapter2",
                                // "commsAdapter2SN" and "commsAdapter2SNB". Slot 0 is read above
                                // from the columns without a suffix.
                                for (int i = 1; i < 10; i++)
                                {
                                    if (getDataProjectLebelControllers["commsAdapter" + (i + 1)] != DBNull.Value &&
                                        (int)getDataProjectLebelControllers["commsAdapter" + (i + 1)] == 1)
                                    {
                                        theController.commsAdaptors[i] = new TSystemController(project);
                                        theController.commsAdaptors[i].SCtype = eSCType.COMMUNICATION_ADAPTOR;
                                        if (getDataProjectLebelControllers["commsAdapter" + (i + 1) + "SN"] != DBNull.Value)
                                        {
                                            theController.commsAdaptors[i].SNetNumber = (int)getDataProjectLebelControllers["commsAdapter" + (i + 1) + "SN"];
                                        }
                                        if (getDataProjectLebelControllers["commsAdapter" + (i + 1) + "SNB"] != DBNull.Value)
                                        {
                                            theController.commsAdaptors[i].SNetNumberB = (int)getDataProjectLebelControllers["commsAdapter" + (i + 1) + "SNB"];
                                        }
                                    }
                                }

                                //C-NET
                                if (getDataProjectLebelControllers["SNetNumber"] != DBNull.Value)
                                {
                                    theController.SNetNumber = (int)getDataProjectLebelControllers["SNetNumber"];
                                }
                                if (getDataProjectLebelControllers["SNetNumberB"] != DBNull.Value)
                                {
                                    theController.SNetNumberB = (int)getDataProjectLebelControllers["SNetNumberB"];
                                }

                                // Only controller types 6 and 7 carry input and output options.
                                // Other types keep controlOptions unchanged.
                                if (theController.SCtype == eSCType.OUTDOOR_SER_PAR || theController.SCtype == eSCType.INDOOR_SER_PAR)
                                {
                                    theController.controlOptions = new TSystemControllerOptions();

                                    if (getDataProjectLebelControllers["iInputAllOnOffPulse"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iInputAllOnOffPulse = (bool)getDataProjectLebelControllers["iInputAllOnOffPulse"];
                                    }
                                    if (getDataProjectLebelControllers["iInputAllProhibit"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iInputAllProhibit = (bool)getDataProjectLebelControllers["iInputAllProhibit"];
                                    }
                                    if (getDataProjectLebelControllers["iInputLocalProhibit"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iInputLocalProhibit = (bool)getDataProjectLebelControllers["iInputLocalProhibit"];
                                    }
                                    if (getDataProjectLebelControllers["iInputOnOffPulse"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iInputOnOffPulse = (bool)getDataProjectLebelControllers["iInputOnOffPulse"];
                                    }
                                    if (getDataProjectLebelControllers["iInputTempSetting"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iInputTempSetting = (bool)getDataProjectLebelControllers["iInputTempSetting"];
                                    }
                                    if (getDataProjectLebelControllers["iOutputAllOnOff"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iOutputAllOnOff = (bool)getDataProjectLebelControllers["iOutputAllOnOff"];
                                    }
                                    if (getDataProjectLebelControllers["iOutputOnAlarm"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iOutputOnAlarm = (bool)getDataProjectLebelControllers["iOutputOnAlarm"];
                                    }
                                    if (getDataProjectLebelControllers["iOutputRoomTemp"] != DBNull.Value)
                                    {
                                        theController.controlOptions.iOutputRoomTemp = (bool)getDataProjectLebelControllers["iOutputRoomTemp"];
                                    }
                                    if (getDataProjectLebelControllers["oInputBatchOperation"] != DBNull.Value)
                                    {
                                        theController.controlOptions.oInputBatchOperation = (bool)getDataProjectLebelControllers["oInputBatchOperation"];
                                    }
                                    if (getDataProjectLebelControllers["oInputCoolingHeating"] != DBNull.Value)
                                    {
                                        theController.controlOptions.oInputCoolingHeating = (bool)getDataProjectLebelControllers["oInputCoolingHeating"];
                                    }
                                    if (getDataProjectLebelControllers["oInputDemand"] != DBNull.Value)
                                    {
                                        theController.controlOptions.oInputDemand = (bool)getDataProjectLebelControllers["oInputDemand"];
                                    }
                                    if (getDataProjectLebelControllers["oOutputAlarm"] != DBNull.Value)
                                    {
                                        theController.controlOptions.oOutputAlarm = (bool)getDataProjectLebelControllers["oOutputAlarm"];
                                    }
                                    if (getDataProjectLebelControllers["oOutputOperation"] != DBNull.Value)
                                    {
                                        theController.controlOptions.oOutputOperation = (bool)getDataProjectLebelControllers["oOutputOperation"];
                                    }
                                }

                                project.projectControllers.Add(theController);
                            }
                        }
                    }

                    // Project lebel Control wires
                    DataTableReader getDATADataProjectLebelControlwires = ds.Tables["ProjectcontrolWires"].CreateDataReader();
                    if (getDATADataProjectLebelControlwires.HasRows)
                    {
                        while (getDATADataProjectLebelControlwires.Read())
                        {
                            TControlWire wire = new TControlWire();

                            wire.wireStart.X = (float)getDATADataProjectLebelControlwires["startx"];
                            wire.wireStart.Y = (float)getDATADataProjectLebelControlwires["starty"];
                            wire.wireEnd.X = (float)getDATADataProjectLebelControlwires["endx"];
                            wire.wireEnd.Y = (float)getDATADataProjectLebelControlwires["endy"];

                            project.ProjectControlWires.Add(wire);
                        }
                    }

                    // The project is flagged as loaded from file only when the FileInfo section
                    // was present.
                    project.ProjectLoadedFromFile = true;
                }//data tables
            }
        }

        internal static ProjectViewModel LoadSpwProjectFromFile(string fileName)
        {
            try
            {
                // FileMode.Open throws IOException when the file is missing. That is handled below
                // by logging and returning null.
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var unitsValidator = new UnitsValidator();
                    var project = LoadSpwProject(stream, unitsValidator);

                    // Units not found in the catalogue are dropped while loading. The user is
                    // shown one summary after the whole file is read, not a message per unit.
                    if (unitsValidator.AnySkippedUnit())
                    {
                        using (var skippedUnitsForm = new SkippedUnitsForm(unitsValidator.GetSkippedUnits()))
                            skippedUnitsForm.ShowDialog();
                    }

                    return project;
                }
            }
            catch (IOException ex)
            {
                Logger.Log(ex);
                TSApplication.IOExceptionHandler(ex);
            }

            return null;
        }

        internal static ProjectViewModel LoadSpwProject(Stream stream, UnitsValidator unitsValidator)
        {
            // Arguments are checked before the project is created, so a bad stream never clears or
            // half-fills a project.
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (!stream.CanRead)
                throw new ArgumentException("The stream is not readable", "stream");

            TProject sourceProject = new TProject();
            LoadXml(sourceProject, stream, unitsValidator);
            // The legacy TProject serves only as a staging model. Callers receive the converted
            // view model.
            return ProjectConverter.ToAdvanced(sourceProject);
        }

        internal static ProjectViewModel LoadProjectFromFile(string fileName)
        {
            try
            {
                // Disposing the project file after LoadProject has to be safe, so backgrounds must
                // be fully copied out of it during the load.
                using (ProjectFile projectFile = ProjectFile.Load(fileName))
                {
                    var project = LoadProject(projectFile);
                    TLog.WriteMRULine(fileName);
                    return project;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                TSApplication.Instance.translator.translateDialog(994, 619, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return null;
        }

        internal static ProjectViewModel LoadProject(ProjectFile projectFile)
        {
            try
            {
                // Any failure in reading or in loading backgrounds shows the same error dialog and
                // returns null instead of a partial project.
                var project = ProjectReader.Read(projectFile.ProjectData);

                // Version 0 files key each background by the system's index in the list. Later
                // versions key it by the background path, so the two layouts need separate
                // loaders.
                if (projectFile.Manifest.FileVersion == 0)
                {
                    LoadBackgroundImagesVersion0(project, projectFile);
                }
                else
                {
                    LoadBackgroundImages(project, projectFile);
                }

                return project;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                TSApplication.Instance.translator.translateDialog(994, 619, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return null;
        }

        internal static void SaveProjectToFile(string fileName, ProjectViewModel project)
        {
            try
            {
                var projectData = ProjectWriter.Write(project);
                // The project is first written in full to a temporary file. The target is
                // overwritten only after that write succeeds, so a failed save leaves the previous
                // file intact.
                string tmpFileName = SaveProjectToTmpFile(project, projectData, fileName);

                //same as vb .net FileCopy(tempFile, fileName)
                File.Copy(tmpFileName, fileName, true);

                if (TfrmMain.Current != null)
                {
                    // The auto-save manager gets the temporary file before it is deleted below, so
                    // it can copy the freshly written project from there.
                    TfrmMain.Current.AutoSaveManager.ForceAutoSave(project, tmpFileName);
                }

                VrfFile.SafelyDelete(tmpFileName);

                // The recent-files list is updated only when the target exists after the copy.
                if (File.Exists(fileName))
                {
                    TLog.WriteMRULine(fileName);
                }

                if (TfrmMain.Current != null)
                {
                    TfrmMain.Current.LoadMru();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                // The exception is logged and rethrown, so the caller decides how to report a
                // failed save.
                throw;
            }
        }

        internal static string SaveProjectToTmpFile(ProjectViewModel project, ProjectData projectData, string fileName)
        {
            // The caller owns the returned temporary file and must delete it. SaveProjectToFile
            // does this after copying it.
            string tmpFileName = VrfFile.GetTempFileName();
            using (var projectFile = new ProjectFile(projectData))
            {
                // OriginalFile records the real target path inside the package, while the bytes go
                // to the temporary path.
                projectFile.OriginalFile = fileName;

                SaveBackgroundImages(project, projectFile);

                projectFile.Save(tmpFileName);
            }

            return tmpFileName;
        }

        internal static void LoadSettingsFromFile()
        {
            string fileName = TIndicationSettings.settingsFile;
            var serializer = new XmlSerializer(typeof(SettingsInfo));

            // Readers take one of ten slots on a named system semaphore shared by every process on
            // the machine. A writer claims all ten, so reads never overlap a write, while up to
            // ten reads may run at once.
            var mutex = new Semaphore(10, 10, "READING_FROM_SETTINGS_FILE");
            try
            {
                // The slot is taken inside the try, so the finally releases it even when
                // deserialization throws. Release runs even if WaitOne itself failed before a slot
                // was taken.
                mutex.WaitOne();

                // Load settings file
                if (File.Exists(fileName))
                {
                    // FileShare.Read lets other reading processes open the file at the same time.
                    // The semaphore already keeps writers out.
                    using (var input = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var settingsInfo = (SettingsInfo)serializer.Deserialize(input);
                        settingsInfo.ApplySettings();
                    }
                }
                else
                {
                    // With no settings file, the settings held by the shared instance are applied.
                    SettingsInfo.GetInstance().ApplySettings();
                }
            }
            catch (Exception ex)
            {
                // Settings failures are logged and swallowed, so startup goes on with whatever
                // settings were applied before the error.
                Logger.Log(ex);
            }
            finally
            {
                mutex.Release();
            }
        }

        internal static void SaveSettingsToFile()
        {
            string fileName = TIndicationSettings.settingsFile;
            var serializer = new XmlSerializer(typeof(SettingsInfo));

            var writingMutex = new Mutex(false, "WRITING_TO_SETTINGS_FILE");
            var readingSemaphore = new Semaphore(10, 10, "READING_FROM_SETTINGS_FILE");

            try
            {
                // The named mutex lets only one writer at a time collect reader slots. Two writers
                // each holding some of the ten slots would wait on each other forever.
                writingMutex.WaitOne();

                // Taking all ten slots one by one waits for every active reader to finish, and it
                // blocks new readers until the file is written.
                for (int i = 0; i < 10; i++)
                {
                    readingSemaphore.WaitOne();
                }

                // File.Create truncates the file to zero length before serialization starts. A
                // failure part way leaves a partial file, which the next load then fails to
                // deserialize. That failure is only logged.
                using (FileStream output = File.Create(fileName))
                {
                    serializer.Serialize(output, SettingsInfo.GetInstance());
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
            finally
            {
                // All ten slots are given back in one call, matching the ten WaitOne calls above.
                // If the loop stopped early, releasing ten would exceed the semaphore's maximum
                // count and throw.
                readingSemaphore.Release(10);
                writingMutex.ReleaseMutex();
            }
        }

        private static void LoadBackgroundImages(ProjectViewModel project, ProjectFile projectFile)
        {
            var systems = project.Systems;
            // This cache is keyed by background path. Parts that share one image reuse one loaded
            // background, so the stream is decoded and attached only once.
            var loadedBackgrounds = new Dictionary<string, IBackgroundRef>();
            foreach (var systemViewModel in systems)
            {
                var mountingSystem = systemViewModel as SystemViewModel;

                if (mountingSystem != null)
                {
                    foreach (var mountingPart in mountingSystem.SystemParts)
                    {
                        var backgroundPath = mountingPart.BackgroundPath;

                        if (!string.IsNullOrEmpty(backgroundPath))
                        {
                            IBackgroundRef loadedBackground;
                            if (loadedBackgrounds.TryGetValue(backgroundPath, out loadedBackground))
                            {
                                mountingPart.LoadBackground(loadedBackground);
                            }
                            else
                            {
                                using (var bitmapStream = projectFile.GetSystemBackground(backgroundPath))
                                {
                                    // A path with no stored image is skipped silently, so that
                                    // part stays without a background and nothing is cached for
                                    // it.
                                    if (bitmapStream != null)
                                    {
                                        var background = BackgroundManager.GetBackground(bitmapStream, backgroundPath, null);
                                        var internalImages = projectFile.GetInternalImages(mountingPart.BackgroundPath);
                                        if (internalImages != null)
                                        {
                                            BackgroundManager.LoadImageForDxf(background, internalImages);
                                        }

                                        mountingPart.LoadBackground(background);

                                        // The cache entry is added only after a successful load. A
                                        // missing image is looked up again for every part that
                                        // names it.
                                        loadedBackgrounds.Add(backgroundPath, background);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void LoadBackgroundImagesVersion0(ProjectViewModel project, ProjectFile projectFile)
        {
            var systems = project.Systems;
            for (int i = 0; i < systems.Count; i++)
            {
                var mountingSystem = systems[i] as SystemViewModel;

                if (mountingSystem != null)
                {
                    foreach (var mountingPart in mountingSystem.SystemParts)
                    {
                        if (!string.IsNullOrEmpty(mountingPart.BackgroundPath))
                        {
                            // In version 0 the entry name is the system's index in invariant
                            // culture, for example "0" for the first system. Every part of that
                            // system with a non-empty path therefore receives the same image.
                            using (var bitmapStream = projectFile.GetSystemBackground(i.ToString(CultureInfo.InvariantCulture)))
                            {
                                if (bitmapStream != null)
                                {
                                    var background = BackgroundManager.GetBackground(bitmapStream, mountingPart.BackgroundPath,
                                                                                     null);

                                    mountingPart.LoadBackground(background);
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void SaveBackgroundImages(ProjectViewModel project, ProjectFile projectFile)
        {
            // ToList takes a snapshot of the systems, so the loop does not depend on the live
            // collection while it saves.
            foreach (var mountingSystem in project.Systems.OfType<SystemViewModel>().ToList())
            {
                foreach (var mountingPart in mountingSystem.SystemParts)
                {
                    if (mountingPart.BackgroundRef != null)
                    {
                        var backgroundFileStream = BackgroundManager.GetBackgroundStream(mountingPart.BackgroundRef);
                        // Backgrounds are stored under their file name. LoadBackgroundImages later
                        // looks them up by each part's BackgroundPath, so those two values must
                        // match for a round trip.
                        projectFile.SaveBackground(mountingPart.BackgroundRef.FileName, backgroundFileStream);

                        // Embedded images of a DXF background are saved under the same file name.
                        // On load, GetInternalImages looks them up by that name.
                        foreach (var keyValue in BackgroundManager.GetRawImageForDxf(mountingPart.BackgroundRef))
                        {
                            projectFile.SaveInternalImages(mountingPart.BackgroundRef.FileName, keyValue.Key, keyValue.Value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Records catalogue misses while a file loads. It counts them per system name, unit type
        /// and model, so one summary can list "model xN" for each system.
        /// </summary>
        internal sealed class UnitsValidator
        {
            public bool AnySkippedUnit()
            {
                return _skippedUnits.Any();
            }

            public Dictionary<string, string> GetSkippedUnits()
            {
                // There is one entry per system name. The value is the outdoor block, a newline,
                // then the indoor block, and either block may be empty.
                var translatedSkippedUnits = new Dictionary<string, string>(_skippedUnits.Count);

                foreach (var skippedUnitsBySystemName in _skippedUnits.Keys)
                {
                    // 1510 and 23 are translation ids for the section headings.
                    var skippedOutdoorsBySystemName = GetSkippedUnits(skippedUnitsBySystemName, UnitTypes.Outdoor, 1510);
                    var skippedIndoorsBySystemName = GetSkippedUnits(skippedUnitsBySystemName, UnitTypes.Indoor, 23);

                    translatedSkippedUnits.Add(skippedUnitsBySystemName, skippedOutdoorsBySystemName + Environment.NewLine +
                                                                         skippedIndoorsBySystemName);
                }

                return translatedSkippedUnits;
            }

            public bool OutdoorExist(string systemName, string outdoorModel)
            {
                // A model with no catalogue entry is counted and reported as missing. The caller
                // then leaves the unit out of the project.
                var skippedUnit = TSApplication.Instance.TALVATOData.getOutdoorFromModel(outdoorModel);
                if (skippedUnit == null)
                {
                    // GetOrAdd creates the inner dictionaries on first use. Counts for the same
                    // model under the same system therefore add up, for example three rows of one
                    // unknown model give "x3".
                    var skippedUnitsBySystemName = _skippedUnits.GetOrAdd(systemName).GetOrAdd(UnitTypes.Outdoor);
                    SkippedContext skippedContext;
                    if (!skippedUnitsBySystemName.TryGetValue(outdoorModel, out skippedContext))
                    {
                        skippedContext = new SkippedContext(outdoorModel);
                        skippedUnitsBySystemName.Add(outdoorModel, skippedContext);
                    }

                    skippedContext.Count++;

                    return false;
                }

                return true;
            }

            public bool IndoorExist(string systemName, string indoorModel, out TSOIndoor indoorDataObject)
            {
                // The out value is null whenever this returns false.
                indoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel);
                if (indoorDataObject == null)
                {
                    var skippedUnitsBySystemName = _skippedUnits.GetOrAdd(systemName).GetOrAdd(UnitTypes.Indoor);
                    SkippedContext skippedContext;
                    if (!skippedUnitsBySystemName.TryGetValue(indoorModel, out skippedContext))
                    {
                        skippedContext = new SkippedContext(indoorModel);
                        skippedUnitsBySystemName.Add(indoorModel, skippedContext);
                    }

                    skippedContext.Count++;

                    return false;
                }

                return true;
            }

            private string GetSkippedUnits(string systemName, UnitTypes unitTypes, int unitsName)
            {
                Dictionary<UnitTypes, Dictionary<string, SkippedContext>> skippedUnitsBySystemName;
                Dictionary<string, SkippedContext> skippedUnitsBySystemNameAndByUnitsTypes;

                if (_skippedUnits.TryGetValue(systemName, out skippedUnitsBySystemName) &&
                    skippedUnitsBySystemName.TryGetValue(unitTypes, out skippedUnitsBySystemNameAndByUnitsTypes))
                {
                    var fieldName = new StringBuilder();
                    fieldName.Append(TSApplication.Instance.translateString(unitsName) + ":");
                    fieldName.Append(Environment.NewLine);

                    foreach (SkippedContext skippedContext in skippedUnitsBySystemNameAndByUnitsTypes.Values)
                    {
                        fieldName.Append("   " + skippedContext.ModelName + "   x" + skippedContext.Count.ToString(CultureInfo.InvariantCulture));
                        fieldName.Append(Environment.NewLine);
                    }

                    return fieldName.ToString();
                }

                // An empty string means this system had no misses of this unit type.
                return string.Empty;
            }

            private sealed class SkippedContext
            {
                public SkippedContext(string modelName)
                {
                    ModelName = modelName;

                    // Count starts at zero, and the caller increments it right after adding the
                    // entry, so a listed model always shows at least x1.
                    Count = 0;
                }

                public int Count { get; internal set; }

                public string ModelName { get; private set; }
            }

            private enum UnitTypes
            {
                Indoor,
                Outdoor
            }

            private readonly Dictionary<string, Dictionary<UnitTypes, Dictionary<string, SkippedContext>>> _skippedUnits =
                new Dictionary<string, Dictionary<UnitTypes, Dictionary<string, SkippedContext>>>();
        }
    }
}
