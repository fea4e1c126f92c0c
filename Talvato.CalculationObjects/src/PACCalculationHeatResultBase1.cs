/*
 * Holds heating-side results after the first correction stage. It adds pressures, enthalpies, a ΔE
 * correction value and a refrigerant value to the common results inherited from
 * PACCalculationResultBase. Each member is a decimal behind a get/set property with no checks, so
 * it returns whatever the calculation code last stored. PACCalculationHeatResultBase2 extends this
 * class for the second stage.
 */
namespace Talvato.CalculationObjects
{
    /// <summary>
    /// 1段目補正後の計算結果持つクラス 加熱用
    /// </summary>
    public class PACCalculationHeatResultBase1 : PACCalculationResultBase
    {
        /// <summary>
        /// Backs OutsideTemperatureEnthalpy; it starts at zero, so a value never set reads as 0
        /// rather than as missing.
        /// </summary>
        protected decimal _outsideTemperatureEnthalpy;
        /// <summary>
        /// The base constructor runs first and creates the empty OutdoorUnitResults list; this body
        /// then zeroes this class's fields, so a new instance reads 0 for each value here.
        /// </summary>
        public PACCalculationHeatResultBase1()
        {
            _outsideTemperatureEnthalpy = default(decimal);
            _lowPressureSaturationEnthalpy = default(decimal);
            _deltaE_Revision = default(decimal);
            _refrigerantRatioCapacity = default(decimal);
            _saveLowPressureSaturationEnthalpy = default(decimal);
            _highPressure = default(decimal);
            _lowPressure = default(decimal);
        }

        /// <summary>
        /// 高圧
        /// 出力一定補正前の数値を持ってくる(暖房のみ)
        /// </summary>
        protected decimal _highPressure;
        /// <summary>
        /// 高圧
        /// 出力一定補正前の数値を持ってくる(暖房のみ)
        /// </summary>
        public decimal HighPressure
        {
            get { return _highPressure; }
            // Any decimal, including zero or a negative number, is stored as given;
            // CompressionRatio in the base class is a separate stored value and is not
            // recalculated when this or LowPressure changes.
            set { _highPressure = value; }
        }

        //冷房・暖房共通プロパティ

        /// <summary>
        /// 低圧
        /// </summary>
        protected decimal _lowPressure;
        /// <summary>
        /// 低圧
        /// </summary>
        public decimal LowPressure
        {
            get { return _lowPressure; }
            set { _lowPressure = value; }
        }
        /// <summary>
        /// 外気乾球温度エンタルピー
        /// </summary>
        public decimal OutsideTemperatureEnthalpy
        {
            get { return _outsideTemperatureEnthalpy; }
            set { _outsideTemperatureEnthalpy = value; }
        }

        /// <summary>
        /// 低圧側飽和エンタルピー
        /// </summary>
        protected decimal _lowPressureSaturationEnthalpy;
        /// <summary>
        /// 低圧側飽和エンタルピー
        /// </summary>
        public decimal LowPressureSaturationEnthalpy
        {
            get { return _lowPressureSaturationEnthalpy; }
            set { _lowPressureSaturationEnthalpy = value; }
        }

        /// <summary>
        /// 出力一定補正前の飽和エンタルピー(#2は不要なので置いていない)
        /// </summary>
        protected decimal _saveLowPressureSaturationEnthalpy;
        /// <summary>
        /// 出力一定補正前の飽和エンタルピー(#2は不要なので置いていない)
        /// </summary>
        public decimal SaveLowPressureSaturationEnthalpy
        {
            get { return _saveLowPressureSaturationEnthalpy; }
            // Kept apart from LowPressureSaturationEnthalpy: writing one never changes the other,
            // so both values can be read side by side.
            set { _saveLowPressureSaturationEnthalpy = value; }
        }

        /// <summary>
        /// △E補正値
        /// </summary>
        protected decimal _deltaE_Revision;
        /// <summary>
        /// △E補正値
        /// </summary>
        public decimal DeltaE_Revision
        {
            get { return _deltaE_Revision; }
            set { _deltaE_Revision = value; }
        }

        /// <summary>
        /// 冷媒比熱容
        /// </summary>
        protected decimal _refrigerantRatioCapacity;
        /// <summary>
        /// 冷媒比熱容
        /// </summary>
        public decimal RefrigerantRatioCapacity
        {
            get { return _refrigerantRatioCapacity; }
            set { _refrigerantRatioCapacity = value; }
        }
    }
}
