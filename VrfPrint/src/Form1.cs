/*
 * Builds a fixed sample report request and hands it to VrfReport.Run, either from the form's
 * button or, through the public static GetEtalonData, from elsewhere in the program. GetEtalonData
 * sets the project metadata, logos and print options, then creates two systems and fills each
 * through helpers that add summary totals, diagrams, outdoor units and indoor units. The unit
 * collections are then copied into each system's equipment and price lists, and both systems are
 * registered for the equipment and price sections. Images are read from relative file paths, so
 * those files must be in the process's working directory.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vrf.Report;
using Vrf.Report.Dto;
using VrfPrint.providers;

#endregion

namespace VrfPrint
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click builds a new request and a new translation provider, so every run reads the
        /// images from disk again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var tp = new VrfTranslationProvider();
            VrfReport.Run(GetEtalonData(), tp, null);
        }


        public static ReportRequest GetEtalonData()
        {
            var request = new ReportRequest();

            request.Metadata.SetAuthor("John Sample");
            request.Metadata.SetNumberOfSystems("3");
            request.Metadata.SetProjectName("demo project");
            request.Metadata.SetVrfVersion("7.0");
            // Image.FromFile resolves a relative path against the current working directory and
            // throws FileNotFoundException if the file is absent, which stops the request from
            // being built.
            request.LorvolinLogo = Image.FromFile("Aircon_logo.bmp");
            request.CustomerLogo = Image.FromFile("BM.jpg");
            request.SetProjectVersion("7.0.0");
            // Every section of the report is switched on, so the sample shows them all.
            request.PrintOptions = new MetaPrintOptions { WholeSelection = true, Selection = true, EquipmentList = true, PriceList = true,
                CalculationResults = true, HasWarnings = true, Description = true };
            var s = new ReportSystem();
            request.Systems.Add(s);
            s.SetName("Demo System1");
            // Id must be set before InitDiagrams, which stamps each diagram with it, so system 1's
            // diagrams get id 1.
            s.Id = 1;
            s.Selection = true;
            s.PowerWiring = true;

            FillTotalInfo(s);
            InitDiagrams(s.Diagrams, s.Id);
            // System 1 gets 10 outdoor units and 1 indoor unit, so its equipment and price lists
            // each end up with 11 entries, with the indoor first.
            InitOutdoors(s.Outdoors, 10);
            InitIndoors(s.Indoors, 1);
            // Equipments and PriceList get separate lists but hold the same unit objects, so a
            // change to one unit appears in both sections.
            s.Equipments.AddRange(GetReportUnitList(s.Indoors));
            s.Equipments.AddRange(GetReportUnitList(s.Outdoors));
            s.PriceList.AddRange(GetReportUnitList(s.Indoors));
            s.PriceList.AddRange(GetReportUnitList(s.Outdoors));

            var w= new ReportWarning();
            w.SetSystemName("system1");
            w.SetWarningText("This is a system warning 1"+Environment.NewLine+"warning2");
            s.Warnings.Add(w);

            var s1 = new ReportSystem();
            request.Systems.Add(s1);
            s1.SetName("Demo System 2");
            FillTotalInfo(s1);
            s1.Id = 2;
            s1.Selection = true;
            s1.PowerWiring = true;
            InitOutdoors(s1.Outdoors, 3);
            InitDiagrams(s1.Diagrams, s1.Id);
            // System 2 gets 3 outdoors and 60 indoors, which gives 63 entries in each of its
            // lists.
            InitIndoors(s1.Indoors, 60);
            s1.Equipments.AddRange(GetReportUnitList(s1.Indoors));
            s1.Equipments.AddRange(GetReportUnitList(s1.Outdoors));
            s1.PriceList.AddRange(GetReportUnitList(s1.Indoors));
            s1.PriceList.AddRange(GetReportUnitList(s1.Outdoors));
            // System 2 carries no warnings collection at all, rather than an empty one.
            s1.Warnings = null;

            // Both sections hold the same two system objects as Systems, in the same order.
            request.EquipmentSystems.AddRange(request.Systems);
            request.PriceSystems.AddRange(request.Systems);
            return request;
        }

        /// <summary>
        /// Copies each element into a new List&lt;ReportUnit&gt;, so lists of indoor or outdoor
        /// units can be added to collections of the base type. An empty input gives an empty list.
        /// </summary>
        private static IEnumerable<ReportUnit> GetReportUnitList<T>(List<T> list) where T : ReportUnit
        {
            var collection = new List<ReportUnit>();

            foreach (var s in list)
            {
                collection.Add(s);
            }
            return collection;
        }

        private static void FillTotalInfo(ReportSystem system)
        {
            // Values are passed as ready-formatted text with units and a comma as decimal
            // separator, and every system gets the same totals.
            system.SetCapacityRatio("42,0 %");
            system.SetOutdoorTemperatureHumidityCooling("35,0 °C");
            system.SetOutdoorTemperatureHumidityHeating("7,0 °C; 87 %");
            system.SetAdditionalCharge("0,00 kg");
            system.SetLimitDensity("0,00 kg");
            system.SetOutdoorTotalsCooling("9,40 kW");
            system.SetOutdoorTotalsHeating("10,70 kW");
            system.SetIndoorTotalsCooling("9,70 kW");
            system.SetIndoorTotalsSensible("7,92 kW");
            system.SetIndoorTotalsHeating("10,70 kW");
        }

        private static void InitIndoors(ReportIndoors indoors, int count)
        {
            // The loop index feeds the quantity and the power wiring model, so with count 3 the
            // quantities are 0, 1 and 2 and the models are Model 0 to Model 2.
            for (var i = 0; i < count; i++)
            {
                // A picture is loaded for each unit and again for its power wiring, so 60 indoors
                // read image1.bmp 120 times.
                var indoor = new ReportIndoor();

                indoor.Picture = System.Drawing.Image.FromFile("image1.bmp");

                // Cooling and heating get separate group objects that hold the same values.
                var cooling = new VrfCapacityGroup();
                cooling.SetNominal("2.0");
                cooling.SetConditionDegree("2");
                cooling.SetConditionPercent("60%");
                cooling.SetCorrectedSensible("2.1");
                cooling.SetCorrectedTotal("50");


                var heating = new VrfCapacityGroup();
                heating.SetNominal("2.0");
                heating.SetConditionDegree("2");
                heating.SetConditionPercent("60%");
                heating.SetCorrectedSensible("2.1");
                heating.SetCorrectedTotal("50");


                indoor.Cooling = cooling;
                indoor.Heating = heating;


                indoor.SetHeight("7.6");
                indoor.SetLength("8.0");
                indoor.SetModel("SBN-751");
                indoor.SetType("Test");
                indoor.RoomName = "r1";

                var controlSystem = new VrfControlSystem();
                // Environment.NewLine puts two remote controller entries on separate lines within
                // one field.
                controlSystem.SetRc("CZ-RE2C2"+Environment.NewLine + "CZ-RE2C2");
                controlSystem.SetRs("CZ-RS23C");
                controlSystem.SetT10(false);
                indoor.ControlSystem = controlSystem;

                indoor.SetCode("A");
                indoor.SetQty(i.ToString());
                indoor.SetPrice("100.0");

                var accessories = new VrfAccessories();
                accessories.SetExpansionValue("Test777");
                accessories.SetPanel("Panel_test");
                accessories.SetTemperatureControl("789");
                indoor.Accessories = accessories;

                var powerWire = new VrfPowerWiring();
                powerWire.SetModel("Model " + i);
                powerWire.SetConnections("888");
                powerWire.SetFuse("888");
                powerWire.SetInputPower("888");
                powerWire.SetRunningCurrent("888");
                powerWire.SetVoltage("220 V");
                powerWire.Picture = System.Drawing.Image.FromFile("image1.bmp");
                indoor.PowerWiring = powerWire;

                InitDescriptionIndoor(indoor);
                InitElectricalTableIndoor(indoor);
                indoors.Add(indoor);
            }
        }



        /// <summary>
        /// Each outdoor is added to the collection before it is filled. Because the object is added
        /// by reference, the later settings still show up in the collection.
        /// </summary>
        private static void InitOutdoors(ReportOutdoors outdoors, int count)
        {
            for (var i = 0; i < count; i++)
            {
                var outDoor = new ReportOutdoor();
                outDoor.Picture = System.Drawing.Image.FromFile("image1.bmp");
                outdoors.Add(outDoor);

                var capacityRatio = new VrfCapacityRatio();
                capacityRatio.SetCorrectedColling("22 W");
                capacityRatio.SetCorrectedHeating("75 W");
                capacityRatio.SetPowerAvailable("784 W");
                capacityRatio.SetVoltage("220 V");
                outDoor.CapacityRatio = capacityRatio;

                var dimensions = new VrfDimensions();
                dimensions.SetDepth("12");
                dimensions.SetHeight("42");
                dimensions.SetLength("78");
                outDoor.Dimensions = dimensions;

                var powerWire = new VrfPowerWiring();
                powerWire.SetModel("OModel " + i);
                powerWire.SetConnections("777");
                powerWire.SetFuse("777");
                powerWire.SetInputPower("777");
                powerWire.SetRunningCurrent("777");
                powerWire.SetVoltage("220 V");
                powerWire.Picture = System.Drawing.Image.FromFile("image1.bmp");
                outDoor.PowerWiring = powerWire;

                var d = new VrfTextCoolingMode();
                d.EnergyER = "3.50";
                d.SetNominalCoolingCapacity("50.0 kW");
                outDoor.CoolingModeDescription = d;

                var d1 = new VrfTextHeatingMode();
                d1.COP = "3.860";
                d1.SetHeatingCapacity("56.0 kW");
                outDoor.HeatingModeDescription = d1;

                var txtPar = new VrfTextParameters();
                txtPar.SetAirFlowVolume("14640 mm");
                txtPar.RefrigerantTubingJoint = "28/16 mm";
                txtPar.SetSupplyVoltage("240 V");
                outDoor.Parameters = txtPar;
                
                // The model text also takes the loop index, so the outdoors in each system are
                // numbered from 0.
                outDoor.SetModel("Nissan "+i);
            }
        }

        /// <summary>
        /// Both bitmaps stay null, so the three diagrams carry only their type and system id, with
        /// no image.
        /// </summary>
        private static void InitDiagrams(ReportDiagrams diagrams, int systemId)
        {
            Bitmap bmp = null;
            Bitmap bmp1 = null;

            diagrams.Add(new ReportDiagram(DiagramType.CoolingCapacity, bmp, systemId));
            diagrams.Add(new ReportDiagram(DiagramType.HeatingCapacity, bmp1, systemId));
            diagrams.Add(new ReportDiagram(DiagramType.SystemSchema, bmp, systemId));
        }

        private static void InitElectricalTableIndoor(ReportIndoor indoor)
        {
        }

        private static void InitElectricalTableOutdoor(ReportOutdoor outdoor)
        {

        }

        private static void InitDescriptionIndoor(ReportIndoor indoor)
        {
            var tech = new ReportDescriptionTechnicalData();
            tech.SetDimensionsOfUnit("777");
            tech.SetNominalCoolingCapacity("788");
            tech.SetNominalHeatingCapacity("741");
            indoor.DescriptionTechnicalDataIndoor = tech;
            indoor.DescriptionTechnicalDataIndoor= new ReportDescriptionTechnicalData();
            indoor.DescriptionTechnicalDataIndoor.SetDimensionsOfUnit("777");
            indoor.DescriptionTechnicalDataIndoor.SetNominalCoolingCapacity("788");
            indoor.DescriptionTechnicalDataIndoor.SetNominalHeatingCapacity("741");
        }
    }
}
