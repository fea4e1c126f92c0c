/*
 * Holds process-wide static display switches, plan colours and application settings that other
 * code reads and writes directly. Currency settings are seeded from the application's
 * region-specific values when the type first initialises. The auto-save settings raise
 * AutoSaveSettingsChanged whenever either one actually changes.
 */
using System;
using System.Drawing;

namespace LanriDor
{
	public class TIndicationSettings
	{
		public static bool ShowBranchModels = false;
		public static bool ShowIndoorUnitModels = false;
		public static bool ShowPipeCodes = false;
            public static bool ShowCooling = true;

		// dont have to make static but if you want to change the 
		// colour of all objects on the plan
		public static Color PipeSelectionColour = Color.Red;
            public static Color SystemBoundryColour = Color.Lime;
            public static Color GridSelectionColour = Color.Magenta;
            public static Color ThreePipeColor = Color.Black;
            public static Color TwoPipeColor = Color.Black;
            public static Color HighlightZeroLengthPipeColor = Color.Orange;
            public static int[] BackgroundColors = new int[3];

            public static bool ShowRoomNames = false;
            public static bool EU_Pipe_Sizes = true;
            public static bool EN12735_1_Pipe_Sizes = false;
            public static bool HideGrid = false;
            public static bool IncludeLorvolinLogo = false;
            public static bool CapacityRatioLimitationEnabled = true;
            public static int singlePhase = 230;
            public static int threePhase = 400;
            /// <summary>
            /// Read during static initialisation, so TSApplication.Instance and its data must be
            /// ready before this class is first touched. It must also stay above _currencyInfo,
            /// because field initialisers run in textual order and that initialiser reads this
            /// value.
            /// </summary>
            public static int CurrencyCultureId = TSApplication.Instance.TALVATOData.RegionSpecificValues.CurrencyDefaultCultureId;
            /// <summary>
            /// Sets the currency settings based on the region specific values.
            /// </summary>
            public static void SetCurrencyInfo()
            {
                // Rebuilds the currency from the current culture id; the property setter then
                // writes the same id back.
                CurrencyInfo = new Vrf.Core.CurrencyInfo(CurrencyCultureId) { IsoOutput = TSApplication.Instance.TALVATOData.RegionSpecificValues.CurrencySymbolIsoOutput };
            }
            public static Vrf.Core.CurrencyInfo CurrencyInfo
            {
                get { return _currencyInfo; }
                set
                {
                    _currencyInfo = value;
                    // Keeps CurrencyCultureId in step with whichever currency object was assigned.
                    CurrencyCultureId = value.CultureId;
                }
            }
        /// <summary>
        /// Raised with a null sender because the settings are static.
        /// </summary>
        public static event EventHandler<EventArgs> AutoSaveSettingsChanged;

        private static bool _autoSaveEnabled = true;
        public static bool AutoSaveEnabled
        {
            get { return _autoSaveEnabled; }
            set
            {
                // Assigning the current value raises no event.
                if (_autoSaveEnabled != value)
                {
                    _autoSaveEnabled = value;
                    OnAutoSaveSettingsChanged(EventArgs.Empty);
                }
            }
        }

        private static int _autoSaveInternal = 5;
        public static int AutoSaveInternal
        {
            get { return _autoSaveInternal; }
            set
            {
                if (_autoSaveInternal != value)
                {
                    _autoSaveInternal = value;
                    OnAutoSaveSettingsChanged(EventArgs.Empty);
                }
            }
        }
        private static Vrf.Core.CurrencyInfo _currencyInfo = new Vrf.Core.CurrencyInfo(CurrencyCultureId) {IsoOutput = TSApplication.Instance.TALVATOData.RegionSpecificValues.CurrencySymbolIsoOutput};

        public static Pen GetPen(Color color)
        {
            // Each call allocates a new Pen, which the caller owns and should dispose.
            return new Pen(color);
        }

        private static void OnAutoSaveSettingsChanged(EventArgs e)
        {
            // Copying to a local avoids a race in which the last handler unsubscribes between the
            // null check and the call.
            EventHandler<EventArgs> handler = AutoSaveSettingsChanged;
            if (handler != null) handler(null, e);
        }

        /// <summary>
        /// Built once at type initialisation from the internal files directory, using a backslash
        /// separator.
        /// </summary>
        public static string settingsFile = CompanyRelatedConstants.InternalFilesDirectory + @"\settings.cfg";
	}
}
