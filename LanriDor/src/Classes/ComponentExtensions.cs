/*
 * Finds the project view model for a legacy `TSystem` or a `SystemModel`, gets its drawings, and
 * writes on-screen item positions back onto the legacy models. Principle systems have positions
 * made relative to their left-top item and divided by 160. Mounting systems go to the pipe or
 * wiring coordinate helpers, chosen by the active schema. The file also holds the default print
 * settings in the shared `PrintOptions.Current` and a `LengthUnit` type whose standard units are
 * created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design;
using Vrf.Core;

namespace LanriDor.Classes
{
	static class SystemExtensions
	{
		/// <summary>
		/// Searches `TfrmMain.Current.CurrentProject.Systems` for the view model whose model's
		/// `LegacyModel` equals the argument; `First` throws if no system matches.
		/// </summary>
		public static SystemViewModelBase GetSystemViewModel(this LanriDor.TSystem legacySystem)
		{
			return TfrmMain.Current.CurrentProject.Systems.First(viewModel => viewModel.Model.LegacyModel == legacySystem);
		}

		public static SystemViewModelBase GetSystemViewModel(this SystemModel systemModel)
		{
			return TfrmMain.Current.CurrentProject.Systems.First(viewModel => viewModel.Model == systemModel);
		}

		/// <summary>
		/// The view model is looked up at once, but the returned sequence is lazy, so the drawing
		/// lookups run only when it is enumerated.
		/// </summary>
		public static IEnumerable<VrfDrawing> GetDrawings(this LanriDor.TSystem legacySystem)
		{
			return GetDrawings(legacySystem.GetSystemViewModel());
		}

		public static IEnumerable<VrfDrawing> GetDrawings(this SystemModel systemModel)
		{
			return GetDrawings(systemModel.GetSystemViewModel());
		}

		public static void CalculateCoordinates(this LanriDor.TSystem legacySystem, Vrf.Presentation.ActiveSchema activeSchema)
		{
			CalcularteCoordinates(legacySystem.GetSystemViewModel(), activeSchema);
		}

		public static void CalculateCoordinates(this SystemModel systemModel, Vrf.Presentation.ActiveSchema activeSchema)
		{
			CalcularteCoordinates(systemModel.GetSystemViewModel(), activeSchema);
		}

        static IEnumerable<VrfDrawing> GetDrawings(SystemViewModelBase systemViewModel)
        {
            // A container system yields one drawing for itself; any other system is cast to the
            // mounting `SystemViewModel` and yields one drawing per system part, so a view model
            // of neither kind throws when enumeration starts.
            var tmpSystemViewModel = systemViewModel as IViewModelContainer;
            if (tmpSystemViewModel != null)
            {
                yield return DrawingProvider.Drawings.Get(tmpSystemViewModel);
                yield break;
            }

            foreach (var sysPart in ((Vrf.Presentation.ViewModels.Mounting.SystemViewModel)systemViewModel).SystemParts)
                yield return DrawingProvider.Drawings.Get(sysPart);
        }

        /// <summary>
        /// Principle systems ignore `activeSchema` and only have their positions normalized;
        /// everything else must be a mounting `SystemViewModel`, or the cast throws.
        /// </summary>
        static void CalcularteCoordinates(SystemViewModelBase systemViewModel, Vrf.Presentation.ActiveSchema activeSchema)
		{
			var principleSystemViewModel = systemViewModel as Vrf.Presentation.ViewModels.Principle.SystemViewModel;
			if (principleSystemViewModel != null)
			{
				UpdateLocationForLegacyUnitsBeforeExport(principleSystemViewModel);
				return;
			}
			CalculateCoordinates((Vrf.Presentation.ViewModels.Mounting.SystemViewModel)systemViewModel, activeSchema);
		}

		internal static void UpdateLocationForLegacyUnitsBeforeExport(this Vrf.Presentation.ViewModels.Principle.SystemViewModel system)
		{
			// Outdoor, indoor and interface adaptor items, in that order; the query is lazy and
			// runs again for `FirstOrDefault` and for the loop below.
			var items = system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.OutdoorViewModel>()
				.Cast<Vrf.Presentation.ViewModels.Principle.ItemViewModel>()
				.Concat(
					system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.IndoorViewModel>()
					.Cast<Vrf.Presentation.ViewModels.Principle.ItemViewModel>())
				.Concat(
					system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.InterfaceAdaptorViewModel>()
					.Cast<Vrf.Presentation.ViewModels.Principle.ItemViewModel>());

			//: get left-top position
			var firstItem = items.FirstOrDefault();
			// A system with none of these items is left unchanged.
			if (firstItem == null)
				return;
			// The reference point takes the smallest X and the largest Y over all items, so every
			// offset computed below is zero or positive.
			var leftTop = firstItem.Location;
			foreach (var item in items)
			{
				if (item.Location.X < leftTop.X)
					leftTop.X = item.Location.X;
				if (item.Location.Y > leftTop.Y)
					leftTop.Y = item.Location.Y;
			}

			// Each offset is divided by 160. For example, an outdoor unit at (480, 200) with
			// reference (160, 520) gets XPos = 320/160 + 0.5 = 2.5 and YPos = 320/160 = 2.
			foreach (var model in system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.OutdoorViewModel>())
			{
				var legacyModel = (TImageObject)model.Model.LegacyModel;
				legacyModel.XPos = (float)((model.Location.X - leftTop.X) / 160.0) + 0.5f;
				legacyModel.YPos = (float)((leftTop.Y - model.Location.Y) / 160.0);
			}
			// Indoor units get the same scaling with no X shift.
			foreach (var model in system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.IndoorViewModel>())
			{
				var legacyModel = (TImageObject)model.Model.LegacyModel;
				legacyModel.XPos = (float)((model.Location.X - leftTop.X) / 160.0);
				legacyModel.YPos = (float)((leftTop.Y - model.Location.Y) / 160.0);
			}
			// Adaptors use their legacy model without a cast, write to lowercase `x`/`y`, and have
			// X shifted by 0.05 instead of 0.5.
			foreach (var model in system.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.InterfaceAdaptorViewModel>())
			{
				var legacyModel = model.Model.LegacyModel;
				legacyModel.x = (float)((model.Location.X - leftTop.X) / 160.0) + 0.05f;
				legacyModel.y = (float)((leftTop.Y - model.Location.Y) / 160.0);
			}
		}

		/// <summary>
		/// Mounting uses the main pipe and wiring uses the main wire; any other schema value does
		/// nothing.
		/// </summary>
		internal static void CalculateCoordinates(this Vrf.Presentation.ViewModels.Mounting.SystemViewModel system, Vrf.Presentation.ActiveSchema printSchema)
		{
			switch (printSchema)
			{
				case Vrf.Presentation.ActiveSchema.Mounting:
					var mainPipe = system.Model.GetMainPipe();
					CoordinatesCalculation.Calculate(system.Model.LegacyModel, mainPipe);
					break;
				case Vrf.Presentation.ActiveSchema.Wiring:
					var mainWire = system.Model.GetMainWire();
					PrintingWiresHelper.TransformWiringCoordinates(system.Model.LegacyModel, mainWire);

					break;
			}
		}
	}

    /// <summary>
    /// A value type, so reading `Current` returns a copy: to change a setting, copy `Current`, edit
    /// the copy, and assign it back.
    /// </summary>
    public struct PrintOptions : VrfPrintExtension.IPrintOptions
    {
        #region ScaleOption
        /// <summary>
        /// States that `DrawingValue` in `DrawingUnits` is drawn as `PageValue` in `PageUnits`; the
        /// default is 1 m to 1 cm.
        /// </summary>
        internal struct ScaleOption
        {
            public double DrawingValue { get; set; }
            public LengthUnit DrawingUnits { get; set; }

            public double PageValue { get; set; }
            public LengthUnit PageUnits { get; set; }
        }
        #endregion

        #region TableItemOption
        /// <summary>
        /// Switches for which tables are included; all are on by default.
        /// </summary>
        internal struct TableItemOption
        {
            public bool PipeWork { get; set; }
            public bool Wires { get; set; }
            public bool AdditionalCharge { get; set; }
            public bool LimitDensity { get; set; }
            public bool TotalAmountOfRefrigerant { get; set; }
        }
        #endregion

        public bool Piping { get; set; }

        public bool Description { get; set; }

        public bool Wiring { get; set; }

        public bool Power { get; set; }

        public bool InfoSeperatePage { get; set; }

        public bool MountingPiping { get; set; }

        public bool MountingWiring { get; set; }

        public bool CoverPage { get; set; }

        public bool Selection { get; set; }

        public bool CalculationResults { get; set; }

        public bool ProjectWiring { get; set; }

        public bool EquipmentList { get; set; }

        public bool SummaryEquipmentList { get; set; }

        public bool PriceList { get; set; }

        public bool FitToPage { get; set; }

        /// <summary>
        /// Not set by the defaults, so it starts at 0.
        /// </summary>
        public float PageScale { get; set; }

        internal ScaleOption ScaleOptions { get; set; }

        internal TableItemOption TableItemOptions { get; set; }

        /// <summary>
        /// Runs once before `Current` is first used and turns on every boolean option.
        /// </summary>
        static PrintOptions()
        {
            // Default options
            Current = new PrintOptions()
            {
                Piping = true,

                CalculationResults = true,

                CoverPage = true,

                Description = true,

                EquipmentList = true,

                SummaryEquipmentList = true,

                FitToPage = true,

                InfoSeperatePage = true,

                MountingPiping = true,

                MountingWiring = true,

                Power = true,

                PriceList = true,

                ProjectWiring = true,

                Selection = true,

                Wiring = true,

                ScaleOptions = new ScaleOption
                {
                    DrawingValue = 1,
                    DrawingUnits = LengthUnit.Meter,
                    PageValue = 1,
                    PageUnits = LengthUnit.Centimeter
                },

                TableItemOptions = new TableItemOption
                {
                    PipeWork = true,
                    Wires = true,
                    AdditionalCharge = true,
                    LimitDensity = true,
                    TotalAmountOfRefrigerant = true
                }
            };
        }

        /// <summary>
        /// Shared by all callers, and replaced as a whole because the type is a struct.
        /// </summary>
        internal static PrintOptions Current { get; set; }
    }    

	/// <summary>
	/// A named length unit that converts to meters with a fixed factor.
	/// </summary>
	public sealed class LengthUnit
	{
		/// <summary>
		/// The setters reject null or empty text, but the constructor stores `name` and `symbol` as
		/// given.
		/// </summary>
		public LengthUnit(string name, string symbol, float meterFactor)
		{
			_name = name;
			_symbol = symbol;
			_meterFactor = meterFactor;
		}

		#region Units

		public string Name
		{
			get { return _name; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("Invalid unit name", "value");
				_name = value;
			}
		}
		public string Symbol
		{
			get { return _symbol; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("Invalid unit symbol", "value");
				_symbol = value;
			}
		}
		/// <summary>
		/// Meters in one unit; it is `readonly`, so it is fixed after construction.
		/// </summary>
		public float MeterFactor { get { return _meterFactor; } }
		#endregion

		#region Helpers functions

		/// <summary>
		/// Multiplies by the factor, for example 5 inches × 0.0254 = 0.127 m.
		/// </summary>
		public float ToMeters(float length)
		{
			return length * MeterFactor;
		}

		public override string ToString()
		{
			// The symbol is used as the display text, for example "cm".
			return Symbol;
		}

		#endregion
		#region Standart lenght units

		public static LengthUnit Millimeter
		{
			// Created on first access and then reused, so every caller shares one instance, and a
			// renamed `Name` or `Symbol` is seen everywhere.
			get { return _millimeter ?? (_millimeter = new LengthUnit("Millimeter", "mm", 0.001f)); }
		}

		public static LengthUnit Centimeter
		{
			get { return _centimeter ?? (_centimeter = new LengthUnit("Centimeter", "cm", 0.01f)); }
		}

		public static LengthUnit Meter
		{
			get { return _meter ?? (_meter = new LengthUnit("Meter", "m", 1)); }
		}

		public static LengthUnit Kilometer
		{
			get { return _kilometer ?? (_kilometer = new LengthUnit("Kilometer", "km", 1000)); }
		}
		public static LengthUnit Inch
		{
			get { return _inch ?? (_inch = new LengthUnit("Inch", "in", 0.0254f)); }
		}
		public static LengthUnit Foot
		{
			get { return _foot ?? (_foot = new LengthUnit("Foot", "ft", 0.3048f)); }
		}
		public static LengthUnit Yard
		{
			get { return _yard ?? (_yard = new LengthUnit("Yard", "yd", 0.9144f)); }
		}
		public static LengthUnit Mile
		{
			get { return _mile ?? (_mile = new LengthUnit("Mile", "mi", 1609.344f)); }
		}
		#endregion

		#region Fields
		string _name;
		string _symbol;
		readonly float _meterFactor;

		/// <summary>
		/// Backing fields for the standard units; each stays null until its property is first read.
		/// </summary>
		static LengthUnit _millimeter;
		static LengthUnit _centimeter;
		static LengthUnit _meter;
		static LengthUnit _kilometer;
		static LengthUnit _inch;
		static LengthUnit _foot;
		static LengthUnit _yard;
		static LengthUnit _mile;
		#endregion

	}

}
