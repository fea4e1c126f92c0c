/*
 * Runs a PAC outdoor-unit calculation from registered outdoor units, inside and outside
 * temperatures and indoor/outdoor capacity ratios. StartCalculation checks these inputs, rebuilds
 * combined unit values in WholeOutdoorUnits, then runs the cool and heat helper objects, which are
 * handed this instance. When a capacity ratio is above 100 and the inside temperature passes a
 * limit, a copy is calculated at the limit temperature and its results cap this one's. Failures
 * are reported through LastErrorCode and a false return rather than exceptions, and the public
 * result properties read from the two helpers.
 */
using System;
using System.Collections.Generic;


namespace Talvato.CalculationObjects
{

    /// <summary>
    /// PAC室外機
    /// </summary>
    /// <remarks></remarks>
    public class PACCalculation
    {
        /// <summary>
        /// PAC計算モード
        /// </summary>
        /// <remarks></remarks>
        public enum PACCalculationModeKeys
        {
            /// <summary>
            /// Only Nor6N3way and Ren6N3way change anything in this class, as fallbacks in
            /// MaxPressure; the mode is otherwise stored and passed on to the limited recalculation
            /// copy.
            /// </summary>
            Normal = 0,
            Renewal = 1,
            MiniVRF = 2,
            Nor6N3way = 3,
            Ren6N3way = 4,
        }

        /// <summary>
        /// 計算エラーの種類
        /// </summary>
        /// <remarks></remarks>
        public enum PACCalculationErrorCodes
        {
            /// <summary>
            /// The 100-range codes are set by the input checks at the start of StartCalculation;
            /// OtherErrors is set for caught exceptions, and only when no other code is already
            /// stored.
            /// </summary>
            None = 0,
            OutdoorUnit_NotRegistered = 100,
            TemperatureSettings_NotRegisterd = 101,
            CapacityRatio_NotRegisterd = 102,
            OtherErrors = 200,
        }


        decimal _coolInputRatio;                                         // COOL: 入力比
        decimal _coolCapacityRatio;                                      // COOL: 能力比
        decimal _coolCop;                                                // COOL: エネルギーCOP
        decimal _heatInputRatio;                                         // HEAT: 入力比
        decimal _heatCapacityRatio;                                      // HEAT: 能力比
        decimal _heatCop;                                                // HEAT: エネルギーCOP
        /// <summary>
        /// StartCalculation overwrites this with the smallest unit PiRatio divided by 100 before
        /// the helpers run, e.g. units with 130 and 120 give 1.2.
        /// </summary>
        decimal _piRatio;                                                // Piレシオ
        PACCalculationModeKeys _calculationMode;                             // 計算モード
        /// <summary>
        /// Shared with callers through OutdoorUnits, which returns this list itself rather than a
        /// copy.
        /// </summary>
        List<PACOutdoorUnit> _outdoorUnits;                              // 室外機情報を格納するリスト
        /// <summary>
        /// Rebuilt by CalculationOutdoorUnitsTotalAndWeightedAverage on each StartCalculation; the
        /// COP formulas in StartCalculation read its rated capacities.
        /// </summary>
        PACOutdoorUnit _wholeOutdoorUnits;                                  // 室外機合計値の計算初のパラメタ
        /// <summary>
        /// Percent values; a cool value of 0 stops StartCalculation, and a value above 100 can
        /// trigger the limited recalculation.
        /// </summary>
        decimal _coolCapacityRatioIndoorAndOutdoorUnits;                 // 冷房能力比
        decimal _heatCapacityRatioIndoorAndOutdoorUnits;                 // 暖房能力比
        Temperature _outsideTemperature;                                   // 外部温度
        Temperature _insideTemperature;                                    // 内部温度
        PACCalculationErrorCodes _lastErrorCode;                             // エラーコード
        /// <summary>
        /// Derived only in the capacity ratio setters: capped at 130, then values above 100 are
        /// mapped by 0.25x + 75.
        /// </summary>
        decimal _coolCapacityRatioCondition;                             // 能力比が100以上になる場合の置き換えパラメタ
        decimal _heatCapacityRatioCondition;                             // 能力比が100以上になる場合の置き換えパラメタ
        /// <summary>
        /// Both helpers are created with a reference to this instance and are recreated by
        /// InitClasses and Clear.
        /// </summary>
        PACCoolCalculation _cool;                                          // 冷房計算用クラス
        PACHeatCalculation _heat;                                          // 暖房計算用クラス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public PACCalculation()
        {
            _coolInputRatio = default(decimal);
            _coolCapacityRatio = default(decimal);
            _coolCop = default(decimal);
            _heatInputRatio = default(decimal);
            _heatCapacityRatio = default(decimal);
            _heatCop = default(decimal);
            // The double constructor gives 1.3; StartCalculation replaces this before any helper
            // runs, so it matters only to code reading PiRatio before a calculation.
            _piRatio = new decimal(1.3);
            _calculationMode = PACCalculation.PACCalculationModeKeys.Normal;
            _outdoorUnits = null;
            _wholeOutdoorUnits = null;
            _coolCapacityRatioIndoorAndOutdoorUnits = default(decimal);
            _heatCapacityRatioIndoorAndOutdoorUnits = default(decimal);
            _outsideTemperature = null;
            _insideTemperature = null;
            _lastErrorCode = PACCalculation.PACCalculationErrorCodes.None;
            _coolCapacityRatioCondition = default(decimal);
            _heatCapacityRatioCondition = default(decimal);
            _cool = null;
            _heat = null;

            // Must follow the null assignments, since it replaces them with the list, Temperature
            // objects, totals object and helpers that the rest of the class dereferences.
            InitClasses();

            return;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="calc"></param>
        /// <remarks></remarks>
        public PACCalculation(PACCalculation calc)
        {
            _coolInputRatio = default(decimal);
            _coolCapacityRatio = default(decimal);
            _coolCop = default(decimal);
            _heatInputRatio = default(decimal);
            _heatCapacityRatio = default(decimal);
            _heatCop = default(decimal);
            _piRatio = new decimal(1.3);
            _calculationMode = PACCalculation.PACCalculationModeKeys.Normal;
            _outdoorUnits = null;
            _wholeOutdoorUnits = null;
            _coolCapacityRatioIndoorAndOutdoorUnits = default(decimal);
            _heatCapacityRatioIndoorAndOutdoorUnits = default(decimal);
            _outsideTemperature = null;
            _insideTemperature = null;
            _lastErrorCode = PACCalculation.PACCalculationErrorCodes.None;
            _coolCapacityRatioCondition = default(decimal);
            _heatCapacityRatioCondition = default(decimal);
            _cool = null;
            _heat = null;

            InitClasses();

            // The copy gets its own list, so adding or removing units on one instance does not
            // change the other's list.
            foreach (var sourceUnit in calc.OutdoorUnits) {
                var unitCopy = new PACOutdoorUnit(sourceUnit);
                _outdoorUnits.Add(unitCopy);
            }

            // Values are copied into the fresh Temperature objects from InitClasses, so
            // StartCalculation can change the copy's inside CoolWB and HeatDB without touching the
            // source.
            _outsideTemperature.CoolDB = calc.OutsideTemperature.CoolDB;
            _outsideTemperature.CoolWB = calc.OutsideTemperature.CoolWB;
            _outsideTemperature.HeatDB = calc.OutsideTemperature.HeatDB;
            _outsideTemperature.HeatWB = calc.OutsideTemperature.HeatWB;

            _insideTemperature.CoolDB = calc.InsideTemperature.CoolDB;
            _insideTemperature.CoolWB = calc.InsideTemperature.CoolWB;
            _insideTemperature.HeatDB = calc.InsideTemperature.HeatDB;
            _insideTemperature.HeatWB = calc.InsideTemperature.HeatWB;

            // Assigned to the fields directly, so the setters do not run and the copy's capacity
            // ratio condition fields stay 0; mode and PiRatio are not copied here.
            _coolCapacityRatioIndoorAndOutdoorUnits = calc.CoolCapacityRatioIndoorAndOutdoorUnits;
            _heatCapacityRatioIndoorAndOutdoorUnits = calc.HeatCapacityRatioIndoorAndOutdoorUnits;

            return;
        }

        /// <summary>
        /// 各種初期化
        /// </summary>
        /// <remarks></remarks>
        private void InitClasses()
        {
            _outdoorUnits = new List<PACOutdoorUnit>();

            _outsideTemperature = new Temperature();
            _insideTemperature = new Temperature();

            _wholeOutdoorUnits = new PACOutdoorUnit();

            // Each helper receives this instance, so it works on whatever state this object holds
            // when Calculation is called.
            _cool = new PACCoolCalculation(this);
            _heat = new PACHeatCalculation(this);

            return;
        }

        /// <summary>
        /// 室外機情報を登録
        /// </summary>
        /// <param name="outdoorUnit"></param>
        /// <remarks></remarks>
        public void AddOutdoorUnit(PACOutdoorUnit outdoorUnit)
        {
            // No null or duplicate check; a unit added twice counts twice in the totals and the
            // horsepower weights.
            _outdoorUnits.Add(outdoorUnit);
        }

        /// <summary>
        /// データのみクリア
        /// </summary>
        /// <remarks></remarks>
        public void Clear()
        {
            // Temperatures, capacity ratios and mode are kept; only units, results, error code,
            // totals and helpers are reset.
            _outdoorUnits.Clear();

            _coolInputRatio = default(decimal);
            _coolCapacityRatio = default(decimal);
            _coolCop = default(decimal);
            _heatInputRatio = default(decimal);
            _heatCapacityRatio = default(decimal);
            _heatCop = default(decimal);

            _lastErrorCode = PACCalculation.PACCalculationErrorCodes.None;

            // StartCalculation recomputes this from the units before use, so this value is seen
            // only through PiRatio before the next calculation.
            _piRatio = 130M;
            _wholeOutdoorUnits = new PACOutdoorUnit();
            _cool = new PACCoolCalculation(this);
            _heat = new PACHeatCalculation(this);

            return;
        }

        /// <summary>
        /// 計算開始
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool StartCalculation()
        {
            // The input checks run in order and each failure stores its code and returns false
            // without throwing; LastErrorCode is not reset to None here.
            bool ret = false;

            if (_outdoorUnits.Count == 0)
            {
                _lastErrorCode = PACCalculationErrorCodes.OutdoorUnit_NotRegistered;
                return ret;
            }

            if (_outsideTemperature == null | _insideTemperature == null)
            {
                _lastErrorCode = PACCalculationErrorCodes.TemperatureSettings_NotRegisterd;
                return ret;
            }

            // Non-short-circuit, but both temperatures are already known to be non-null from the
            // check above.
            if (_outsideTemperature.IsEmpty | _insideTemperature.IsEmpty)
            {
                _lastErrorCode = PACCalculationErrorCodes.TemperatureSettings_NotRegisterd;
                return ret;
            }

            // Only the cool ratio is required; a heat ratio of 0 passes.
            if (_coolCapacityRatioIndoorAndOutdoorUnits == 0)
            {
                _lastErrorCode = PACCalculationErrorCodes.CapacityRatio_NotRegisterd;
                return ret;
            }

            {
                // Starts at MaxValue so the first unit always replaces it; the list is known to be
                // non-empty here.
                decimal minPiRatio = decimal.MaxValue;
                foreach (var unit in _outdoorUnits)
                {
                    if (unit.PiRatio < minPiRatio)
                    {
                        minPiRatio = unit.PiRatio;
                    }
                }
                _piRatio = minPiRatio / 100M;
            }

            PACCalculation limitedCalc;
            try
            {
                // Totals must be rebuilt before either helper runs, because the helpers read this
                // instance.
                CalculationOutdoorUnitsTotalAndWeightedAverage();
                limitedCalc = null;
                _cool.Calculation();
                _heat.Calculation();

                // & binds tighter than |, so this reads as (cool > 100 and CoolWB < 19) or (heat >
                // 100 and HeatDB > 20), e.g. cool 120 with CoolWB 18 is true.
                if (_coolCapacityRatioIndoorAndOutdoorUnits > 100M & _insideTemperature.CoolWB < 19M | _heatCapacityRatioIndoorAndOutdoorUnits > 100M & _insideTemperature.HeatDB > 20M)
                {
                    // The copy's inside temperature is set to exactly 19 and 20, so its own check
                    // at this branch is false for both sides and the copy never recurses further.
                    limitedCalc = new PACCalculation(this);
                    limitedCalc.InsideTemperature.CoolWB = 19M;
                    limitedCalc.InsideTemperature.HeatDB = 20M;
                    limitedCalc.CalculationMode = _calculationMode;
                    try
                    {
                        ret = limitedCalc.StartCalculation();
                    }
                    catch (Exception ex)
                    {
                        // An exception from the copy makes this call return false, with
                        // OtherErrors unless a code is already stored.
                        if (_lastErrorCode == PACCalculationErrorCodes.None)
                            _lastErrorCode = PACCalculationErrorCodes.OtherErrors;
                        return false;
                    }

                    decimal capacityRatio = default(decimal);
                    if (_coolCapacityRatioIndoorAndOutdoorUnits > 100M & _insideTemperature.CoolWB < 19M)
                    {
                        // Scales this run's final capacity ratio by the indoor/outdoor ratio, e.g.
                        // 95 * 120 / 100 = 114, then compares it with the copy's ratio at CoolWB
                        // 19.
                        capacityRatio = (_cool.ResultFinal.CapacityRatio * _coolCapacityRatioIndoorAndOutdoorUnits) / 100M;
                        if (capacityRatio > limitedCalc.Cool.ResultFinal.CapacityRatio)
                        {
                            _cool.ResultFinal.InputRatio = limitedCalc._cool.ResultFinal.InputRatio;
                            _cool.ResultFinal.CapacityRatio = limitedCalc._cool.ResultFinal.CapacityRatio;
                            // COP = rated capacity * capacity ratio / (base outside input * input
                            // ratio), using this instance's totals and base result with the copy's
                            // ratios.
                            _cool.ResultFinal.COP = (WholeOutdoorUnits.CoolRatedCapacity * _cool.ResultFinal.CapacityRatio) / (_cool.ResultBase1.OutsideInput * _cool.ResultFinal.InputRatio);

                            // The public CoolCapacityRatio, CoolInputRatio and CoolCOP read these
                            // Result_ values, so they must be kept in step with ResultFinal.
                            _cool.Result_CapacityRatio = _cool.ResultFinal.CapacityRatio;
                            _cool.Result_InputRatio = _cool.ResultFinal.InputRatio;
                            _cool.Result_COP = _cool.ResultFinal.COP;
                        }
                        else
                        {
                            // The scaled value is at or below the copy's, so it is kept and the
                            // helper derives the matching input ratio and COP.
                            _cool.ResultFinal.CapacityRatio = capacityRatio;
                            _cool.RecalcInputAndCop();
                        }
                    }

                    if (_heatCapacityRatioIndoorAndOutdoorUnits > 100M & _insideTemperature.HeatDB > 20M)
                    {
                        // Same scaling for heat, e.g. 90 * 110 / 100 = 99, compared with the
                        // copy's ratio at HeatDB 20.
                        capacityRatio = (_heat.ResultFinal.CapacityRatio * _heatCapacityRatioIndoorAndOutdoorUnits) / 100M;
                        if (capacityRatio > limitedCalc.Heat.ResultFinal.CapacityRatio)
                        {
                            _heat.ResultFinal.InputRatio = limitedCalc._heat.ResultFinal.InputRatio;
                            _heat.ResultFinal.CapacityRatio = limitedCalc._heat.ResultFinal.CapacityRatio;
                            _heat.ResultFinal.COP = (WholeOutdoorUnits.HeatRatedCapacity * _heat.ResultFinal.CapacityRatio) / (_heat.ResultBase1.OutsideInput * _heat.ResultFinal.InputRatio);

                            _heat.Result_CapacityRatio = _heat.ResultFinal.CapacityRatio;
                            _heat.Result_InputRatio = _heat.ResultFinal.InputRatio;
                            _heat.Result_COP = _heat.ResultFinal.COP;
                        }
                        else
                        {
                            _heat.ResultFinal.CapacityRatio = capacityRatio;
                            _heat.RecalcInputAndCop();
                        }
                    }
                }

                // Reached whenever no exception was thrown.
                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception from the totals or helpers becomes a false return; a code already
                // stored, e.g. through the LastErrorCode setter, is kept.
                if (_lastErrorCode == PACCalculation.PACCalculationErrorCodes.None)
                    _lastErrorCode = PACCalculation.PACCalculationErrorCodes.OtherErrors;
                ret = false;
            }
            finally
            {
            }

            return ret;
        }

        /// <summary>
        /// 複数台接続時に
        /// _outdoorUnitsから、室外機の合計値と加重平均値を求める
        /// </summary>
        /// <remarks></remarks>
        private void CalculationOutdoorUnitsTotalAndWeightedAverage()
        {
            // Reset first so repeated calculations on the same instance do not add onto earlier
            // totals.
            _wholeOutdoorUnits.HorsePower = decimal.Zero;
            _wholeOutdoorUnits.CoolRatedCapacity = decimal.Zero;
            _wholeOutdoorUnits.CoolHighPressure = decimal.Zero;
            _wholeOutdoorUnits.CoolLowPressure = decimal.Zero;
            _wholeOutdoorUnits.HeatRatedCapacity = decimal.Zero;
            _wholeOutdoorUnits.HeatHighPressure = decimal.Zero;
            _wholeOutdoorUnits.HeatLowPressure = decimal.Zero;
            _wholeOutdoorUnits.ToRatedCapacitySurplusEnergy = decimal.Zero;
            _wholeOutdoorUnits.RatedCirculation = decimal.Zero;
            _wholeOutdoorUnits.MaxCirculation = decimal.Zero;

            foreach (var unit in _outdoorUnits) {
                decimal weight = default(decimal);
                var whole = _wholeOutdoorUnits;
                whole.HorsePower = whole.HorsePower + unit.HorsePower;
                // One unit uses weight 1 and no later division, so the combined values equal that
                // unit's own.
                if (_outdoorUnits.Count == 1)
                {
                    weight = decimal.One;
                }
                else
                {
                    weight = unit.HorsePower;
                }
                // Capacities and circulations are plain sums, while pressures and surplus energy
                // are summed with horsepower weights.
                whole.CoolRatedCapacity = whole.CoolRatedCapacity + unit.CoolRatedCapacity;
                whole.CoolHighPressure = whole.CoolHighPressure + (unit.CoolHighPressure * weight);
                whole.CoolLowPressure = whole.CoolLowPressure + (unit.CoolLowPressure * weight);
                whole.HeatRatedCapacity = whole.HeatRatedCapacity + unit.HeatRatedCapacity;
                whole.HeatHighPressure = whole.HeatHighPressure + (unit.HeatHighPressure * weight);
                whole.HeatLowPressure = whole.HeatLowPressure + (unit.HeatLowPressure * weight);
                whole.ToRatedCapacitySurplusEnergy = whole.ToRatedCapacitySurplusEnergy + (unit.ToRatedCapacitySurplusEnergy * weight);
                whole.RatedCirculation = whole.RatedCirculation + unit.RatedCirculation;
                whole.MaxCirculation = whole.MaxCirculation + unit.MaxCirculation;
            }

            // Divides the weighted sums by total horsepower, e.g. 10 HP at 3.0 and 20 HP at 3.3
            // give (30 + 66) / 30 = 3.2; with total horsepower 0 the sums stay undivided.
            if (_outdoorUnits.Count > 1 && _wholeOutdoorUnits.HorsePower > decimal.Zero)
            {
                var whole = _wholeOutdoorUnits;
                whole.CoolHighPressure = whole.CoolHighPressure / _wholeOutdoorUnits.HorsePower;
                whole.CoolLowPressure = whole.CoolLowPressure / _wholeOutdoorUnits.HorsePower;
                whole.HeatHighPressure = whole.HeatHighPressure / _wholeOutdoorUnits.HorsePower;
                whole.HeatLowPressure = whole.HeatLowPressure / _wholeOutdoorUnits.HorsePower;
                whole.ToRatedCapacitySurplusEnergy = whole.ToRatedCapacitySurplusEnergy / _wholeOutdoorUnits.HorsePower;
            }

            return;
        }


        /// <summary>
        /// 計算モード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public PACCalculationModeKeys CalculationMode { 
            get { return _calculationMode; } 
            set { _calculationMode = value; } 
        }

        /// <summary>
        /// 配管Piの値を上書きする
        /// </summary>
        public decimal PiRatio
        {
            get { return _piRatio; }
            // StartCalculation overwrites this from the units, so a value set before calling it is
            // replaced.
            set { _piRatio = value; }
        }

        /// <summary>
        /// 入力比
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal CoolInputRatio { 
            // The result properties read the helpers' Result_ values, which StartCalculation may
            // replace with the capped values after the helpers run.
            get { return _cool.Result_InputRatio; } 
        }
        /// <summary>
        /// 能力比
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal CoolCapacityRatio { 
            get { return _cool.Result_CapacityRatio; } 
        }
        /// <summary>
        /// COP
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal CoolCOP { 
            get { return _cool.Result_COP; } 
        }
        /// <summary>
        /// 入力比
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal HeatInputRatio { 
            get { return _heat.Result_InputRatio; } 
        }
        /// <summary>
        /// 能力比
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal HeatCapacityRatio { 
            get { return _heat.Result_CapacityRatio; } 
        }
        /// <summary>
        /// COP
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal HeatCOP { 
            get { return _heat.Result_COP; } 
        }

        /// <summary>
        /// 冷房能力比
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal CoolCapacityRatioIndoorAndOutdoorUnits { 
            get { return _coolCapacityRatioIndoorAndOutdoorUnits; } 
            set
            {
                // Stores the raw value for the limit checks and derives the condition field, e.g.
                // 120 gives 0.25 * 120 + 75 = 105.
                _coolCapacityRatioIndoorAndOutdoorUnits = value;
                _coolCapacityRatioCondition = _coolCapacityRatioIndoorAndOutdoorUnits;
                if (_coolCapacityRatioCondition > 130M)
                {
                    _coolCapacityRatioCondition = 130M;
                }
                if (_coolCapacityRatioCondition > 100M)
                {
                    // Goes through double; with the cap above, inputs of 130 or more all give
                    // 107.5, and values at or below 100 are kept unchanged.
                    _coolCapacityRatioCondition = Convert.ToDecimal(0.25 * Convert.ToDouble(_coolCapacityRatioCondition) + 75.0);
                }
            }
        }

        /// <summary>
        /// 暖房能力比
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal HeatCapacityRatioIndoorAndOutdoorUnits
        {
            get { return _heatCapacityRatioIndoorAndOutdoorUnits; }
            set
            {
                _heatCapacityRatioIndoorAndOutdoorUnits = value;
                _heatCapacityRatioCondition = _heatCapacityRatioIndoorAndOutdoorUnits;
                if (_heatCapacityRatioCondition > 130M)
                {
                    _heatCapacityRatioCondition = 130M;
                }
                // Same mapping as the cool setter, e.g. 110 gives 102.5.
                if (_heatCapacityRatioCondition > 100M)
                {
                    _heatCapacityRatioCondition = Convert.ToDecimal(0.25 * Convert.ToDouble(_heatCapacityRatioCondition) + 75.0);
                }
            }
        }

        /// <summary>
        /// 複数台に接続された室外機情報
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public List<PACOutdoorUnit> OutdoorUnits { 
            get { return _outdoorUnits; } 
        }

        /// <summary>
        /// 室外機の合計
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public PACOutdoorUnit WholeOutdoorUnits { 
            // Holds combined values only after StartCalculation has rebuilt them; Clear replaces
            // it with a new object.
            get { return _wholeOutdoorUnits; } 
        }

        /// <summary>
        /// 外部温度情報
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public Temperature OutsideTemperature { 
            // Accepts null; StartCalculation then reports TemperatureSettings_NotRegisterd.
            get { return _outsideTemperature; } 
            set { _outsideTemperature = value; } 
        }

        /// <summary>
        /// 内部温度情報
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public Temperature InsideTemperature { 
            get { return _insideTemperature; } 
            set { _insideTemperature = value; } 
        }

        /// <summary>
        /// 冷房計算
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public PACCoolCalculation Cool { 
            get { return _cool; } 
        }

        /// <summary>
        /// 暖房計算
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public PACHeatCalculation Heat { 
            get { return _heat; } 
        }

        /// <summary>
        /// LastErrorCode
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public PACCalculationErrorCodes LastErrorCode { 
            // Public setter; because StartCalculation only sets OtherErrors when the code is None,
            // a stored code stays until Clear or this setter resets it.
            get { return _lastErrorCode; } 
            set { _lastErrorCode = value; } 
        }

        /// <summary>
        /// 接続された室外機の冷凍サイクル上限値
        /// 室外機がモードに対応していない場合は従来の値を返す
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal MaxPressure
        {
            get
            {
                // Takes the smallest unit MaxPressure; with no units, decimal.MaxValue is
                // returned.
                decimal currentMaxPressure = decimal.MaxValue;

                foreach (var unit in _outdoorUnits)
                {
                    if (unit.MaxPressure < currentMaxPressure)
                    {
                        currentMaxPressure = unit.MaxPressure;
                    }
                }

                // A smallest value of 0 falls back to 3.5 or 3.1 for the two 3-way modes; other
                // modes return 0.
                if (currentMaxPressure == decimal.Zero)
                {
                    switch (_calculationMode)
                    {
                        case PACCalculationModeKeys.Nor6N3way:
                            currentMaxPressure = new decimal(3.5);
                            break;
                        case PACCalculationModeKeys.Ren6N3way:
                            currentMaxPressure = new decimal(3.1);
                            break;
                        default:
                            break;
                    }
                }

                return currentMaxPressure;
            }
        }

    }
}
