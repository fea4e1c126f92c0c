/*
 * Models cooling performance of a set of outdoor units in three passes, each filling its own
 * result object. CalculationST computes a baseline at the default outdoor DB and indoor WB.
 * CalculationOutsideTemperature35 repeats the refrigeration cycle at the default outdoor DB with
 * the actual indoor WB and the compressed capacity factor, and CalculationFinal repeats it at the
 * actual outdoor DB. Calculation runs the passes in that order, stops early when conditions match
 * the defaults, and has CalculationPreparation fill the shared _pre* fields that both later passes
 * read, while CalculationFinal also reads _resultBase2's airflow and ΔT. Search loops step the
 * condensing temperature down by 0.001 until a curve-fit condition holds, giving up after 25000
 * steps, and RecalcInputAndCop rederives input ratio and COP from the last final result.
 */
using System;
using static System.Math;
using Microsoft.VisualBasic.CompilerServices;

namespace Talvato.CalculationObjects
{
    public class PACCoolCalculation : PACCalculationBase
    {
        /// <summary>
        /// Zeroed by the constructor and by Clear.
        /// </summary>
        private decimal _totalFanInput;
        /// <summary>
        /// Baseline figures from CalculationST at the default temperatures. Its OutsideInput is the
        /// denominator of every InputRatio, its DeltaTe the denominator of every CapacityRatio, and
        /// its OutsideMassQuantity the reference for the ΔTc scaling in CalculationFinal.
        /// </summary>
        private PACCalculationCoolResultBase1 _resultBase1;
        /// <summary>
        /// Results of the stage at the default outdoor DB with the actual indoor WB.
        /// CalculationFinal reads its OutsideMassQuantity and DeltaT when rescaling airflow, and
        /// Calculation returns its ratios when only the indoor WB differs from the default.
        /// </summary>
        private PACCalculationCoolResultBase2 _resultBase2;
        /// <summary>
        /// Final results at the actual outdoor DB, exposed as ResultFinal. RecalcInputAndCop edits
        /// this object in place.
        /// </summary>
        private PACCalculationCoolResultBase2 _result;
        /// <summary>
        /// Read or written only through the private BeforeRevisionCapacityRatio property.
        /// </summary>
        private decimal _beforeRevisionCapacityRatio;
        /// <summary>
        /// Φi, the temperature-condition capacity ratio: (actual indoor WB − 4) / (default indoor
        /// WB − 4). With a default WB of 19 and an actual WB of 22 it is 18 / 15 = 1.2. It keeps
        /// its last value when the default WB is exactly 4.
        /// </summary>
        private decimal _preCapacityRatioQi;
        /// <summary>
        /// Target capacity: rated capacity × Φi × the compressed capacity factor, for example 28 ×
        /// 1.2 × 1.05 = 35.28. Both later stages divide it by a provisional compressor COP to get a
        /// first CompInput estimate.
        /// </summary>
        private decimal _preCapacity;
        /// <summary>
        /// Prepared condensing temperature: the baseline temperature's offset above 35, scaled by
        /// Φi and the capacity factor, then shifted back up by 35. A baseline of 50 with Φi 1.2 and
        /// factor 1.05 gives 15 × 1.26 + 35 = 53.9.
        /// </summary>
        private decimal _preHighPressureSaturationTemperature;
        /// <summary>
        /// Prepared evaporating temperature: actual indoor WB minus (19 − baseline low-side
        /// saturation temperature) × Φi. Both later stages use it as the low side of their first
        /// compression-ratio estimate.
        /// </summary>
        private decimal _preLowPressureSaturationTemperature;
        /// <summary>
        /// High pressure fitted from the prepared condensing temperature, exposed through
        /// PreHighPressure.
        /// </summary>
        private decimal _preHighPressure;
        /// <summary>
        /// Low pressure fitted from the prepared evaporating temperature. The provisional
        /// compression ratios of both later stages divide by this value plus 0.1.
        /// </summary>
        private decimal _preLowPressure;
        /// <summary>
        /// Baseline outside input scaled by the parent's PiRatio.
        /// </summary>
        private decimal _preOutsideInput;
        /// <summary>
        /// Target compressor input: _preOutsideInput minus the baseline fan input. A stage searches
        /// for a lower compression ratio only when its provisional CompInput exceeds this value.
        /// </summary>
        private decimal _preCompInput;
        /// <summary>
        /// Lowest allowed high pressure, the pressure that gives a compression ratio of exactly 2.1
        /// on the +0.1 basis: 2.1 × (low pressure + 0.1) − 0.1. A low pressure of 0.98 gives 2.1 ×
        /// 1.08 − 0.1 = 2.168.
        /// </summary>
        private decimal _preHighPressure_Ratio2point1;

        //'---------------------------------------------------------------------------
        //' コンストラクタ
        //'---------------------------------------------------------------------------
        public PACCoolCalculation(PACCalculation parent)
            : base(parent)
        {
            //'---- 値型 初期化 ----
            _totalFanInput = 0;
            //'---- 参照型 初期化 ----
            _resultBase1 = null;
            _resultBase2 = null;
            _result = null;


            //'---- 自クラスのコンストラクタ ----
            _beforeRevisionCapacityRatio = 0;
            _preCapacityRatioQi = 0;
            _preCapacity = 0;
            _preHighPressureSaturationTemperature = 0;
            _preLowPressureSaturationTemperature = 0;
            _preHighPressure = 0;
            _preLowPressure = 0;
            _preOutsideInput = 0;
            _preCompInput = 0;
            _preHighPressure_Ratio2point1 = 0;

            //'---- 結果クラス インスタンス生成 ----
            _resultBase1 = new PACCalculationCoolResultBase1();
            // The three result objects are created once per instance and reused by every
            // Calculation call. Calculation clears and refills their unit lists instead of
            // replacing the objects, so references obtained through ResultBase1, ResultBase2 and
            // ResultFinal stay tied to this instance's latest figures.
            _resultBase2 = new PACCalculationCoolResultBase2();
            _result = new PACCalculationCoolResultBase2();
        }

        //'---------------------------------------------------------------------------
        //' 計算実行
        //'---------------------------------------------------------------------------
        public override bool Calculation()
        {

            //'------------------------------------------------------------------------
            //' 計算開始前の前処理
            //'------------------------------------------------------------------------
            _forCalcCapacityRatio = _parent.CoolCapacityRatioIndoorAndOutdoorUnits;
            // Capping at 130 first bounds the compressed value below at 107.5%. Any connected
            // ratio above 130% is treated exactly like 130%.
            if (_forCalcCapacityRatio > 130)
            {
                _forCalcCapacityRatio = 130;
            }
            if (_forCalcCapacityRatio > 100)
            {
                // Above 100% the ratio is compressed to a quarter slope: 130 becomes 0.25*130+75 =
                // 107.5, and 120 becomes 105. After the cap at 130, the value used for the
                // calculation therefore never exceeds 107.5%.
                _forCalcCapacityRatio = new decimal(0.25 * Convert.ToDouble(_forCalcCapacityRatio) + 75);
            }
            // Converts the percentage to a factor, so 107.5 becomes 1.075 and 80 becomes 0.80.
            // Every later multiplication by _forCalcCapacityRatio expects this factor form.
            _forCalcCapacityRatio = _forCalcCapacityRatio / 100;
            // Each outdoor unit gets its own result row in all three result sets, in the same
            // order as _parent.OutdoorUnits. The lists are cleared first, so each call builds
            // exactly one set of rows for every unit.
            _resultBase1.OutdoorUnitResults.Clear();
            _resultBase2.OutdoorUnitResults.Clear();
            _result.OutdoorUnitResults.Clear();
            // Later stages walk these result lists, not _parent.OutdoorUnits, and reach each unit
            // through OutdoorUnit. An empty OutdoorUnits list therefore leaves every per-unit loop
            // empty and every airflow and fan-input sum at zero.
            this._parent.OutdoorUnits.ForEach(delegate(PACOutdoorUnit unit)
            {
                PACResultOutdoorUnit resultOutdoorUnit1 = new PACResultOutdoorUnit();
                resultOutdoorUnit1.OutdoorUnit = unit;
                _resultBase1.OutdoorUnitResults.Add(resultOutdoorUnit1);

                PACResultOutdoorUnit resultOutdoorUnit2 = new PACResultOutdoorUnit();
                resultOutdoorUnit2.OutdoorUnit = unit;
                _resultBase2.OutdoorUnitResults.Add(resultOutdoorUnit2);

                PACResultOutdoorUnit resultOutdoorUnit = new PACResultOutdoorUnit();
                resultOutdoorUnit.OutdoorUnit = unit;
                _result.OutdoorUnitResults.Add(resultOutdoorUnit);
            });

            //'------------------------------------------------------------------------
            //' 温度条件による容量比(Φｉ)が1.00になった場合
            //'------------------------------------------------------------------------
            if (_defaultInsideTemperature.CoolWB - 4 != 0)
            {
                // Φi is computed here as well as in CalculationPreparation, so PreCapacityRatioQi
                // holds the current value even when the first early return below skips the
                // preparation step.
                _preCapacityRatioQi = ((_parent.InsideTemperature.CoolWB - 4) / (_defaultInsideTemperature.CoolWB - 4));
            }

            //'------------------------------------------------------------------------
            //' 規定値での計算結果をここで求める
            //'------------------------------------------------------------------------
            CalculationST();

            //'------------------------------------------------------------------------
            //'温度条件、入力定格が全て1的な場合(もう計算処理は必要なし)
            //'------------------------------------------------------------------------
            if (_parent.CoolCapacityRatioIndoorAndOutdoorUnits == 100 &
                _parent.OutsideTemperature.CoolDB == _defaultOutsideTemperature.CoolDB &
                _parent.InsideTemperature.CoolWB == _defaultInsideTemperature.CoolWB)
            {
                // First early return. The raw connected ratio (before capping and compression) is
                // exactly 100 and both temperatures equal the defaults, so the baseline is the
                // answer: input and capacity ratios are exactly 1 and COP is the baseline COP. The
                // non-short-circuit & evaluates all three tests. On this path the scalar fields of
                // _resultBase2 and _result, and every _pre* field except Φi, are not recalculated.
                _inputRatio = 1;
                _capacityRatio = 1;
                _COP = _resultBase1.COP;

                return true;
            }

            //'------------------------------------------------------------------------
            //' 事前計算
            //'------------------------------------------------------------------------
            CalculationPreparation();

            //'------------------------------------------------------------------------
            //'外気温度35℃時の出力比を1に補正する計算
            //'------------------------------------------------------------------------
            CalculationOutsideTemperature35();

            //'------------------------------------------------------------------------
            //'温度条件、入力定格が全て1的な場合 ⇒ 規定値での計算結果をそのまま返す
            //'------------------------------------------------------------------------
            if (_parent.CoolCapacityRatioIndoorAndOutdoorUnits == 100 &
                _parent.OutsideTemperature.CoolDB == _defaultOutsideTemperature.CoolDB)
            {
                //'---- 戻り値用パラメータセット ----
                _inputRatio = _resultBase2.InputRatio;
                // Second early return. The ratio is 100 and the outdoor DB equals the default, but
                // the indoor WB differs, so the stage at the default outdoor DB already covers the
                // conditions. CalculationFinal does not run, and the scalar fields of _result are
                // not refreshed by this call.
                _capacityRatio = _resultBase2.CapacityRatio;
                _COP = _resultBase2.COP;

                return true;
            }

            //'------------------------------------------------------------------------
            //' 最終計算
            //'------------------------------------------------------------------------
            CalculationFinal();

            //'---- 戻り値用パラメータセット ----
            _inputRatio = _result.InputRatio;
            // Reached whenever the raw ratio is not 100 or the outdoor DB differs from the
            // default. The returned ratios then come from the final stage at the actual outdoor
            // DB.
            _capacityRatio = _result.CapacityRatio;
            _COP = _result.COP;

            // Calculation always returns true; failures show up only as zero or unchanged values
            // in the results.
            return true;
        }

        //'---------------------------------------------------------------------------
        //' 算出結果クリア
        //'---------------------------------------------------------------------------
        public override void Clear()
        {
            //'基底クラスでクリア
            base.Clear();

            //'自クラスの項目をクリア
            _totalFanInput = 0;
        }

        //'---------------------------------------------------------------------------
        //' 入力比・ＣＯＰ再計算
        //'---------------------------------------------------------------------------
        public override bool RecalcInputAndCop()
        {
            // Works on _result in place and takes its CapacityRatio, CompCOP and each row's FanRPM
            // as they stand. Its figures therefore depend on an earlier Calculation run, and any
            // of those values changed beforehand flows into the new CompInput, fan input and COP.
            PACCalculationCoolResultBase2 result = this._result;
            //'要求圧縮機入力値算出
            if (result.CompCOP != 0)
            {
                // If CompCOP is zero, CompInput keeps its previous value instead of dividing by
                // zero.
                result.CompInput = this._parent.WholeOutdoorUnits.CoolRatedCapacity * result.CapacityRatio / result.CompCOP;
            }

            //'要求室外機ファン入力値算出
            result.FanInput = 0;
            //'データ件数分繰返し

            foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
            {
                //'要求室外機ファン入力値算出
                item.FanInput = Formula_FanInput(item.FanRPM, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                // Fan input uses each row's adjusted FanRPM, which the last stage derived from
                // rescaled airflow, not the unit's rated CoolFanRPM.
                result.FanInput += item.FanInput;
            }

            //'室外機入力値（消費電力）
            result.OutsideInput = result.CompInput + result.FanInput;
            //'入力比
            if (this._resultBase1.OutsideInput != 0)
            {
                // Input ratio is relative to the baseline: an input of 12 against a baseline of 10
                // gives 1.2. A zero baseline input keeps the previous InputRatio.
                result.InputRatio = result.OutsideInput / this._resultBase1.OutsideInput;
            }

            //'ミニVRF 又 標準6N3way 又 熱回収6N3の場合
            if (_parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Nor6N3way |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
            {
                // In these three modes the input ratio is capped at 1.3, so 1.45 becomes 1.3.
                // OutsideInput itself keeps its uncapped value, and the COP below uses the capped
                // ratio.
                if (result.InputRatio > 1.3M)
                {
                    result.InputRatio = 1.3M;
                }
            }

            //'ＣＯＰ
            if (this._resultBase1.OutsideInput * result.InputRatio != 0)
            {
                // COP = rated capacity × CapacityRatio / (baseline input × InputRatio). With 28,
                // 1.0, 10 and 1.3 that is 28 / 13 ≈ 2.15.
                result.COP = this._parent.WholeOutdoorUnits.CoolRatedCapacity * result.CapacityRatio / (this._resultBase1.OutsideInput * result.InputRatio);
            }

            //'戻り値用パラメータセット
            this._inputRatio = result.InputRatio;
            this._capacityRatio = result.CapacityRatio;
            this._COP = result.COP;

            result = null;

            // Returns false, whereas Calculation returns true. The recalculated figures are
            // available through _inputRatio, _capacityRatio, _COP and ResultFinal.
            return false;
        }

        //'---------------------------------------------------------------------------
        //' 規定値での計算結果をここで求める
        //'---------------------------------------------------------------------------
        private void CalculationST()
        {
            //'------------------------------------------------------------------------
            //'熱交通過風量算出
            //'------------------------------------------------------------------------
            //'外気1立方メートル当たりの質量算出
            _resultBase1.AirRatioCapacity = Formula_AirRateCapacity(_defaultOutsideTemperature.CoolDB);
            //'処理呼出毎に、最初に0パパしておく
            _resultBase1.OutsideVolumeWindQuantity = 0;

            //'各Fan風量算出
            _parent.OutdoorUnits.ForEach(delegate(PACOutdoorUnit unit)
            {
                // Baseline airflow sums each unit's airflow at its rated cooling fan RPM and fan
                // count, read straight from _parent.OutdoorUnits; the baseline stores no per-unit
                // values. The sum is reset to zero just above, so repeated calls do not
                // accumulate.
                _resultBase1.OutsideVolumeWindQuantity += Formula_VolumeWindQuantity(unit.CoolFanRPM, unit.CoolFanCount, _parent.CalculationMode);
            });

            //'総空気質量算出
            if (_resultBase1.AirRatioCapacity != 0)
            {
                // Mass is volume divided by the air factor. At the factor of about 0.891 for 35, a
                // volume of 100 gives a mass of about 112.2. A zero factor keeps the previous
                // mass.
                _resultBase1.OutsideMassQuantity = _resultBase1.OutsideVolumeWindQuantity / _resultBase1.AirRatioCapacity;
            }

            //'------------------------------------------------------------------------
            //'冷凍サイクル計算
            //'------------------------------------------------------------------------
            decimal dTcTemp = _defaultOutsideTemperature.CoolDB + _resultBase1.DeltaTc;

            //'高圧側飽和温度
            _resultBase1.HighPressureSaturationTemperature = Formula_HighPressureSaturationTemperature(_parent.WholeOutdoorUnits.CoolHighPressure);
            //'低圧側飽和温度
            _resultBase1.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(_parent.WholeOutdoorUnits.CoolLowPressure);

            //'ΔＴｃ
            _resultBase1.DeltaTc = _resultBase1.HighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB;
            //'ΔＴｅ
            _resultBase1.DeltaTe = _defaultInsideTemperature.CoolWB - _resultBase1.LowPressureSaturationTemperature;

            //'ΔＴｃ/ΔＴｅ
            if (_resultBase1.DeltaTe != 0)
            {
                // ΔTc is the high-pressure saturation temperature at the units' CoolHighPressure
                // minus the default outdoor DB. ΔTe is the default indoor WB minus the
                // low-pressure saturation temperature at CoolLowPressure. Later stages use this
                // ΔTe as the denominator of their capacity ratio.
                _resultBase1.DeltaTcDivideDeltaTe = _resultBase1.DeltaTc / _resultBase1.DeltaTe;
            }

            //'高圧側飽和温度再算出
            _resultBase1.HighPressureSaturationTemperature = _defaultOutsideTemperature.CoolDB + _resultBase1.DeltaTc;
            //'高圧側 再算出用の温度算出
            dTcTemp = _defaultOutsideTemperature.CoolDB + _resultBase1.DeltaTc;
            //'高圧側圧力
            _resultBase1.HighPressure = Formula_HighPressure(dTcTemp);
            //'圧縮比
            _resultBase1.CompressionRatio = (_resultBase1.HighPressure + 0.1M) / (Formula_LowPressure(_resultBase1.LowPressureSaturationTemperature) + 0.1M);

            //'圧縮機ＣＯＰ
            _resultBase1.CompCOP = Formula_CompCOP(_resultBase1.CompressionRatio, _parent.CalculationMode);
            //'圧縮機入力値
            if (_resultBase1.CompCOP != 0)
            {
                // Baseline compressor input is rated capacity divided by the COP fit at the
                // baseline compression ratio. For example, 28 at a COP of about 3.55 (ratio 3,
                // default fit) gives about 7.88. A zero COP keeps the previous value.
                _resultBase1.CompInput = _parent.WholeOutdoorUnits.CoolRatedCapacity / _resultBase1.CompCOP;
            }

            //'------------------------------------------------------------------------
            //'室外機のファン入力値算出
            //'------------------------------------------------------------------------
            //'要求室外機ファン入力値算出（全Fan入力算出）
            _resultBase1.FanInput = 0;
            //データ件数分繰返し
            _parent.OutdoorUnits.ForEach(delegate(PACOutdoorUnit unit)
            {
                // Baseline fan input uses each unit's rated cooling fan RPM.
                _resultBase1.FanInput += Formula_FanInput(unit.CoolFanRPM, unit.CoolFanCount, _parent.CalculationMode);
            });

            //'室外機入力値
            _resultBase1.OutsideInput = _resultBase1.CompInput + _resultBase1.FanInput;

            //'室外機ＣＯＰ
            if (_resultBase1.OutsideInput != 0)
            {
                // Baseline COP is rated capacity over OutsideInput, so 28 over 10 gives 2.8.
                _resultBase1.COP = _parent.WholeOutdoorUnits.CoolRatedCapacity / _resultBase1.OutsideInput;
            }
        }

        //'---------------------------------------------------------------------------
        //' 事前計算
        //'---------------------------------------------------------------------------
        private void CalculationPreparation()
        {
            //'------------------------------------------------------------------------
            //'温度条件による容量比(Φｉ)
            //'------------------------------------------------------------------------
            if (_defaultInsideTemperature.CoolWB - 4 != 0)
            {
                // Recomputes Φi, then derives the prepared values in dependency order. Capacity
                // and condensing temperature come from Φi and the capacity factor, and high
                // pressure from that temperature. The evaporating temperature comes from Φi and
                // the baseline low-side temperature, and low pressure from it. Outside and
                // compressor input come from the baseline inputs and PiRatio, and the 2.1 pressure
                // floor from the low pressure. This method must run after CalculationST, whose
                // fields it reads, and before both later stages.
                _preCapacityRatioQi = (_parent.InsideTemperature.CoolWB - 4) / (_defaultInsideTemperature.CoolWB - 4);
            }

            //'------------------------------------------------------------------------
            //'事前計算
            //'------------------------------------------------------------------------
            //'能力　= 合計容量           * Φｉ           * 合計容量指数
            _preCapacity = _parent.WholeOutdoorUnits.CoolRatedCapacity * _preCapacityRatioQi * _forCalcCapacityRatio;
            //'高圧側飽和温度                (高圧側飽和温度 - 35)        * Φｉ      * 合計容量指数 + 35
            _preHighPressureSaturationTemperature = (_resultBase1.HighPressureSaturationTemperature - 35) * _preCapacityRatioQi * _forCalcCapacityRatio + 35;
            //'高圧側圧力 '高圧側飽和温度から計算
            _preHighPressure = Formula_HighPressure(_preHighPressureSaturationTemperature);
            //'低圧側飽和温度 '計算ではＡＣＨＷＳ条件は使用しない
            _preLowPressureSaturationTemperature = _parent.InsideTemperature.CoolWB - (19 - _resultBase1.LowPressureSaturationTemperature) * _preCapacityRatioQi;
            //'低圧側圧力 '低圧側飽和温度から計算
            _preLowPressure = Formula_LowPressure(_preLowPressureSaturationTemperature);
            //'室外機入力
            _preOutsideInput = _resultBase1.OutsideInput * (_parent.PiRatio);
            //'圧縮機・入力 ‘計算では圧縮比を使用しない
            _preCompInput = _preOutsideInput - _resultBase1.FanInput;
            //'高圧側圧力（比較用 '計算では圧縮比を使用しない
            _preHighPressure_Ratio2point1 = 2.1M * (_preLowPressure + 0.1M) - 0.1M;
        }

        //'---------------------------------------------------------------------------
        //' 外気温度35℃時の出力比を1に補正する計算
        //'---------------------------------------------------------------------------
        private void CalculationOutsideTemperature35()
        {
            //'------------------------------------------------------------------------
            //'熱交通過風量算出
            //'------------------------------------------------------------------------
            //'外気1立方メートル当たりの質量算出
            _resultBase2.AirRatioCapacity = Formula_AirRateCapacity(_defaultOutsideTemperature.CoolDB);
            //'処理呼出毎に、最初に0パパしておく
            _resultBase2.OutsideVolumeWindQuantity = 0;

            //'各Fan風量算出
            foreach (PACResultOutdoorUnit item in _resultBase2.OutdoorUnitResults)
            {
                // Per-unit airflow is kept on each row, because the last loop of this method
                // splits the adjusted mass back over the units in these proportions.
                item.VolumeWindQuantity = Formula_VolumeWindQuantity(item.OutdoorUnit.CoolFanRPM, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                _resultBase2.OutsideVolumeWindQuantity += item.VolumeWindQuantity;
            }

            //'総空気質量算出
            if (_resultBase2.AirRatioCapacity != 0)
            {
                // The air factor uses the default outdoor DB, so this stage's mass equals the
                // baseline mass for the same fans.
                _resultBase2.OutsideMassQuantity = _resultBase2.OutsideVolumeWindQuantity / _resultBase2.AirRatioCapacity;
            }

            //'------------------------------------------------------------------------
            //'冷凍サイクル計算
            //'------------------------------------------------------------------------
            //'高圧側飽和温度
            _resultBase2.DeltaTc = _preHighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB;
            //'低圧側飽和温度
            _resultBase2.DeltaTe = _parent.InsideTemperature.CoolWB - _preLowPressureSaturationTemperature;
            //'ΔＴｃ/ΔＴｅ
            if (_resultBase2.DeltaTe != 0)
            {
                // ΔTc comes from the prepared condensing temperature and ΔTe from the prepared
                // evaporating temperature. Every later rebasing of ΔTe in this method keeps this
                // ratio fixed.
                _resultBase2.DeltaTcDivideDeltaTe = _resultBase2.DeltaTc / _resultBase2.DeltaTe;
            }
            //'高圧側飽和温度
            _resultBase2.HighPressureSaturationTemperature = _defaultOutsideTemperature.CoolDB + _resultBase2.DeltaTc;
            //'高圧側 再算出用の温度算出
            decimal dTcTemp2 = _resultBase2.HighPressureSaturationTemperature;

            //'高圧側圧力
            _resultBase2.HighPressure = Formula_HighPressure(_resultBase2.HighPressureSaturationTemperature);
            //'圧縮比
            if (_parent.WholeOutdoorUnits.CoolLowPressure + 0.1M != 0)
            {
                // Provisional ratio on the +0.1 basis, with the prepared low pressure as the low
                // side. For example, (2.94 + 0.1) / (0.98 + 0.1) ≈ 2.81.
                _resultBase2.CompressionRatio = (_resultBase2.HighPressure + 0.1M) / (_preLowPressure + 0.1M);
            }

            //'圧縮機ＣＯＰ
            _resultBase2.CompCOP = Formula_CompCOP(_resultBase2.CompressionRatio, _parent.CalculationMode);
            //'圧縮機入力値
            if (_resultBase2.CompCOP != 0)
            {
                // This provisional compressor input is compared with _preCompInput to decide
                // whether the compression-ratio search below runs.
                _resultBase2.CompInput = _preCapacity / _resultBase2.CompCOP;
            }

            //'------------------------------------------------------------------------
            //'室外機のファン入力値算出
            //'------------------------------------------------------------------------
            //'要求室外機ファン入力値算出（全Fan入力算出）
            _resultBase2.FanInput = 0;
            //'データ件数分繰返し
            foreach (PACResultOutdoorUnit r in _resultBase2.OutdoorUnitResults)
            {
                // Fan input at rated RPM, used for the provisional outside input. The rows are
                // overwritten after the airflow is rescaled.
                r.FanInput = Formula_FanInput(r.OutdoorUnit.CoolFanRPM, r.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                _resultBase2.FanInput += r.FanInput;
            }

            //'室外機入力値
            _resultBase2.OutsideInput = _resultBase2.CompInput + _resultBase2.FanInput;

            // '入力比
            if (_resultBase1.OutsideInput != 0)
            {
                // Provisional input ratio. The last block of this method overwrites it.
                _resultBase2.InputRatio = _resultBase2.OutsideInput / _resultBase1.OutsideInput;
            }

            //'------------------------------------------------------------------------
            //'高圧検出が【2.1Ｘ（低圧+0.1）-0.1】を下回る場合、【2.1Ｘ（低圧+0.1）-0.1】を高圧とする。
            //'------------------------------------------------------------------------
            if (_resultBase2.HighPressure < _preHighPressure_Ratio2point1)
            {
                // A high pressure below the 2.1 floor is raised to it: with a floor of 2.168, a
                // pressure of 2.0 becomes 2.168.
                _resultBase2.HighPressure = _preHighPressure_Ratio2point1;
            }

            //'------------------------------------------------------------------------
            //'高圧圧力を保存
            //'------------------------------------------------------------------------
            _resultBase2.SaveHighPressure = _resultBase2.HighPressure;

            //'------------------------------------------------------------------------
            //'圧縮比再算出
            //'------------------------------------------------------------------------
            if (_parent.WholeOutdoorUnits.CoolLowPressure + 0.1M != 0)
            {
                // Recomputed with the possibly raised high pressure. Given a positive low pressure
                // + 0.1, the ratio is therefore never below 2.1.
                _resultBase2.CompressionRatio = (_resultBase2.HighPressure + 0.1M) / (_preLowPressure + 0.1M);
            }

            //'------------------------------------------------------------------------
            //'高圧側飽和温度再取得
            //'------------------------------------------------------------------------
            _resultBase2.HighPressureSaturationTemperature = Formula_HighPressureSaturationTemperature(_resultBase2.HighPressure);
            //'高圧側 再算出用の温度算出
            decimal dTcTemp3 = _resultBase2.HighPressureSaturationTemperature;

            //'------------------------------------------------------------------------
            //'フロ－チャートの収束計算
            //'------------------------------------------------------------------------
            //'圧縮比再補正 '(資料の9へ行く)

            if (_resultBase2.DeltaTc != 0 & _resultBase2.DeltaTe != 0)
            {
                //'圧縮比再退避
                decimal compressionRatio = _resultBase2.CompressionRatio;

                // The search steps the condensing temperature down until the modelled compressor
                // input no longer exceeds the prepared target. It runs only when the current
                // estimate is above that target.
                if (_resultBase2.CompInput > _preCompInput)
                {
                    // The search starts from dTcTemp2, the condensing temperature before the floor
                    // and before the saturation-temperature refit. Its target is _preCompInput,
                    // its capacity basis is rated capacity × the compressed factor, and the
                    // baseline ΔTe scales the capacity ratio inside its loop.
                    _resultBase2.CompressionRatio = Conversions.ToDecimal(Calculation_CompressionRatioUnder130Percent(_defaultOutsideTemperature.CoolDB,
                        _parent.InsideTemperature.CoolWB,
                        _resultBase2.DeltaTc,
                        _resultBase2.DeltaTe,
                        _resultBase1.DeltaTe,
                        dTcTemp2,
                        _preLowPressureSaturationTemperature,
                        _preCompInput,
                        (_parent.WholeOutdoorUnits.CoolRatedCapacity * _forCalcCapacityRatio)));
                }

                // In these four modes the high-side search always runs. Otherwise it runs only
                // when the compression-ratio search changed the ratio. The search returns 0 when
                // it hits its iteration cap, and that also counts as a change.
                if (_parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Renewal |
                    _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF |
                    _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Nor6N3way |
                    _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way |
                    _resultBase2.CompressionRatio != compressionRatio)
                {
                    // The high-side search starts from the refit condensing temperature and
                    // receives as dP the compression ratio as it now stands, which is 0 if the
                    // ratio search hit its cap.
                    _resultBase2.HighPressureSaturationTemperature = Flowchart_HighPressureSaturationTemperature(
                        _defaultOutsideTemperature.CoolDB, _parent.InsideTemperature.CoolWB, _resultBase2.DeltaTc, _resultBase2.DeltaTe,
                        _resultBase2.HighPressureSaturationTemperature, _preLowPressureSaturationTemperature, _resultBase2.CompressionRatio);
                }
            }

            // ΔTc is rebased only when a search moved the saturation temperature. ΔTe then follows
            // from the stored ΔTc/ΔTe ratio, so the two stay in proportion.
            if (_resultBase2.HighPressureSaturationTemperature != dTcTemp3)
            {
                _resultBase2.DeltaTc = _resultBase2.HighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB;
            }
            if (_resultBase2.DeltaTcDivideDeltaTe != 0)
            {
                // Example: a ΔTc of 14 with a stored ratio of 1.4 gives a ΔTe of 10.
                _resultBase2.DeltaTe = _resultBase2.DeltaTc / _resultBase2.DeltaTcDivideDeltaTe;
            }

            //'再計算
            _resultBase2.LowPressureSaturationTemperature = _parent.InsideTemperature.CoolWB - _resultBase2.DeltaTe;
            // Pressures are refitted from the rebased temperatures, and the low side now follows
            // ΔTe instead of the prepared evaporating temperature. A temperature-to-pressure round
            // trip is not exact: 50 degrees fits to about 2.935, which fits back to about 49.95.
            _resultBase2.HighPressure = Formula_HighPressure(_resultBase2.HighPressureSaturationTemperature);
            _resultBase2.LowPressure = Formula_LowPressure(_resultBase2.LowPressureSaturationTemperature);

            //'標準の場合は未実装
            if (_parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Renewal |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Nor6N3way |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
            {
                // In Normal mode the compression ratio keeps its value from the floor step or the
                // ratio search instead of being rebuilt from these pressures.
                _resultBase2.CompressionRatio = (_resultBase2.HighPressure + 0.1M) / (_resultBase2.LowPressure + 0.1M);
            }

            //'---- ★特殊機種特別処理(高圧圧力２本目のフロー) ----
            //'標準機
            bool executeSpecialtyEquipment = false;
            // The second high-pressure cap runs in Normal mode only above 43°C outside DB, and
            // always in the three compact modes. In Renewal mode the first search already caps at
            // 3.1.
            switch (_parent.CalculationMode)
            {
                case PACCalculation.PACCalculationModeKeys.Normal:
                    // This test reads the actual outdoor DB, although this stage computes at the
                    // default DB.
                    if (_parent.OutsideTemperature.CoolDB > 43)
                    {
                        executeSpecialtyEquipment = true;
                    }
                    break;
                case PACCalculation.PACCalculationModeKeys.Renewal:
                    //'標準フローがこれに変わるので何もしない
                    executeSpecialtyEquipment = false;
                    break;
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                case PACCalculation.PACCalculationModeKeys.Ren6N3way:
                    //'ミニVRF・標準6N3way・熱回収6N3way
                    executeSpecialtyEquipment = true;
                    break;
            }

            if (executeSpecialtyEquipment)
            {
                // This stage passes the rated outside DB, matching ΔTc just above. The shift in
                // DeltaTc below also uses the rated DB.
                _resultBase2.HighPressureSaturationTemperature = Flowchart_HighPressureSaturationTemperature2(
                        _defaultOutsideTemperature.CoolDB, _parent.InsideTemperature.CoolWB, _resultBase2.DeltaTc, _resultBase2.DeltaTe,
                        _resultBase2.HighPressureSaturationTemperature, _resultBase2.LowPressureSaturationTemperature);
                // Compared with dTcTemp3, the temperature just after the floor refit, so ΔTc is
                // rebased if any search moved the temperature.
                if (_resultBase2.HighPressureSaturationTemperature != dTcTemp3)
                {
                    _resultBase2.DeltaTc = _resultBase2.HighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB;
                }
                if (_resultBase2.DeltaTcDivideDeltaTe != 0)
                {
                    _resultBase2.DeltaTe = _resultBase2.DeltaTc / _resultBase2.DeltaTcDivideDeltaTe;
                }

                //'再計算
                _resultBase2.LowPressureSaturationTemperature = _parent.InsideTemperature.CoolWB - _resultBase2.DeltaTe;
                _resultBase2.HighPressure = Formula_HighPressure(_resultBase2.HighPressureSaturationTemperature);
                _resultBase2.LowPressure = Formula_LowPressure(_resultBase2.LowPressureSaturationTemperature);

                // In every mode that reaches this block, the ratio is rebuilt from the capped
                // pressures.
                _resultBase2.CompressionRatio = (_resultBase2.HighPressure + 0.1M) / (_resultBase2.LowPressure + 0.1M);
            }

            //'------------------------------------------------------------------------
            //'容量比を再取得
            //'------------------------------------------------------------------------
            if (_resultBase1.DeltaTe != 0 & _forCalcCapacityRatio != 0)
            {
                //'空調能力比　= (低圧側飽和温度 / 室外機規定値を参照（低圧側飽和温度）） * 合計容量指数
                _resultBase2.CapacityRatio = (_resultBase2.DeltaTe / _resultBase1.DeltaTe) * _forCalcCapacityRatio;
            }

            //'------------------------------------------------------------------------
            //'熱通過風量・風速再計算
            //'------------------------------------------------------------------------
            //'ΔＴｃ再取得
            _resultBase2.DeltaT = _resultBase2.HighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB;
            //'通過空気質量変更前の質量を確保
            decimal preOutsideMassQuantity = _resultBase2.OutsideMassQuantity;

            //'高圧圧力が2.1Ｘ（低圧+0.1）-0.1を下回っていない場合、風量の再計算を行う
            if (_resultBase2.SaveHighPressure <= _preHighPressure_Ratio2point1)
            {
                // ΔTc/ΔTc is 1 whenever ΔTc is non-zero, so this leaves the mass unchanged. When
                // ΔTc is zero it divides by zero and throws.
                _resultBase2.OutsideMassQuantity = _resultBase2.OutsideMassQuantity * (_resultBase2.DeltaTc / _resultBase2.DeltaTc);
            }

            //'通過風量
            _resultBase2.OutsideVolumeWindQuantity = _resultBase2.OutsideMassQuantity * _resultBase2.AirRatioCapacity;

            //'各Fan風量算出
            foreach (PACResultOutdoorUnit item in _resultBase2.OutdoorUnitResults)
            {
                //'通過風量
                item.WindQuantity = (item.VolumeWindQuantity * _resultBase2.OutsideMassQuantity) / preOutsideMassQuantity;
                //'(1台分)ファン回転数
                item.FanRPM = Formula_FanRPM(item.WindQuantity, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
            }

            //'------------------------------------------------------------------------
            //'空調能力比の補正
            //'------------------------------------------------------------------------
            //'圧縮機ＣＯＰ再計算（last）
            _resultBase2.CompCOP = Formula_CompCOP(_resultBase2.CompressionRatio, _parent.CalculationMode);

            //''圧縮機入力値再計算 (戻る)
            if (_resultBase2.CompCOP != 0)
            {
                // Compressor input now uses the rated capacity times the corrected CapacityRatio,
                // replacing the earlier _preCapacity-based value.
                _resultBase2.CompInput = _parent.WholeOutdoorUnits.CoolRatedCapacity * _resultBase2.CapacityRatio / _resultBase2.CompCOP;
            }

            // Final fan input uses each row's adjusted FanRPM from the airflow rescaling above,
            // replacing the rated-RPM values.
            _resultBase2.FanInput = 0;
            //'データ件数分繰返し
            foreach (PACResultOutdoorUnit r in _resultBase2.OutdoorUnitResults)
            {
                //'要求室外機ファン入力値算出
                r.FanInput = Formula_FanInput(r.FanRPM, r.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                _resultBase2.FanInput += r.FanInput;
            }

            //'室外機入力値
            _resultBase2.OutsideInput = _resultBase2.CompInput + _resultBase2.FanInput;

            //'入力比
            if (_resultBase1.OutsideInput != 0)
            {
                // Input ratio against the baseline input. Calculation returns this value on its
                // second early-return path.
                _resultBase2.InputRatio = _resultBase2.OutsideInput / _resultBase1.OutsideInput;
            }

            //'室外機ＣＯＰ
            if (_resultBase1.OutsideInput * _resultBase2.InputRatio != 0)
            {
                // CapacityRatio, set above, is ΔTe over the baseline ΔTe × the capacity factor,
                // for example 10.5 / 10 × 1.05 ≈ 1.10. COP then uses the formula of
                // RecalcInputAndCop: with a CapacityRatio of 1.02, rated 28, baseline 10 and
                // InputRatio 1.1 it is 28.56 / 11 ≈ 2.60.
                _resultBase2.COP = _parent.WholeOutdoorUnits.CoolRatedCapacity * _resultBase2.CapacityRatio / (_resultBase1.OutsideInput * _resultBase2.InputRatio);
            }
        }

        //'---------------------------------------------------------------------------
        //' 最終計算
        //'---------------------------------------------------------------------------
        private void CalculationFinal()
        {
            // Repeats the step sequence of CalculationOutsideTemperature35 at the actual outdoor
            // DB, writing into _result. The air factor and every temperature offset use the actual
            // DB, and ΔTc is first scaled by the air-mass ratio to the baseline. The mass rescale
            // reads _resultBase2's mass and ΔT, so that stage must have run earlier in the same
            // call.
            PACCalculationCoolResultBase2 result = _result;

            //'------------------------------------------------------------------------
            //'熱交通過風量算出
            //'------------------------------------------------------------------------
            //'外気1立方メートル当たりの質量算出
            result.AirRatioCapacity = Formula_AirRateCapacity(_parent.OutsideTemperature.CoolDB);
            //'処理呼出毎に、最初に0パパしておく
            result.OutsideVolumeWindQuantity = 0;

            //'各Fan風量算出
            foreach (PACResultOutdoorUnit r in result.OutdoorUnitResults)
            {
                // Per-unit airflow still comes from rated RPM. Only the air factor changes with
                // temperature.
                r.VolumeWindQuantity = Formula_VolumeWindQuantity(r.OutdoorUnit.CoolFanRPM, r.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                result.OutsideVolumeWindQuantity += r.VolumeWindQuantity;
            }

            //'総空気質量算出
            if (result.AirRatioCapacity != 0)
            {
                // At 43 the air factor is about 0.917, so a volume of 100 gives a mass of about
                // 109.1, against about 112.2 at 35.
                result.OutsideMassQuantity = result.OutsideVolumeWindQuantity / result.AirRatioCapacity;
            }

            //'------------------------------------------------------------------------
            //'冷凍サイクル計算
            //'------------------------------------------------------------------------
            //'高圧側飽和温度
            if (result.OutsideMassQuantity != 0 & _resultBase1.OutsideMassQuantity != 0)
            {
                // ΔTc is scaled inversely with the air-mass ratio to the baseline. For example,
                // with 15 / (1.1) ≈ 13.64. If either mass is zero, DeltaTc keeps its previous
                // value.
                result.DeltaTc = (_preHighPressureSaturationTemperature - _defaultOutsideTemperature.CoolDB) / (result.OutsideMassQuantity / _resultBase1.OutsideMassQuantity);
            }
            //'低圧側飽和温度
            result.DeltaTe = _parent.InsideTemperature.CoolWB - _preLowPressureSaturationTemperature;
            //'ΔＴｃ/ΔＴｅ
            if (result.DeltaTe != 0)
            {
                // The stored ΔTc/ΔTe ratio uses the mass-scaled ΔTc, so it differs from the 35
                // stage's ratio whenever the masses differ.
                result.DeltaTcDivideDeltaTe = result.DeltaTc / result.DeltaTe;
            }
            //'高圧側飽和温度
            result.HighPressureSaturationTemperature = _parent.OutsideTemperature.CoolDB + result.DeltaTc;

            //'高圧側圧力
            result.HighPressure = Formula_HighPressure(result.HighPressureSaturationTemperature);
            //'圧縮比

            if (_preLowPressure + 0.1M != 0)
            {
                // Uses the prepared low pressure, as in the 35 stage. A low pressure of exactly
                // −0.1 keeps the previous ratio.
                result.CompressionRatio = (result.HighPressure + 0.1M) / (_preLowPressure + 0.1M);
            }

            //'圧縮機ＣＯＰ
            result.CompCOP = Formula_CompCOP(result.CompressionRatio, _parent.CalculationMode);
            //'圧縮機入力値
            if (result.CompCOP != 0)
            {
                // Fan input for this provisional estimate still uses rated RPM. The adjusted RPM
                // replaces it further down.
                result.CompInput = _preCapacity / result.CompCOP;
            }

            //'------------------------------------------------------------------------
            //'室外機のファン入力値算出
            //'------------------------------------------------------------------------
            //'要求室外機ファン入力値算出（全Fan入力算出）

            result.FanInput = 0;
            //'データ件数分繰返し
            foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
            {
                //'要求室外機ファン入力値算出
                item.FanInput = Formula_FanInput(item.OutdoorUnit.CoolFanRPM, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                // Rated-RPM fan input for the provisional OutsideInput and InputRatio. Both are
                // overwritten at the end of this method.
                result.FanInput += item.FanInput;
            }

            //'室外機入力値
            result.OutsideInput = result.CompInput + result.FanInput;

            //'入力比
            if (_resultBase1.OutsideInput != 0)
            {
                result.InputRatio = result.OutsideInput / _resultBase1.OutsideInput;
            }

            //'------------------------------------------------------------------------
            //'高圧検出が【2.1Ｘ（低圧+0.1）-0.1】を下回る場合、【2.1Ｘ（低圧+0.1）-0.1】を高圧とする。
            //'------------------------------------------------------------------------
            if (result.HighPressure < _preHighPressure_Ratio2point1)
            {
                // The same 2.1 floor as in the 35 stage, taken from the prepared low pressure.
                result.HighPressure = _preHighPressure_Ratio2point1;
            }

            //'------------------------------------------------------------------------
            //'高圧圧力を保存
            //'------------------------------------------------------------------------
            result.SaveHighPressure = result.HighPressure;

            //'------------------------------------------------------------------------
            //'圧縮比再算出
            //'------------------------------------------------------------------------
            if (_preLowPressure + 0.1M != 0)
            {
                result.CompressionRatio = (result.HighPressure + 0.1M) / (_preLowPressure + 0.1M);
            }

            //'------------------------------------------------------------------------
            //'高圧側飽和温度再取得
            //'------------------------------------------------------------------------
            result.HighPressureSaturationTemperature = Formula_HighPressureSaturationTemperature(result.HighPressure);

            //'高圧側 再算出用の温度算出
            decimal dTcTemp3 = _parent.OutsideTemperature.CoolDB + result.DeltaTc;
            // dTcTemp3 is the unclamped condensing temperature (actual DB + ΔTc) and is where the
            // ratio search starts. dTcTemp4 is the refit temperature after the floor and is the
            // reference for detecting that a search moved it.
            decimal dTcTemp4 = result.HighPressureSaturationTemperature;

            //'------------------------------------------------------------------------
            //'フロ－チャートの収束計算
            //'------------------------------------------------------------------------
            //'圧縮比再補正 '(資料の9へ行く)
            if (result.DeltaTc != 0 & result.DeltaTe != 0)
            {
                //'圧縮比再退避
                decimal compressionRatio = result.CompressionRatio;

                // The provisional CompInput here is _preCapacity over the COP at the provisional
                // ratio. The ratio search runs only when this input exceeds the target.
                if (result.CompInput > _preCompInput)
                {
                    // The search receives the actual outdoor DB, so ΔTc inside it is measured from
                    // that temperature.
                    result.CompressionRatio = Conversions.ToDecimal(Calculation_CompressionRatioUnder130Percent(_parent.OutsideTemperature.CoolDB,
                        _parent.InsideTemperature.CoolWB,
                        result.DeltaTc,
                        result.DeltaTe,
                        _resultBase1.DeltaTe,
                        dTcTemp3,
                        _preLowPressureSaturationTemperature,
                        _preCompInput,
                        _parent.WholeOutdoorUnits.CoolRatedCapacity * _forCalcCapacityRatio));
                }

                // Unlike the 35°C stage, only Renewal mode forces the high-side search here. The
                // compact modes run it only when the compression ratio changed.
                if (_parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Renewal | result.CompressionRatio != compressionRatio)
                {
                    // Starts from the refit temperature and measures ΔTc from the actual outdoor
                    // DB.
                    result.HighPressureSaturationTemperature = Flowchart_HighPressureSaturationTemperature(_parent.OutsideTemperature.CoolDB, _parent.InsideTemperature.CoolWB, result.DeltaTc, result.DeltaTe, result.HighPressureSaturationTemperature, _preLowPressureSaturationTemperature, result.CompressionRatio);
                }
            }

            // ΔTc is rebased from the actual DB only if a search moved the temperature. Otherwise
            // the mass-scaled ΔTc stays.
            if (result.HighPressureSaturationTemperature != dTcTemp4)
            {
                result.DeltaTc = result.HighPressureSaturationTemperature - _parent.OutsideTemperature.CoolDB;
            }
            if (result.DeltaTcDivideDeltaTe != 0)
            {
                // ΔTe follows ΔTc through the stored ratio that came from the mass-scaled ΔTc.
                result.DeltaTe = result.DeltaTc / result.DeltaTcDivideDeltaTe;
            }

            //'再計算
            result.LowPressureSaturationTemperature = _parent.InsideTemperature.CoolWB - result.DeltaTe;
            result.HighPressure = Formula_HighPressure(result.HighPressureSaturationTemperature);
            result.LowPressure = Formula_LowPressure(result.LowPressureSaturationTemperature);

            //'標準の場合は未実装
            if (_parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Renewal |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Nor6N3way |
                _parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
            {
                // Normal mode keeps the ratio from the floor step or the search, as in the 35
                // stage.
                result.CompressionRatio = (result.HighPressure + 0.1M) / (result.LowPressure + 0.1M);
            }

            //'---- ★特殊機種特別処理(高圧圧力２本目のフロー) ----
            bool executeSpecialtyEquipment = false;
            switch (_parent.CalculationMode)
            {
                case PACCalculation.PACCalculationModeKeys.Normal:
                    // Here both the 43 test and the stage temperature use the actual outdoor DB.
                    if (_parent.OutsideTemperature.CoolDB > 43)
                    {
                        executeSpecialtyEquipment = true;
                    }
                    break;
                case PACCalculation.PACCalculationModeKeys.Renewal:
                    //'標準フローがこれに変わるので何もしない
                    executeSpecialtyEquipment = false;
                    break;
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                case PACCalculation.PACCalculationModeKeys.Ren6N3way:
                    //'ミニVRF・標準6N3way・熱回収6N3way
                    executeSpecialtyEquipment = true;
                    break;
            }

            if (executeSpecialtyEquipment)
            {
                // Unlike the 35 stage, this pressure-cap search receives the actual outdoor DB.
                result.HighPressureSaturationTemperature = Flowchart_HighPressureSaturationTemperature2(
                        _parent.OutsideTemperature.CoolDB, _parent.InsideTemperature.CoolWB, result.DeltaTc, result.DeltaTe,
                        result.HighPressureSaturationTemperature, result.LowPressureSaturationTemperature);
                // Compared with dTcTemp4, so ΔTc is rebased if either search moved the
                // temperature.
                if (result.HighPressureSaturationTemperature != dTcTemp4)
                {
                    result.DeltaTc = result.HighPressureSaturationTemperature - _parent.OutsideTemperature.CoolDB;
                }
                if (result.DeltaTcDivideDeltaTe != 0)
                {
                    result.DeltaTe = result.DeltaTc / result.DeltaTcDivideDeltaTe;
                }

                //'再計算
                result.LowPressureSaturationTemperature = _parent.InsideTemperature.CoolWB - result.DeltaTe;
                result.HighPressure = Formula_HighPressure(result.HighPressureSaturationTemperature);
                result.LowPressure = Formula_LowPressure(result.LowPressureSaturationTemperature);

                result.CompressionRatio = (result.HighPressure + 0.1M) / (result.LowPressure + 0.1M);
            }

            //'------------------------------------------------------------------------
            //'容量比を再取得
            //'------------------------------------------------------------------------
            if (_resultBase1.DeltaTe != 0 & _forCalcCapacityRatio != 0)
            {
                //'空調能力比　= (低圧側飽和温度 / 室外機規定値を参照（低圧側飽和温度）） * 合計容量指数
                result.CapacityRatio = (result.DeltaTe / _resultBase1.DeltaTe) * _forCalcCapacityRatio;
            }

            //'------------------------------------------------------------------------
            //'熱通過風量・風速再計算
            //'------------------------------------------------------------------------
            //'ΔＴｃ再取得
            result.DeltaT = result.HighPressureSaturationTemperature - _parent.OutsideTemperature.CoolDB;
            //'通過空気質量変更前の質量を確保
            decimal preOutsideMassQuantity = result.OutsideMassQuantity;

            //'高圧圧力が2.1Ｘ（低圧+0.1）-0.1を下回っていない場合、風量の再計算を行う
            if (result.SaveHighPressure <= _preHighPressure_Ratio2point1)
            {
                // The mass is scaled by the 35°C-stage ΔT over this stage's ΔT. A ΔT of zero here
                // throws DivideByZeroException.
                result.OutsideMassQuantity = _resultBase2.OutsideMassQuantity * (_resultBase2.DeltaT / result.DeltaT);
            }

            //'通過風量
            result.OutsideVolumeWindQuantity = result.OutsideMassQuantity * result.AirRatioCapacity;

            //'各Fan風量算出
            foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
            {
                //'通過風量
                item.WindQuantity = (item.VolumeWindQuantity * result.OutsideMassQuantity) / preOutsideMassQuantity;
                //'(1台分)ファン回転数
                item.FanRPM = Formula_FanRPM(item.WindQuantity, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
            }

            //'------------------------------------------------------------------------
            //'空調能力比の補正
            //'------------------------------------------------------------------------
            //'圧縮機ＣＯＰ再計算（最終）
            result.CompCOP = Formula_CompCOP(result.CompressionRatio, _parent.CalculationMode);

            //'圧縮機入力値再計算
            if (result.CompCOP != 0)
            {
                // Compressor input is rated capacity × the final CapacityRatio over the final COP,
                // for example 28 × 1.10 / 3.0 ≈ 10.27.
                result.CompInput = _parent.WholeOutdoorUnits.CoolRatedCapacity * result.CapacityRatio / result.CompCOP;
            }

            //'結果で上書き
            result.FanInput = 0;
            //'データ件数分繰返し
            foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
            {
                //'要求室外機ファン入力値算出
                item.FanInput = Formula_FanInput(item.FanRPM, item.OutdoorUnit.CoolFanCount, _parent.CalculationMode);
                // Fan input from the adjusted FanRPM set just above, replacing the rated-RPM
                // values on each row.
                result.FanInput += item.FanInput;
            }

            //'室外機入力値
            result.OutsideInput = result.CompInput + result.FanInput;
            //'入力比
            if (_resultBase1.OutsideInput != 0)
            {
                // Final input ratio, returned by Calculation unless an early return applied.
                // Unlike RecalcInputAndCop, this stage applies no 1.3 cap.
                result.InputRatio = result.OutsideInput / _resultBase1.OutsideInput;
            }

            //'室外機ＣＯＰ
            if (_resultBase1.OutsideInput * result.InputRatio != 0)
            {
                // Final COP, with the same formula as the 35 stage.
                result.COP = _parent.WholeOutdoorUnits.CoolRatedCapacity * result.CapacityRatio / (_resultBase1.OutsideInput * result.InputRatio);
            }

            // Only the local alias is cleared. _result still holds the computed values.
            result = null;
        }

        //'---------------------------------------------------------------------------
        //' フローチャートの収束計算
        //'---------------------------------------------------------------------------
        private decimal Flowchart_HighPressureSaturationTemperature(decimal OT, decimal IT, decimal dTc, decimal dTe, decimal HPT, decimal LPT, decimal dP)
        {
            // Steps the condensing temperature down until the modelled compression ratio reaches
            // dP, keeping ΔTe in the fixed proportion dTc/dTe to ΔTc. result starts at 100 so the
            // loop body runs at least once. In the Normal and compact branches the first 0.001
            // step comes before any test, so the returned temperature is always below HPT.
            decimal result = 100;
            // The 25000-step cap bounds the drop to about 25 degrees below HPT.
            int checkCount = 0;
            decimal firstHighPressureSaturationTemperature = HPT;
            decimal firstLowPressureSaturationTemperature = LPT;

            switch (_parent.CalculationMode)
            {
                case PACCalculation.PACCalculationModeKeys.Normal:
                    while (result > 0)
                    {
                        //'高圧側飽和温度再計算
                        firstHighPressureSaturationTemperature = firstHighPressureSaturationTemperature - (1 / 1000.0M);
                        //'低圧側飽和温度再計算
                        var deltaTc = firstHighPressureSaturationTemperature - OT;
                        // Example: a dTc of 15 and a dTe of 10 give 1.5, so a stepped ΔTc of
                        // 14.999 gives a ΔTe of about 9.9993, and the evaporating temperature
                        // rises by about 0.0007.
                        var deltaTcDivideDeltaTe = (dTc / dTe);
                        var deltaTe = deltaTc / deltaTcDivideDeltaTe;

                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'高圧側圧力
                        var HP = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        var LP = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        result = ((HP + 0.1M) / (LP + 0.1M)) - dP;

                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        // Forcing result to 0 ends the loop, and the temperature reached so far is
                        // returned without meeting dP. With a dP of 0, as passed after a capped
                        // ratio search, the ratio minus dP stays positive for positive pressures,
                        // so the loop runs to this cap.
                        if (checkCount > 25000)
                        {
                            //' 判定ループを終了させる
                            result = 0;
                        }
                    }
                    break;
                // In Renewal mode dP is ignored. The temperature is stepped down until the high
                // pressure is at most 3.1. The cap forces the loop to exit, but the returned
                // temperature is whatever was reached by then.
                case PACCalculation.PACCalculationModeKeys.Renewal:
                    //'最終判定・高圧側圧力
                    var firstHighPressure = Formula_HighPressure(firstHighPressureSaturationTemperature);
                    //'比較
                    while (Convert.ToDouble(firstHighPressure) > 3.1)
                    {
                        //'高圧側飽和温度再計算
                        firstHighPressureSaturationTemperature = firstHighPressureSaturationTemperature - (1 / 1000.0M);
                        //'高圧側圧力再計算
                        firstHighPressure = Formula_HighPressure(firstHighPressureSaturationTemperature);

                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        // A pressure set to 3.1 fails the > 3.1 test, so the loop ends on this
                        // pass.
                        if (checkCount > 25000)
                        {
                            //' 判定ループを終了させる '高圧側圧力３．１をMAXにセット
                            firstHighPressure = 3.1M;
                        }
                    }
                    break;
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                case PACCalculation.PACCalculationModeKeys.Ren6N3way:
                    // Same stepping and stopping rule as the Normal branch.
                    while (result > 0)
                    {
                        // '高圧側飽和温度再計算
                        firstHighPressureSaturationTemperature = firstHighPressureSaturationTemperature - (1 / 1000.0M);
                        //'低圧側飽和温度再計算
                        var deltaTc = firstHighPressureSaturationTemperature - OT;
                        var deltaTcDivideDeltaTe = (dTc / dTe);
                        var deltaTe = deltaTc / deltaTcDivideDeltaTe;
                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'高圧側圧力
                        var HP = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        var LP = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        result = ((HP + 0.1M) / (LP + 0.1M)) - dP;

                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        if (checkCount > 25000)
                        {
                            //' 判定ループを終了させる
                            result = 0;
                        }
                    }
                    break;
                // Any other mode returns HPT unchanged.
                default:
                    break;
            }

            // Only the condensing temperature is returned. Callers rebuild the evaporating side
            // from ΔTc and their stored ratio.
            return firstHighPressureSaturationTemperature;
        }

        //'---------------------------------------------------------------------------
        //' フローチャートの収束計算
        //'---------------------------------------------------------------------------
        private decimal Flowchart_HighPressureSaturationTemperature2(decimal OT, decimal IT, decimal dTc, decimal dTe, decimal HPT, decimal LPT)
        {
            decimal result = 100;
            int checkCount = 0;
            decimal firstHighPressureSaturationTemperature = HPT;
            decimal firstLowPressureSaturationTemperature = LPT;

            //'高圧側圧力
            var firstHighPressure = Formula_HighPressure(firstHighPressureSaturationTemperature);

            //'高圧側圧力MAX値を決める(それで比較を行う)
            decimal firstHighPressureMax = 0;
            // The pressure ceiling depends on the mode: 3.5 for Normal, 3.1 for Renewal, 3.3 for
            // MiniVRF, and the parent's MaxPressure for both 6N3way modes. Through the pressure
            // fit, 3.5 corresponds to about 57.8 degrees and 3.1 to about 52.4.
            switch (_parent.CalculationMode)
            {
                case PACCalculation.PACCalculationModeKeys.Normal:
                    firstHighPressureMax = 3.5M;
                    break;
                case PACCalculation.PACCalculationModeKeys.Renewal:
                    firstHighPressureMax = 3.1M;
                    break;
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    firstHighPressureMax = 3.3M;
                    break;
                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                case PACCalculation.PACCalculationModeKeys.Ren6N3way:
                    firstHighPressureMax = _parent.MaxPressure;
                    break;
                // For any other mode the maximum is 0. The loop then runs to the cap whenever the
                // pressure is positive.
                default:
                    break;
            } //end select

            // Unlike the first search, the test comes before the step, so a pressure already at or
            // below the ceiling returns HPT unchanged. Inside the loop only the temperature and
            // its fitted pressure change.
            while (firstHighPressure > firstHighPressureMax)
            {
                //'高圧側飽和温度再計算
                firstHighPressureSaturationTemperature = firstHighPressureSaturationTemperature - (1 / 1000.0M);
                //'高圧側圧力
                firstHighPressure = Formula_HighPressure(firstHighPressureSaturationTemperature);

                //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                checkCount += 1;
                // Setting the pressure to the ceiling ends the loop after at most 25001 steps,
                // about 25 degrees below HPT.
                if (checkCount > 25000)
                {
                    //' 判定ループを終了させる '高圧側圧力をMAXにセット
                    firstHighPressure = firstHighPressureMax;
                }
            } //end while

            return firstHighPressureSaturationTemperature;
        }

        //'---------------------------------------------------------------------------
        //' 圧縮比取得
        //'---------------------------------------------------------------------------
        private object Calculation_CompressionRatioUnder130Percent(decimal OT, decimal IT, decimal dTc, decimal dTe, decimal Std_dTe, decimal HPT, decimal LPT, decimal InputTGT, decimal Std_Capa)
        {
            // Searches for the compression ratio at which the modelled compressor input falls to
            // InputTGT. Each step lowers the condensing temperature by 0.001 (in double, then back
            // to decimal), rebuilds ΔTe from the fixed dTc/dTe proportion, and computes input as
            // (ΔTe / Std_dTe) × Std_Capa / COP. Example: a ΔTe ratio of 0.95, a capacity basis of
            // 29.4 and a COP of 3.0 give about 9.31.
            decimal result = 100;
            int checkCount = 0;

            decimal firstHighPressureSaturationTemperature = HPT;
            decimal firstLowPressureSaturationTemperature = LPT;

            // CompRatio stays 0 when no loop body runs, for example in an unlisted mode or when
            // InputTGT is 100 or more in a branch that tests result.
            decimal CompRatio = 0;

            switch (_parent.CalculationMode)
            {
                case PACCalculation.PACCalculationModeKeys.Normal:
                    // Normal mode starts with result = 100. If InputTGT is 100 or more the loop
                    // never runs, and 0 is returned.
                    while (result > InputTGT)
                    {
                        //'高圧側飽和温度再計算
                        firstHighPressureSaturationTemperature = (decimal)(Convert.ToDouble(firstHighPressureSaturationTemperature) - 0.001);
                        //'低圧側飽和温度再計算
                        var deltaTc = firstHighPressureSaturationTemperature - OT;
                        var deltaTcDivideDeltaTe = dTc / dTe;
                        var deltaTe = deltaTc / deltaTcDivideDeltaTe;

                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'低圧減ΔＴｃ
                        var deltaTeRatio = deltaTe / Std_dTe;
                        //'高圧側圧力
                        var HP = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        var LP = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        CompRatio = (HP + 0.1M) / (LP + 0.1M);
                        var Comp_COP = Formula_CompCOP(CompRatio, PACCalculation.PACCalculationModeKeys.Normal);
                        // Comp_COP uses the Normal fit whatever the current mode is. A zero COP
                        // throws DivideByZeroException.
                        result = (deltaTeRatio * Std_Capa) / Comp_COP;


                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        // Setting CompRatio to 0 does not exit the loop, because the condition
                        // tests result. The next pass recomputes CompRatio.
                        if (checkCount > 25000)
                        {
                            //' 判定ループを終了させる、
                            CompRatio = 0;
                        }
                    }
                    break;
                // Renewal does not compare against InputTGT. It stops once the fitted high
                // pressure is 3.1 or less.
                case PACCalculation.PACCalculationModeKeys.Renewal:
                    //'低圧側飽和温度再計算
                    var deltaTcR = firstHighPressureSaturationTemperature - OT;
                    // CompRatio is first taken at the starting temperature, so when the pressure
                    // is already at or below 3.1 the loop is skipped and this starting ratio is
                    // returned.
                    var deltaTcDivideDeltaTeR = dTc / dTe;
                    var deltaTeR = deltaTcR / deltaTcDivideDeltaTeR;

                    firstLowPressureSaturationTemperature = IT - deltaTeR;

                    //'高圧側圧力
                    var HPR = Formula_HighPressure(firstHighPressureSaturationTemperature);
                    //'低圧側圧力
                    var LPR = Formula_LowPressure(firstLowPressureSaturationTemperature);

                    //'最終判定・圧縮比
                    CompRatio = (HPR + 0.1M) / (LPR + 0.1M);

                    //'高圧側圧力
                    HPR = Formula_HighPressure(firstHighPressureSaturationTemperature);

                    //'比較
                    while (HPR > 3.1M)
                    {
                        //'高圧側飽和温度再計算
                        firstHighPressureSaturationTemperature = (decimal)(Convert.ToDouble(firstHighPressureSaturationTemperature) - 0.001);

                        //'低圧側飽和温度再計算
                        decimal deltaTc = firstHighPressureSaturationTemperature - OT;
                        decimal deltaTcDivideDeltaTe = dTc / dTe;
                        decimal deltaTe = deltaTc / deltaTcDivideDeltaTe;

                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'低圧減ΔＴｃ
                        decimal deltaTeRatio = deltaTe / Std_dTe;

                        //'高圧側圧力
                        HPR = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        LPR = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        CompRatio = (HPR + 0.1M) / (LPR + 0.1M);

                        decimal Comp_COP;
                        // These coefficients duplicate the Renewal branch of Formula_CompCOP, with
                        // the switch at 4.0 where Formula_CompCOP uses 4.3.
                        if (Convert.ToDouble(CompRatio) <= 4.0)
                        {
                            // At a ratio of 3 this sixth-order fit gives about 3.55.
                            Comp_COP = (decimal)(0.144837811 * Math.Pow(Convert.ToDouble(CompRatio), 6) - 2.86484088 * Math.Pow(Convert.ToDouble(CompRatio), 5)
                                    + 23.6629394 * Math.Pow(Convert.ToDouble(CompRatio), 4) - 104.804782 * Math.Pow(Convert.ToDouble(CompRatio), 3)
                                    + 263.977262 * Math.Pow(Convert.ToDouble(CompRatio), 2) - 362.535656 * Convert.ToDouble(CompRatio) + 218.966178);
                        }
                        else
                        {
                            // At a ratio of 5 this fit gives about 1.74.
                            Comp_COP = (decimal)(0.039708513 * Math.Pow(Convert.ToDouble(CompRatio), 2) - 0.943384012 * Convert.ToDouble(CompRatio) + 5.46298886);
                        }

                        result = (deltaTeRatio * Std_Capa) / Comp_COP;


                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        // HPR set to 3.1 fails the > 3.1 test, so the loop exits on this pass with
                        // CompRatio from the current step.
                        if (checkCount > 25000)
                        {
                            //' 判定ループを終了させる
                            HPR = 3.1M; //高圧圧力が3.1ｍｐａになると計算を抜けれる
                        }
                    }
                    break;
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    // MiniVRF uses the same stepping and stopping rule as Normal but evaluates the
                    // COP with its own inline fit.
                    while (result > InputTGT)
                    {
                        // '高圧側飽和温度再計算
                        //'※ループが終わらないので、こちらを使用
                        firstHighPressureSaturationTemperature = (decimal)(Convert.ToDouble(firstHighPressureSaturationTemperature) - 0.001);

                        //'低圧側飽和温度再計算
                        var deltaTc = firstHighPressureSaturationTemperature - OT;
                        var deltaTcDivideDeltaTe = dTc / dTe;
                        var deltaTe = deltaTc / deltaTcDivideDeltaTe;

                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'低圧減ΔＴｃ
                        var deltaTeRatio = deltaTe / Std_dTe;
                        //'高圧側圧力
                        var HP = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        var LP = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        CompRatio = (HP + 0.1M) / (LP + 0.1M);

                        decimal Comp_COP;
                        if (Convert.ToDouble(CompRatio) <= 3.5)
                        {
                            // This inlines the MiniVRF COP fit, with the same coefficients and the
                            // same 3.5 switch as Formula_CompCOP.
                            Comp_COP = (decimal)(-0.5704 * Math.Pow(Convert.ToDouble(CompRatio), 4) + 5.5545 * Math.Pow(Convert.ToDouble(CompRatio), 3)
                                - 19.182 * Math.Pow(Convert.ToDouble(CompRatio), 2) + 24.733 * Convert.ToDouble(CompRatio) - 2.0523);
                        }
                        else
                        {
                            // At a ratio of 4 this fit gives 0.0079 × 256 − 0.1909 × 64 + 1.7775 ×
                            // 16 − 7.8917 × 4 + 14.884 ≈ 1.56.
                            Comp_COP = (decimal)(0.0079 * Math.Pow(Convert.ToDouble(CompRatio), 4) - 0.1909 * Math.Pow(Convert.ToDouble(CompRatio), 3)
                                + 1.7775 * Math.Pow(Convert.ToDouble(CompRatio), 2) - 7.8917 * Convert.ToDouble(CompRatio) + 14.884);
                        }

                        result = (deltaTeRatio * Std_Capa) / Comp_COP;

                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        if (checkCount > 25000)
                        {
                            CompRatio = 0;
                        }
                    }
                    break;

                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                case PACCalculation.PACCalculationModeKeys.Ren6N3way:
                    // Both 6N3way modes use the Normal stepping and stopping rule with the inline
                    // fit below.
                    while (result > InputTGT)
                    {
                        // '高圧側飽和温度再計算
                        //この計算式を書かないと計算が終わらない（おそらくループしている）
                        firstHighPressureSaturationTemperature = (decimal)(Convert.ToDouble(firstHighPressureSaturationTemperature) - 0.001);

                        //'低圧側飽和温度再計算
                        var deltaTc = firstHighPressureSaturationTemperature - OT;
                        var deltaTcDivideDeltaTe = (dTc / dTe);
                        var deltaTe = deltaTc / deltaTcDivideDeltaTe;
                        firstLowPressureSaturationTemperature = IT - deltaTe;
                        //'低圧減ΔＴｃ
                        var deltaTeRatio = deltaTe / Std_dTe;
                        //'高圧側圧力
                        var HP = Formula_HighPressure(firstHighPressureSaturationTemperature);
                        //'低圧側圧力
                        var LP = Formula_LowPressure(firstLowPressureSaturationTemperature);
                        //'最終判定・圧縮比
                        CompRatio = ((HP + 0.1M) / (LP + 0.1M));

                        decimal Comp_COP;
                        // The split at 4.3 matches the Nor6N3way branch of Formula_CompCOP. The
                        // above-4.3 coefficients differ from the ones used there.
                        if (Convert.ToDouble(CompRatio) <= 4.3)
                        {
                            Comp_COP = (decimal)(0.144837811 * Math.Pow(Convert.ToDouble(CompRatio), 6) - 2.86484088 * Math.Pow(Convert.ToDouble(CompRatio), 5)
                                    + 23.6629394 * Math.Pow(Convert.ToDouble(CompRatio), 4) - 104.804782 * Math.Pow(Convert.ToDouble(CompRatio), 3)
                                    + 263.977262 * Math.Pow(Convert.ToDouble(CompRatio), 2) - 362.535656 * Convert.ToDouble(CompRatio) + 218.966178);
                        }
                        else
                        {
                            // At a ratio of 5 this fit gives 0.0369 × 25 − 0.8026 × 5 + 4.9396 ≈
                            // 1.85, against about 1.74 from Formula_CompCOP's quadratic.
                            Comp_COP = (decimal)(0.036916746203 * Math.Pow(Convert.ToDouble(CompRatio), 2) - 0.802627194565 * Convert.ToDouble(CompRatio) + 4.939607565093);
                        }
                        var FIN = (deltaTeRatio * Std_Capa) / Comp_COP;
                        result = FIN;


                        //'---- 不正なセッテイング等、２回目以降の判定が不可になっても、ここで完了させる ----
                        checkCount += 1;
                        if (checkCount > 25000)
                        {
                            CompRatio = 0;
                        }
                    }
                    break;
                // Any other mode returns CompRatio at 0.
                default:
                    break;
            }

            // The caller converts this object back to decimal. Returning 0 also counts as
            // "changed" for the caller's flowchart check.
            return CompRatio;
        }

        #region プロパティ
        //'---------------------------------------------------------------------------
        //' 結果(規定値での計算結果格納)
        //'---------------------------------------------------------------------------
        public PACCalculationCoolResultBase1 ResultBase1
        {
            // Returns the same object on every call, and Calculation refills it in place.
            get { return _resultBase1; }
        }

        //'---------------------------------------------------------------------------
        //' 結果(クール特有事前計算結果格納)
        //'---------------------------------------------------------------------------
        public PACCalculationCoolResultBase2 ResultBase2
        {
            // Returns the same object on every call. Its scalar fields are refreshed only when
            // Calculation runs past the first early return.
            get { return _resultBase2; }
        }

        //'---------------------------------------------------------------------------
        //' 結果(クール結果格納 クール特有事前計算＋クール最終計算結果格納)
        //'---------------------------------------------------------------------------
        public PACCalculationCoolResultBase2 ResultFinal
        {
            // Refreshed by CalculationFinal and by RecalcInputAndCop. Calculation's early returns
            // leave its scalar fields from an earlier run.
            get { return _result; }
        }

        //'---------------------------------------------------------------------------
        //' 温度条件による容量比(Φｉ)
        //'---------------------------------------------------------------------------
        public decimal PreCapacityRatioQi
        {
            // Set on every Calculation call in which the default WB is not 4.
            get { return _preCapacityRatioQi; }
        }

        //'---------------------------------------------------------------------------
        //' 能力
        //'---------------------------------------------------------------------------
        public decimal PreCapacity
        {
            // This and the following prepared-value getters are refreshed only by
            // CalculationPreparation, which the first early return in Calculation skips. After
            // such a run they still hold the previous call's values, or zero on a new instance.
            get { return _preCapacity; }
        }

        //'---------------------------------------------------------------------------
        //' 高圧側飽和温度
        //'---------------------------------------------------------------------------
        public decimal PreHighPressureSaturationTemperature
        {
            get { return _preHighPressureSaturationTemperature; }
        }

        //'---------------------------------------------------------------------------
        //' 低圧側飽和温度
        //'---------------------------------------------------------------------------
        public decimal PreLowPressureSaturationTemperature
        {
            get { return _preLowPressureSaturationTemperature; }
        }

        //'---------------------------------------------------------------------------
        //' 高圧側圧力
        //'---------------------------------------------------------------------------
        public decimal PreHighPressure
        {
            get { return _preHighPressure; }
        }

        //'---------------------------------------------------------------------------
        //' 低圧側圧力
        //'---------------------------------------------------------------------------
        public decimal PreLowPressure
        {
            get { return _preLowPressure; }
        }

        //'---------------------------------------------------------------------------
        //' 室外機入力
        //'---------------------------------------------------------------------------
        public decimal PreOutsideInput
        {
            get { return _preOutsideInput; }
        }

        //'---------------------------------------------------------------------------
        //' 圧縮機入力
        //'---------------------------------------------------------------------------
        public decimal PreCompInput
        {
            get { return _preCompInput; }
        }

        //'---------------------------------------------------------------------------
        //' 高圧側圧力（比較用）
        //'---------------------------------------------------------------------------
        public decimal PreHighPressure_Ratio2point1
        {
            // The 2.1-ratio high-pressure floor applied in both later stages.
            get { return _preHighPressure_Ratio2point1; }
        }
        #endregion

        #region プロパティ
        private decimal BeforeRevisionCapacityRatio
        {
            get { return _beforeRevisionCapacityRatio; }
            set { _beforeRevisionCapacityRatio = value; }
        }
        #endregion

        #region 計算式群
        //'---------------------------------------------------------------------------
        //' 高圧側飽和温度算出
        //'---------------------------------------------------------------------------
        private decimal Formula_HighPressureSaturationTemperature(decimal highPressure)
        {
            // This is a cubic fit of saturation temperature against high pressure, computed in
            // double. new decimal(double) rounds to about 15 significant digits.
            return new decimal(0.877680801 * Pow(Convert.ToDouble(highPressure), 3.0) -
                9.03924734 * Pow(Convert.ToDouble(highPressure), 2.0) +
                44.8027676 * Convert.ToDouble(highPressure) - 25.8748493);
        }

        //'---------------------------------------------------------------------------
        //' 低圧側飽和温度算出
        //'---------------------------------------------------------------------------
        private decimal Formula_LowPressureSaturationTemperature(decimal lowPressure)
        {
            // This is a quadratic fit of saturation temperature against low pressure.
            return new decimal(-9.26289521 * Pow(Convert.ToDouble(lowPressure), 2.0) +
                49.8661092 * Convert.ToDouble(lowPressure) - 30.0332916);
        }

        //'---------------------------------------------------------------------------
        //' 高圧側圧力算出
        //'---------------------------------------------------------------------------
        private decimal Formula_HighPressure(decimal highPressureSaturationTemperature)
        {
            // This is a quadratic fit of high pressure against saturation temperature. It is the
            // approximate inverse of Formula_HighPressureSaturationTemperature, so a round trip
            // does not return the exact input.
            return new decimal(0.000497087 * Pow(Convert.ToDouble(highPressureSaturationTemperature), 2.0) +
                0.018507726 * Convert.ToDouble(highPressureSaturationTemperature) +
                0.767150948);
        }

        //'---------------------------------------------------------------------------
        //' 低圧側圧力算出
        //'---------------------------------------------------------------------------
        private decimal Formula_LowPressure(decimal lowPressureSaturationTemperature)
        {
            // This is a quadratic fit of low pressure against saturation temperature, used for
            // both the prepared and the recomputed low sides.
            return new decimal(0.000365445 * Pow(Convert.ToDouble(lowPressureSaturationTemperature), 2.0) +
                0.0247574 * Convert.ToDouble(lowPressureSaturationTemperature) +
                0.695684778);
        }

        //'---------------------------------------------------------------------------
        //' 外気1立方メートル当たりの質量算出
        //'---------------------------------------------------------------------------
        private decimal Formula_AirRateCapacity(decimal outsideTemperature)
        {
            // This is linear in outside DB. For example, at 35 it gives 0.1129+0.7780 ≈ 0.891.
            // Callers divide volume by this value to get mass.
            return new decimal(0.0032258064516129032 * Convert.ToDouble(outsideTemperature) + 0.7780429594272077);
        }

        //'---------------------------------------------------------------------------
        //' 室外機ファンRPMから、1台の熱通過風量算出
        //'---------------------------------------------------------------------------
        private decimal Formula_VolumeWindQuantity(decimal fanRPM, int fanCount, PACCalculation.PACCalculationModeKeys CalculationMode)
        {
            //'ミニＶＲＦの場合は別処理を実施するように変更
            switch (CalculationMode)
            {
                // MiniVRF airflow is computed in double. At 800 RPM it is 0.0865 × 800 − 4.8614 ≈
                // 64.34 per fan, times the fan count.
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    if (fanRPM == 0)
                    {
                        //'常に0パパを返す
                        return 0;
                    }
                    // The result is linear in RPM and multiplied by fan count. At low RPM the line
                    // can go negative. Zero RPM is special-cased to exactly 0.
                    return new decimal((0.0865 * Convert.ToDouble(fanRPM) - 4.8614) * fanCount);
                default:
                    // Default airflow is computed in decimal. At 800 RPM it is 0.25798 × 800 −
                    // 3.76935 ≈ 202.61 per fan, so two fans give about 405.23.
                    if (fanRPM == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        //'第３０版の 0.6～より、精度を上げた計算式に変更($S8.3.1)
                        var temp1 = 0.2579787234042553191489361702M * fanRPM - 3.7693452380952380952380952381M;
                        var temp2 = temp1 * fanCount;
                        return temp2;
                    }
            }
        }


        //'---------------------------------------------------------------------------
        //' 風量から、回転数算出(最後の結果算出に利用)
        //'---------------------------------------------------------------------------
        private decimal Formula_FanRPM(decimal volumeWindQuantity, int fanCount, PACCalculation.PACCalculationModeKeys CalculationMode)
        {
            switch (CalculationMode)
            {
                // Example: an airflow of 130 over two fans gives 11.53 × 65 + 56.792 ≈ 806.2 RPM.
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    if (volumeWindQuantity == 0)
                    {
                        //'常に0パパを返す
                        return 0;
                    }
                    // This inverts airflow per fan back to RPM. A fanCount of 0 makes the double
                    // division infinite, and new decimal then throws OverflowException.
                    return new decimal(11.53 * Convert.ToDouble(volumeWindQuantity) / fanCount + 56.792);
                default:
                    // Example: 405.23 over two fans gives 3.8763 × 202.61 + 14.611 ≈ 800,
                    // recovering the RPM from the airflow example.
                    if (volumeWindQuantity == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        // This is the inverse of the default airflow line, up to rounding. A
                        // fanCount of 0 throws, as in the MiniVRF branch.
                        return new decimal(3.876300578034682 * Convert.ToDouble(volumeWindQuantity) / fanCount + 14.0 + 0.6110019646365422);
                    }
            }
        }

        //'---------------------------------------------------------------------------
        //' 室外機ファン入力算出
        //'---------------------------------------------------------------------------
        private decimal Formula_FanInput(decimal fanRPM, int fanCount, PACCalculation.PACCalculationModeKeys CalculationMode)
        {
            //'ミニＶＲＦの場合は、D4.FIN算出式が異なる
            switch (CalculationMode)
            {
                // MiniVRF example: at 800 RPM, (0.0004 × 640000 − 0.2495 × 800 + 59.367) / 1000 ≈
                // 0.1158 per fan. At 300 RPM the lower curve gives about 0.0076 per fan.
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    if (fanRPM == 0)
                    {
                        //'常に0パパを返す
                        return 0;
                    }
                    // The MiniVRF fan power switches curves at 400 RPM, and the result is divided
                    // by 1000.
                    if (fanRPM < 400)
                    {
                        return new decimal((0.0001 * Pow(Convert.ToDouble(fanRPM), 2.0) - 0.025 * Convert.ToDouble(fanRPM) + 6.0643) * fanCount / 1000.0);
                    }
                    else
                    {
                        return new decimal((0.0004 * Pow(Convert.ToDouble(fanRPM), 2.0) - 0.2495 * Convert.ToDouble(fanRPM) + 59.367) * fanCount / 1000.0);
                    }
                default:
                    // Default example: at 800 RPM the cubic gives about 0.7403 per fan, so two
                    // fans draw about 1.481. At 100 RPM the quadratic gives 0.006 per fan.
                    if (fanRPM == 0)
                    {
                        //'常に0パパを返す
                        return 0;
                    }

                    // The default fan power uses a quadratic below 200 RPM and a cubic fit from
                    // 200 RPM upward. Both are multiplied by fanCount.
                    if (fanRPM < 200)
                    {
                        return new decimal((3E-07 * Pow(Convert.ToDouble(fanRPM), 2.0) + 0.00003 * Convert.ToDouble(fanRPM)) * fanCount);
                    }
                    else
                    {
                        //'第３０版の 0.6～より、精度を上げた計算式に変更($S8.3.1)
                        var temp1 = 1.27140421327964E-09 * Pow(Convert.ToDouble(fanRPM), 3) + 1.90157016828787E-07 * Pow(Convert.ToDouble(fanRPM), 2)
                            - 5.60138721752796E-05 * Convert.ToDouble(fanRPM) + 0.012499467445012;
                        var temp2 = temp1 * fanCount;
                        return new decimal(temp2);
                    }
            }
        }

        //'---------------------------------------------------------------------------
        //' 圧縮機ＣＯＰ算出
        //'---------------------------------------------------------------------------
        private decimal Formula_CompCOP(decimal compressionRatio, PACCalculation.PACCalculationModeKeys CalculationMode)
        {
            // Each mode's fit has a piecewise switch point: 3.5 for MiniVRF, 4.3 for Renewal and
            // Nor6N3way, and 4 for the rest, Ren6N3way included. A value of zero here makes
            // callers skip their division.
            switch (CalculationMode)
            {
                // MiniVRF at a ratio of 3: −0.5704 × 81 + 5.5545 × 27 − 19.182 × 9 + 24.733 × 3 −
                // 2.0523 ≈ 3.28.
                case PACCalculation.PACCalculationModeKeys.MiniVRF:
                    if (Convert.ToDouble(compressionRatio) <= 3.5)
                    {
                        //圧縮機ＣＯＰ補正計算
                        return new decimal(-0.5704 * Pow(Convert.ToDouble(compressionRatio), 4) + 5.5545 * Pow(Convert.ToDouble(compressionRatio), 3) - 19.182 * Pow(Convert.ToDouble(compressionRatio), 2) + 24.733 * Convert.ToDouble(compressionRatio) - 2.0523);
                    }
                    else
                    {
                        //圧縮機ＣＯＰ補正計算
                        return new decimal(0.0079 * Pow(Convert.ToDouble(compressionRatio), 4) - 0.1909 * Pow(Convert.ToDouble(compressionRatio), 3) + 1.7775 * Pow(Convert.ToDouble(compressionRatio), 2) - 7.8917 * Convert.ToDouble(compressionRatio) + 14.884);
                    }
                // Renewal and Nor6N3way use the same sixth-order and quadratic fits as the default
                // branch, switching at 4.3 instead of 4.
                case PACCalculation.PACCalculationModeKeys.Renewal:
                case PACCalculation.PACCalculationModeKeys.Nor6N3way:
                    if (Convert.ToDouble(compressionRatio) <= 4.3)
                    {
                        //圧縮機ＣＯＰ補正計算
                        return new decimal(0.144837811 * Pow(Convert.ToDouble(compressionRatio), 6) - 2.86484088 * Pow(Convert.ToDouble(compressionRatio), 5) + 23.6629394 * Pow(Convert.ToDouble(compressionRatio), 4) - 104.804782 * Pow(Convert.ToDouble(compressionRatio), 3) + 263.977262 * Pow(Convert.ToDouble(compressionRatio), 2) - 362.535656 * Convert.ToDouble(compressionRatio) + 218.966178);
                    }
                    else
                    {
                        //圧縮機ＣＯＰ補正計算
                        return new decimal(0.039708513 * Pow(Convert.ToDouble(compressionRatio), 2) - 0.943384012 * Convert.ToDouble(compressionRatio) + 5.46298886);
                    }
                // Ren6N3way falls here and uses the 4.0 switch point, while the compression-ratio
                // search uses 4.3 for it.
                default:
                    // This branch compares the decimal directly, while the others convert to
                    // double first. At a ratio of 3 the sixth-order fit gives about 3.55, and at 5
                    // the quadratic gives 0.0397 × 25 − 0.9434 × 5 + 5.463 ≈ 1.74.
                    if (compressionRatio <= 4)
                    {
                        //圧縮機ＣＯＰ補正計算～第３０版
                        return new decimal(0.144837811 * Pow(Convert.ToDouble(compressionRatio), 6) - 2.86484088 * Pow(Convert.ToDouble(compressionRatio), 5) + 23.6629394 * Pow(Convert.ToDouble(compressionRatio), 4) - 104.804782 * Pow(Convert.ToDouble(compressionRatio), 3) + 263.977262 * Pow(Convert.ToDouble(compressionRatio), 2) - 362.535656 * Convert.ToDouble(compressionRatio) + 218.966178);
                    }
                    else
                    {
                        //圧縮機ＣＯＰ補正計算
                        return new decimal(0.039708513 * Pow(Convert.ToDouble(compressionRatio), 2) - 0.943384012 * Convert.ToDouble(compressionRatio) + 5.46298886);
                    }
            }
        }
        #endregion
    } //end of class
} //end of namespace
