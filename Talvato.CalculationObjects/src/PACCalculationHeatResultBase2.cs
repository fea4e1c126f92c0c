/*
 * Holds heating-side results of the second correction stage: compressor input and capacity ratios
 * and a corrected ΔE, on top of the first-stage values inherited from
 * PACCalculationHeatResultBase1. An instance therefore carries the common, first-stage and
 * second-stage results together, each as an unchecked decimal property.
 */
namespace Talvato.CalculationObjects
{
    /// <summary>
    /// 2段目補正後の計算結果持つクラス 加熱用
    /// </summary>
    public class PACCalculationHeatResultBase2 : PACCalculationHeatResultBase1
    {
        /// <summary>
        /// Constructors run base-first, so the outdoor unit list and the first-stage fields are
        /// already set up when this body zeroes the second-stage fields.
        /// </summary>
        public PACCalculationHeatResultBase2()
        {
            _inputRatio = default(decimal);
            _capacityRatio = default(decimal);
            _capacityRatioRatedHz = default(decimal);
            _capacityRatioMaxHz = default(decimal);
            _sigmaDeltaE = default(decimal);
        }

        /// <summary>
        /// 圧縮機比入力(圧縮機入力計算において必要)
        /// </summary>
        protected decimal _inputRatio;
        /// <summary>
        /// 圧縮機比入力(圧縮機入力計算において必要)
        /// </summary>
        public decimal InputRatio
        {
            get { return _inputRatio; }
            set { _inputRatio = value; }
        }

        /// <summary>
        /// 圧縮機比能力(冷房と暖房のプロパティ名が一緒だが中身が違うため納まりの良い物になっている)
        /// </summary>
        protected decimal _capacityRatio;
        /// <summary>
        /// 圧縮機比能力(冷房と暖房のプロパティ名が一緒だが中身が違うため納まりの良い物になっている)
        /// </summary>
        public decimal CapacityRatio
        {
            get { return _capacityRatio; }
            // Stored independently of CapacityRatioRatedHz and CapacityRatioMaxHz; setting those
            // does not update this value, so callers must write it themselves.
            set { _capacityRatio = value; }
        }

        /// <summary>
        /// 定格周波数比能力
        /// </summary>
        protected decimal _capacityRatioRatedHz;
        /// <summary>
        /// 定格周波数比能力
        /// </summary>
        public decimal CapacityRatioRatedHz
        {
            get { return _capacityRatioRatedHz; }
            set { _capacityRatioRatedHz = value; }
        }

        /// <summary>
        /// 最大周波数比能力
        /// </summary>
        protected decimal _capacityRatioMaxHz;
        /// <summary>
        /// 最大周波数比能力
        /// </summary>
        public decimal CapacityRatioMaxHz
        {
            get { return _capacityRatioMaxHz; }
            set { _capacityRatioMaxHz = value; }
        }
        /// <summary>
        /// 補正△E冷媒条件
        /// </summary>
        protected decimal _sigmaDeltaE;
        /// <summary>
        /// 補正△E冷媒条件
        /// </summary>
        public decimal SigmaDeltaE
        {
            get { return _sigmaDeltaE; }
            set { _sigmaDeltaE = value; }
        }
    }
}
