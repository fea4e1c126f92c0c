namespace Talvato.CalculationObjects
{
    /// <summary>
    /// 室外機小結果を保存するクラス
    /// </summary>
    public class PACResultOutdoorUnit
    {
        /// <summary>
        /// 室外機容積風量
        /// </summary>
        public decimal VolumeWindQuantity;
        /// <summary>
        /// 室外機ファン入力
        /// </summary>
        public decimal FanInput;
        /// <summary>
        /// 室外機ファン回転数
        /// </summary>
        public decimal FanRPM;
        /// <summary>
        /// 室外機質量風量
        /// </summary>
        public decimal WindQuantity;
        /// <summary>
        /// This is a public field, so any holder can replace or clear the unit reference at any
        /// time.
        /// </summary>
        public PACOutdoorUnit OutdoorUnit;

        /// <summary>
        /// Every figure starts at zero and OutdoorUnit starts null. A caller must assign
        /// OutdoorUnit before reading through it, or the access throws NullReferenceException.
        /// </summary>
        public PACResultOutdoorUnit()
        {
            VolumeWindQuantity = 0;
            FanInput = 0;
            FanRPM = 0;
            WindQuantity = 0;
            OutdoorUnit = null;
        }
    }
}
