/*
 * Adapts legacy project and system objects for printing and reporting. PrintDagramWraper builds a
 * DevExpress printing system with one landscape A4 link. The link's detail area is drawn by a
 * caller-supplied PrintPiping delegate when GetPrintSystem generates the document.
 * PrintEquipmentItem turns loosely typed equipment fields into a ReportEquipmentItem with a
 * formatted price and quantity. ProjectWraper wraps a TProject and builds VrfPowerWiring rows for
 * indoor units, interface adaptors and outdoor units, reading capacity and phase data from the
 * application's shared TALVATOData.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using Vrf.Core;
using Vrf.Report.Dto;
using Vrf.Report.Internals;
using VrfPrintExtension.Internals;
using LanriDor;

namespace VrfPrintExtension.Adapters.DataSystem
{
	public class PrintDagramWraper : IDisposable
    {
		private IContainer components;
		private TSystem _system;
	    private PrintingSystem _printSystem;
	    /// <summary>
	    /// The only link registered with the printing system; its CreateDetailArea event is where
	    /// all printed content is drawn.
	    /// </summary>
	    private Link _linkArea;

        public PrintDagramWraper(TSystem system, Margins margins)
        {
            this._system = system;
            this.InitializeComponent(margins);
        }

		/// <summary>
		/// The components container owns both the printing system and the link, and the link is
		/// added to the printing system's Links before its page settings and area handler are set.
		/// </summary>
		private void InitializeComponent(Margins margins)
        {
            this.components = new Container();
            this._printSystem = new PrintingSystem(this.components);
            ((ISupportInitialize)this._printSystem).BeginInit();
            this._linkArea = new Link(this.components);

            this._printSystem.Links.AddRange(new object[] { this._linkArea });

            this._printSystem.Graph.Font = new Font("Arial", 9);

            this._linkArea.PaperKind = PaperKind.A4;
            this._linkArea.Landscape = true;
            this._linkArea.Margins = new Margins(100, 50, 100, 100);
            this._linkArea.Margins = margins;
            this._linkArea.CreateDetailArea += new CreateAreaEventHandler(this.PrintDiagram);
        }

        /// <summary>
        /// Handler for the link's detail area that forwards to PrintPiping with the wrapped system,
        /// so PrintPiping must be assigned before GetPrintSystem is called or the invocation throws
        /// NullReferenceException.
        /// </summary>
        void PrintDiagram(object sender, CreateAreaEventArgs e)
        {
            this.PrintPiping(e, this._system);
        }

        public PrintingSystem GetPrintSystem()
        {
            // CreateDocument raises CreateDetailArea, which runs PrintDiagram and so PrintPiping,
            // filling the printing system that is returned next.
            this._linkArea.CreateDocument();
            return this._printSystem;
        }

	    public PrintPipingHendler PrintPiping { get; set; }

	    /// <summary>
	    /// Signature of the drawing callback: the event arguments carry the graphics for the detail
	    /// area, and the system is the one passed to the constructor.
	    /// </summary>
	    public delegate void PrintPipingHendler(CreateAreaEventArgs e, TSystem system);

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }




	public class PrintEquipmentItem
    {
        public string Code { get; set; }

        public string Type { get; set; }

        public double? Qty { get; set; }

        public string Format { get; set; } 

        public string Model { get; set; }

        public string Price { get; set; }

        public GroupOrder GroupOrder { get; set; }

        public ReportEquipmentItem GetEquipmentItem()
        {
            var result = new ReportEquipmentItem();

            result.SetCode(Code);
            result.SetModel(Model);

            // The currency symbol goes after the price when IsoOutput is set; for example, with
            // symbol "$" and price "120" this gives "120 $", otherwise "$ 120".
            result.SetPrice(string.Format(TIndicationSettings.CurrencyInfo.IsoOutput ? "{1} {0}" : "{0} {1}",
                                                       TIndicationSettings.CurrencyInfo.Symbol,
                                                       Price));
            string qty = string.Empty;

            // A null Qty leaves the quantity empty; otherwise Format, when given, is applied with
            // Qty as {0}, e.g. "{0:0.0}" with 2.5 gives "2.5".
            if(Qty.HasValue)
            {
                qty = string.IsNullOrEmpty(Format) ? Qty.ToString() : string.Format(Format, Qty);
            }

            result.SetQty(qty);

            result.SetType(Type);

            return result;
        }

    }


    public class ProjectWraper
    {
        private TProject _project;

        /// <summary>
        /// Shared application instance whose TALVATOData supplies the capacity and phase lookups
        /// below.
        /// </summary>
        private TSApplication Application
        {
            get
            {
                return TSApplication.Instance;
            }
        }

        public ProjectWraper(TProject project)
        {
            this._project = project;
        }

        public TProject LegacyProject
        {
            get
            {
                return _project;
            }
        }


		public float GetCoolingWithFanSpeed(IndoorModel indoor, int fanspeed, SystemModel system)
		{
            return 0f;
		}

        public float GetNominalCapacity(IndoorModel indoorModel, SystemModel system)
        {
            // Nominal capacity is the legacy cooling capacity at fan speed 0, computed against the
            // owning system's legacy model.
            return Application.TALVATOData.GetCoolingWithFanSpeed(indoorModel.LegacyModel, (0), system.LegacyModel);
        }

        /// <summary>
        /// Terminal labels printed in the connections column; the three-phase label is used only
        /// for outdoor units for which Has3Phase is true.
        /// </summary>
        const string SingleConnectionLabel = "L    N";
        const string ThreePhaseConnectionLabel = "L1 L2 L3 N";

	    /// <summary>
	    /// The configured voltage fills {0}; for example, 230 with the single-phase format gives
	    /// "230V/1Ph/50Hz".
	    /// </summary>
	    const string SingleVoltageFormat = "{0}V/1Ph/50Hz";
        const string ThreePhaseVoltageFormat = "{0}V/3Ph + N/50Hz";

        /// <summary>
        /// Indoor rows are always single-phase; running current and input power use two decimals,
        /// e.g. 0.456 becomes "0.46".
        /// </summary>
        public VrfPowerWiring GetVrfPowerWiring(IndoorModel indoorModel)
        {
            VrfPowerWiring unit = new VrfPowerWiring();
            TIndoor indoor = indoorModel.LegacyModel;

            unit.SetConnections(SingleConnectionLabel);
            unit.SetVoltage(string.Format(SingleVoltageFormat, TIndicationSettings.singlePhase));
            unit.SetModel(indoorModel.ModelName);
            unit.SetRunningCurrent(indoor.RunningCurrent.ToString("0.00"));
            unit.SetInputPower(string.Format("{0} {1}", indoor.InputPower.ToString("0.00"),
                                             VrfMeasureManager.GetMeasureString(VrfMeasures.Watt)));
            unit.SetFuse(indoor.FusedIsolator);

            // The picture falls back in order: a registered image for the model name, then the
            // indoor's own data image, then a thumbnail generated from the legacy data.
            unit.Picture = ImageManager.Instance.GetImage(unit.Model.Value) ?? indoorModel.Data.IndoorImage;
            unit.Picture = unit.Picture ?? TImages.GetIndoorImageThumbnail(TSApplication.Instance.TALVATOData, indoorModel.Data.model, 0f);

            return unit;
        }

        public VrfPowerWiring GetVrfPowerWiring(InterfaceAdaptorModel adaptor)
        {
            VrfPowerWiring unit = new VrfPowerWiring();


            // Adaptor rows get a fixed connection label and single-phase voltage but no current,
            // power or fuse; the built-in adaptor bitmap is used when no image is registered for
            // the model.
            unit.Picture = ImageManager.Instance.GetImage(adaptor.ModelName) ?? TDXFPrinter.INT_ADAPTbmp;
            unit.SetModel(adaptor.ModelName);
            unit.SetConnections("1 2 3  CN1");
            unit.SetVoltage(string.Format(SingleVoltageFormat, TIndicationSettings.singlePhase));

            return unit;
        }

        public VrfPowerWiring GetVrfPowerWiring(OutdoorModel outdoorModel)
        {
            VrfPowerWiring unit = new VrfPowerWiring();
            TOutdoor outdoor = outdoorModel.LegacyModel;
            // Phase is looked up here and again inside GetVoltageString with the same system and
            // model name, so the connection label and voltage agree.
            bool has3Phase = Has3Phase(outdoorModel);

            unit.SetVoltage(GetVoltageString(outdoorModel));
            unit.SetConnections(has3Phase ? ThreePhaseConnectionLabel : SingleConnectionLabel);
            unit.SetModel(outdoorModel.ModelName);
            unit.SetFuse(outdoor.OutdoorDataObject.fuse.ToString());
            unit.Picture = ImageManager.Instance.GetImage(unit.Model.Value) ??  outdoorModel.Image;

            return unit;
        }

        public bool Has3Phase(OutdoorModel outdoor)
        {
            var system = outdoor.SystemModel.LegacyModel;
            // Whether an outdoor is three-phase is decided per model within its owning system, so
            // the lookup passes the system's legacy model.
            return Application.TALVATOData.isOutdoor3Phase(system, outdoor.ModelName);
        }

        public string GetVoltageString(OutdoorModel outdoor)
        {
            if(!Has3Phase(outdoor))
            {
                return string.Format(SingleVoltageFormat, TIndicationSettings.singlePhase);
            }
            return string.Format(ThreePhaseVoltageFormat, TIndicationSettings.threePhase);
        }
    }
}
