/*
 * Defines the abstract base for the shared intermediate results of a calculation. These are air
 * volume and mass flow, saturation temperatures and their differences, compression ratio,
 * compressor and fan inputs, COP, and a list of per-outdoor-unit results. The class only stores
 * values and computes none from another, so ratios and totals are only as consistent as the code
 * that writes them. The heating result classes derive from it and add their stage-specific values.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Talvato.CalculationObjects
{
    /// <summary>
    /// 共通系統の中間計算結果を納めるクラス
    /// 端数処理をしてそのまま出力に反映させる中間データ
    /// </summary>
    public abstract class PACCalculationResultBase
    {
        #region 計算結果
        /// <summary>
        /// 室外機計算結果
        /// </summary>
        protected List<PACResultOutdoorUnit> _outdoorUnitResults;
        /// <summary>
        /// Decimal is used throughout, so stored results keep exact base-10 digits instead of
        /// binary floating-point approximations.
        /// </summary>
        protected decimal _airRatioCapacity;
        protected decimal _outsideVolumeWindQuantity;
        protected decimal _outsideMassQuantity;
        protected decimal _highPressureSaturationTemperature;
        protected decimal _lowPressureSaturationTemperature;
        protected decimal _deltaTc;
        protected decimal _deltaTe;
        /// <summary>
        /// Holds the ratio as given; it is not recomputed from _deltaTc and _deltaTe, so a zero
        /// DeltaTe causes no division here.
        /// </summary>
        protected decimal _deltaTcDivideDeltaTe;
        protected decimal _compressionRatio;
        protected decimal _compCOP;
        protected decimal _compInput;
        /// <summary>
        /// ダブル室外機対応に伴い、室外機1の結果を保存しておくプロパティ
        /// </summary>
        protected decimal _fanInput;
        /// <summary>
        /// 室外機6計算後の室外機入力
        /// </summary>
        protected decimal _outsideInput;
        protected decimal _cop;
        /// <summary>
        /// Leaves every result at zero and the outdoor unit list empty but non-null, so callers can
        /// add entries or enumerate it right after construction.
        /// </summary>
        public PACCalculationResultBase()
        {
            // Cleared first and then replaced below with a fresh list, so each instance gets its
            // own list rather than sharing one with another result.
            _outdoorUnitResults = null;
            _airRatioCapacity = default(decimal);
            _outsideVolumeWindQuantity = default(decimal);
            _outsideMassQuantity = default(decimal);
            _highPressureSaturationTemperature = default(decimal);
            _lowPressureSaturationTemperature = default(decimal);
            _deltaTc = default(decimal);
            _deltaTe = default(decimal);
            _deltaTcDivideDeltaTe = default(decimal);
            _compressionRatio = default(decimal);
            _compCOP = default(decimal);
            _compInput = default(decimal);
            _fanInput = default(decimal);
            _outsideInput = default(decimal);
            _cop = default(decimal);

            _outdoorUnitResults = new List<PACResultOutdoorUnit>();
        }

        /// <summary>
        /// 室外機計算結果
        /// </summary>
        public List<PACResultOutdoorUnit> OutdoorUnitResults
        {
            // Read-only property: outside code cannot swap the list, but it gets the live
            // reference, so adding or removing items changes this result directly.
            get { return _outdoorUnitResults; }
        }

        /// <summary>
        /// 空気比容積
        /// </summary>
        [Description("空気比容積")]
        public decimal AirRatioCapacity
        {
            // In this class only this property carries a DescriptionAttribute, which code reading
            // metadata through TypeDescriptor or reflection can show.
            get { return _airRatioCapacity; }
            set { _airRatioCapacity = value; }
        }

        /// <summary>
        /// 外気容積風量
        /// </summary>
        public decimal OutsideVolumeWindQuantity
        {
            get { return _outsideVolumeWindQuantity; }
            set { _outsideVolumeWindQuantity = value; }
        }

        /// <summary>
        /// 外気質量風量
        /// </summary>
        public decimal OutsideMassQuantity
        {
            get { return _outsideMassQuantity; }
            set { _outsideMassQuantity = value; }
        }

        /// <summary>
        /// 高圧飽和温度
        /// </summary>
        public decimal HighPressureSaturationTemperature
        {
            get { return _highPressureSaturationTemperature; }
            set { _highPressureSaturationTemperature = value; }
        }

        /// <summary>
        /// 低圧飽和温度
        /// </summary>
        public decimal LowPressureSaturationTemperature
        {
            get { return _lowPressureSaturationTemperature; }
            set { _lowPressureSaturationTemperature = value; }
        }

        /// <summary>
        /// 凝縮飽和温度差
        /// </summary>
        public decimal DeltaTc
        {
            get { return _deltaTc; }
            set { _deltaTc = value; }
        }

        /// <summary>
        /// 蒸発飽和温度差
        /// </summary>
        public decimal DeltaTe
        {
            get { return _deltaTe; }
            set { _deltaTe = value; }
        }

        /// <summary>
        /// 凝縮飽和温度差÷蒸発飽和温度差
        /// </summary>
        public decimal DeltaTcDivideDeltaTe
        {
            get { return _deltaTcDivideDeltaTe; }
            set { _deltaTcDivideDeltaTe = value; }
        }

        /// <summary>
        /// 圧縮比
        /// </summary>
        public decimal CompressionRatio
        {
            get { return _compressionRatio; }
            set { _compressionRatio = value; }
        }

        /// <summary>
        /// 圧縮機COP
        /// </summary>
        public decimal CompCOP
        {
            get { return _compCOP; }
            set { _compCOP = value; }
        }

        /// <summary>
        /// 圧縮機入力
        /// </summary>
        public decimal CompInput
        {
            get { return _compInput; }
            set { _compInput = value; }
        }

        /// <summary>
        /// ダブル室外機対応に伴い、室外機1の結果を保存しておくプロパティ
        /// </summary>
        public decimal FanInput
        {
            get { return _fanInput; }
            // This value is separate from the FanInput of each OutdoorUnitResults entry; nothing
            // here sums or copies them, so the two can differ.
            set { _fanInput = value; }
        }

        /// <summary>
        /// 外気冷却室外機入力
        /// </summary>
        public decimal OutsideInput
        {
            get { return _outsideInput; }
            set { _outsideInput = value; }
        }

        /// <summary>
        /// COP
        /// </summary>
        public decimal COP
        {
            get { return _cop; }
            // Stored as given rather than derived from CompInput or OutsideInput, so updating an
            // input does not refresh it.
            set { _cop = value; }
        }
        #endregion
    }
}
