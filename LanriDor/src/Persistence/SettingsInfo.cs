/*
 * Snapshots the static settings held in TIndicationSettings and TDeclarations into a serializable
 * object. Field initializers read those statics whenever an instance is created, and ApplySettings
 * writes the stored values back.
 */
using System;

namespace LanriDor.Persistence
{
    [Serializable]
    public sealed class SettingsInfo
    {
        public bool EuPipeSizes = TIndicationSettings.EU_Pipe_Sizes;
        public bool ShowRoomNames = TIndicationSettings.ShowRoomNames;
        public bool En127351PipeSizes = TIndicationSettings.EN12735_1_Pipe_Sizes;
        public string PrintImagePath = TDeclarations.PrintImagePath;
        public int SinglePhase = TIndicationSettings.singlePhase;
        public int ThreePhase = TIndicationSettings.threePhase;
        /// <summary>
        /// Only the array reference is copied, so the snapshot and TIndicationSettings share one
        /// array and later element edits show in both.
        /// </summary>
        public int[] BackgroundColors = TIndicationSettings.BackgroundColors;
        public bool AutoSaveEnabled = TIndicationSettings.AutoSaveEnabled;
        public int AutoSaveInternal = TIndicationSettings.AutoSaveInternal;
        public bool CapacityRatioLimitationEnabled = TIndicationSettings.CapacityRatioLimitationEnabled;
        public int CurrencyCultureId = TIndicationSettings.CurrencyCultureId;
        public bool IncludeLorvolinLogo = TIndicationSettings.IncludeLorvolinLogo;

        private SettingsInfo()
        {

        }

        /// <summary>
        /// With the constructor private, this is the only way outside code gets a fresh snapshot.
        /// </summary>
        public static SettingsInfo GetInstance()
        {
            return new SettingsInfo();
        }

        public void ApplySettings()
        {
            TIndicationSettings.ShowRoomNames = ShowRoomNames;
            TIndicationSettings.EU_Pipe_Sizes = EuPipeSizes;
            // EU sizes take priority: if both flags are saved as true, EU stays on and EN 12735-1
            // is turned off.
            TIndicationSettings.EN12735_1_Pipe_Sizes = !TIndicationSettings.EU_Pipe_Sizes && En127351PipeSizes;
            TDeclarations.PrintImagePath = PrintImagePath;
            TIndicationSettings.singlePhase = SinglePhase;
            TIndicationSettings.threePhase = ThreePhase;
            TIndicationSettings.BackgroundColors = BackgroundColors;
            TIndicationSettings.AutoSaveEnabled = AutoSaveEnabled;
            TIndicationSettings.IncludeLorvolinLogo = IncludeLorvolinLogo;
            TIndicationSettings.AutoSaveInternal = AutoSaveInternal;
            TIndicationSettings.CapacityRatioLimitationEnabled = CapacityRatioLimitationEnabled;
            TIndicationSettings.CurrencyCultureId = CurrencyCultureId;
            // Called last so it sees the CurrencyCultureId assigned just above.
            TIndicationSettings.SetCurrencyInfo();
        }
    }
}
