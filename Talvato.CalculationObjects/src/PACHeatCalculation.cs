/*
 * Computes heating capacity ratio, input ratio and COP for a set of outdoor units through three
 * chained stages, each filling its own result object. CalculationST builds a rated baseline at the
 * default temperatures into _resultBase1. CalculationPreparation derives indoor-temperature
 * corrections into the _pre* fields. CalculationOutsideTemperature6 reruns the cycle at the
 * default outdoor wet-bulb into _resultBase2, and CalculationFinal repeats it at the actual
 * outdoor wet-bulb into _result. Each stage reads what the earlier ones set, so Calculation runs
 * them in that order, stopping after the first or second stage when the capacity ratio is 100 and
 * the outdoor wet-bulb (and, for the first, the indoor dry-bulb) match the defaults. The public
 * iterative routines step an enthalpy or a high-side temperature by fixed increments until a
 * target is met, under an iteration cap; the Formula_ methods are polynomial fits, some split by
 * mode or range.
 */
using System;
using Talvato.CalculationObjects;

namespace Talvato.CalculationObjects
{
	/// <summary>
	/// パッケージエアコン暖房能力・入力計算クラス
	/// </summary>
	public class PACHeatCalculation : PACCalculationBase
	{
		private decimal _totalFanInput = 0; //ファン入力

		/// <summary>
		/// The three result holders are created once in the constructor and never replaced, so a
		/// caller holding ResultBase1, ResultBase2 or ResultFinal sees each later Calculation's
		/// figures in the same objects.
		/// </summary>
		private PACCalculationHeatResultBase1 _resultBase1 = null; //入力ベース計算結果
		private PACCalculationHeatResultBase2 _resultBase2 = null; //能力ベース計算結果
		private PACCalculationHeatResultBase2 _result = null; //最終計算結果

		private decimal _beforeRevisionCapacityRatio = 0; //補正値前能力比

		/// <summary>
		/// Set by CalculationPreparation and read by both later stages as the indoor-temperature
		/// factor that caps CapacityRatioRatedHz and CapacityRatioMaxHz and scales their ΔE.
		/// </summary>
		private decimal _preCapacityRatioQi = 0; //補正値前能力比（吸って用）
		private decimal _preCapacity = 0; //補正値前能力
		private decimal _preHighPressureSaturationTemperature = 0; //補正値前高圧飽和温度
		private decimal _preLowPressureSaturationTemperature = 0; //補正値前低圧飽和温度
		private decimal _preLowPressureSaturationEnthalpy = 0; //補正値前低圧飽和エンタルピー
		private decimal _preDeltaE = 0; //補正値前ΔE
		private decimal _preHighPressure = 0; //補正値前高圧
		private decimal _preLowPressure = 0; //補正値前低圧
		private decimal _preOutsideInput = 0; //補正値前室外入力
		/// <summary>
		/// _preOutsideInput is the baseline outside input scaled by the parent's PiRatio;
		/// subtracting the baseline fan input turns it into the compressor-input target that
		/// CAPA_R_calc stops at.
		/// </summary>
		private decimal _preCompInput = 0; //補正値前圧縮機入力
		/// <summary>
		/// Written only by CalculationFinal, which resets it to 0 first; after a run that exits
		/// early it keeps the value from the last run that reached the final stage.
		/// </summary>
		private decimal _toRatedCapacitySurplusEnergy = 0; //定格能力までの余剰エネルギー

		/// <summary>
		/// ファン消費入力参照比率（固定値）
		/// </summary>
		private static readonly decimal _fanStandartInputRatio = 1.3M;

		public PACHeatCalculation(PACCalculation parent) : base(parent)
		{
			_resultBase1 = new PACCalculationHeatResultBase1();
			_resultBase2 = new PACCalculationHeatResultBase2();
			_result = new PACCalculationHeatResultBase2();
		}

		/// <summary>
		/// Computes the heating capacity ratio, input ratio and COP in stages: the rated baseline,
		/// then the correction values, then the default-outside stage, and finally the actual
		/// outside temperature if needed. The per-unit lists are cleared and filled again on every
		/// call, so each call builds exactly one set of rows for every unit.
		/// </summary>
		public override bool Calculation()
		{
			_forCalcCapacityRatio = _parent.HeatCapacityRatioIndoorAndOutdoorUnits;
			// The parent's ratio is in percent: it is capped at 130, values above 100 are
			// compressed along 0.25x + 75, and the result becomes a fraction. For 120 this gives
			// 105 and so 1.05; for 130, 107.5 and 1.075; 80 stays 80 and becomes 0.8. At exactly
			// 100 both branches give 100, so the curve has no step.
			if (_forCalcCapacityRatio > 130)
			{
				_forCalcCapacityRatio = 130;
			}

			//能力比が100（室外ユニットのみ）以上の場合
			if (_forCalcCapacityRatio > 100)
			{
				_forCalcCapacityRatio = (decimal)(0.25 * (double)_forCalcCapacityRatio + 75);
			}

			_forCalcCapacityRatio = _forCalcCapacityRatio / 100;

			//計算冷却能力初期化（送風量の設定のためここで行う）
			_resultBase1.OutdoorUnitResults.Clear();
			_resultBase2.OutdoorUnitResults.Clear();
			_result.OutdoorUnitResults.Clear();
			// Each unit gets a separate row object in each of the three result sets, so one stage
			// writing VolumeWindQuantity or FanInput per unit never overwrites another stage's
			// row.
			foreach (PACOutdoorUnit item in _parent.OutdoorUnits)
			{
				PACResultOutdoorUnit result = new PACResultOutdoorUnit();

				result.OutdoorUnit = item;
				_resultBase1.OutdoorUnitResults.Add(result);

				result = new PACResultOutdoorUnit();
				result.OutdoorUnit = item;
				_resultBase2.OutdoorUnitResults.Add(result);

				result = new PACResultOutdoorUnit();
				result.OutdoorUnit = item;
				_result.OutdoorUnitResults.Add(result);
			}

			//計算室外のみ基本能力
			CalculationST();       //計算開始

			//計算開始温度が規定値であるかどうか
			if (_parent.HeatCapacityRatioIndoorAndOutdoorUnits == 100 && _parent.OutsideTemperature.HeatWB == _defaultOutsideTemperature.HeatWB && _parent.InsideTemperature.HeatDB == _defaultInsideTemperature.HeatDB)
			{
				// First exit: with capacity ratio 100 and both outdoor wet-bulb and indoor
				// dry-bulb at their defaults, the baseline is the answer, so both ratios are 1 and
				// COP is the baseline COP. The _pre* fields and the scalar figures of the two
				// later result sets keep earlier values on this path.
				_inputRatio = 1;
				_capacityRatio = 1;
				_COP = _resultBase1.COP;
				return true;
			}

			//補正値算出
			CalculationPreparation();   //計算開始

			//6度計算
			CalculationOutsideTemperature6();

			//＜ミニVRF＞＜標準6（FT）＞（従来３元機）能力ベース計算、＜標準6（VC）＞入力ベース計算
			if (_parent.HeatCapacityRatioIndoorAndOutdoorUnits == 100 && _parent.OutsideTemperature.HeatWB == _defaultOutsideTemperature.HeatWB)     //能力比100かつ外気6℃で計算をストップ
			{
				// Second exit: capacity ratio 100 and default outdoor wet-bulb but an indoor
				// temperature off the default; the default wet-bulb stage already carries the
				// indoor correction, so its figures are returned and CalculationFinal is skipped.
				_inputRatio = _resultBase2.InputRatio; //入力比
				_capacityRatio = _resultBase2.CapacityRatio;  //能力比
				_COP = _resultBase2.COP;   //COP
				return true;
			}

			// Reached whenever the capacity ratio is not 100 or the outdoor wet-bulb differs from
			// the default; CalculationFinal reads _resultBase1, _resultBase2 and the _pre* fields,
			// so it has to follow the three stage calls above.
			CalculationFinal(); //計算開始

			_inputRatio = _result.InputRatio; //入力比
			_capacityRatio = _result.CapacityRatio;  //能力比
			_COP = _result.COP;   //COP

			return true;
		}

		/// <summary>
		/// Only base-class state is reset here; the three result holders and the _pre* fields are
		/// private to this class and keep their values until the next Calculation overwrites them.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
		}


		/// <summary>
		/// 検定入力と計算結果のCOPを使用して、入力比・COP を計算する
		/// </summary>
		/// <remarks>補正計算が間に合わない様なので、入力比とCOPの算出のみ別処理とする</remarks>
		public override bool RecalcInputAndCop()
		{
			// Recomputes only the input side: CapacityRatio, CompCOP and FanInput are taken from
			// _result as they stand, so the figures reflect the last Calculation that reached
			// CalculationFinal.
			PACCalculationHeatResultBase2 result = _result;

			//圧縮機消費入力・室外入力
			if ((result.CompCOP + 1) != 0)
			{
				// With CompCOP at -1 the guard leaves CompInput at its previous value. Example:
				// rated capacity 28, CapacityRatio 0.9 and CompCOP 3 give 28 × 0.9 / 4 = 6.3.
				result.CompInput = _parent.WholeOutdoorUnits.HeatRatedCapacity * result.CapacityRatio / (result.CompCOP + 1);
			}
			result.OutsideInput = result.CompInput + result.FanInput;

			//入力比・最終入力
			if (_resultBase1.OutsideInput != 0)
			{
				// InputRatio is measured against the rated baseline input; OutsideInput 6.6 over a
				// baseline of 5.5 gives 1.2. A zero baseline leaves the previous ratio.
				result.InputRatio = result.OutsideInput / _resultBase1.OutsideInput;
			}

			//＜ミニVRF＞＜標準6（FT）＞（従来３元機）最大入力比は1.3
			if (this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF
				|| this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
			{
				// Only MiniVRF and Ren6N3way are capped: 7.7 / 5.5 = 1.4 becomes 1.3, while other
				// modes keep 1.4.
				if (result.InputRatio > 1.3M)
				{
					result.InputRatio = 1.3M;
				}
			}

			//COP
			if (_resultBase1.OutsideInput * result.InputRatio != 0)
			{
				// COP uses the capped ratio, so in the capped modes the denominator is baseline
				// input × 1.3 rather than the outside input just computed: 28 × 0.9 / (5.5 × 1.3)
				// ≈ 3.52.
				result.COP = _parent.WholeOutdoorUnits.HeatRatedCapacity * result.CapacityRatio / (_resultBase1.OutsideInput * result.InputRatio);
			}

			_inputRatio = result.InputRatio;
			_capacityRatio = result.CapacityRatio;
			_COP = result.COP;

			// Returns false on every path, whereas Calculation returns true on every path.
			return false;
		}


		#region "計算処理"

		/// <summary>
		/// 室外のみ基本能力計算
		/// </summary>
		private void CalculationST()
		{
			//入力ベース計算結果
			PACCalculationHeatResultBase1 resultBase1 = _resultBase1;

			//---定格値を計算【式(7-1)〜(7-14)】

			//空気比熱
			resultBase1.AirRatioCapacity = Formula_AirRateCapacity(_defaultOutsideTemperature.HeatWB);

			//外気温度のエンタルピー
			resultBase1.OutsideTemperatureEnthalpy = Formula_OutsideTemperatureEnthalpy(_defaultOutsideTemperature.HeatWB);

			//標準Gr
			resultBase1.OutsideVolumeWindQuantity = decimal.Zero;
			// The baseline stage uses only default temperatures and the rated high and low
			// pressures of the whole outdoor set, at capacity ratio 1. Fan air volume is summed
			// per unit, and a fan at RPM 0 contributes 0.
			foreach (PACResultOutdoorUnit item in resultBase1.OutdoorUnitResults)
			{
				item.VolumeWindQuantity = Formula_CapacityWindQuantity(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				resultBase1.OutsideVolumeWindQuantity += item.VolumeWindQuantity;
			}

			//空気比熱
			if (resultBase1.AirRatioCapacity != 0)
			{
				// If AirRatioCapacity is 0 the mass quantity keeps its value from an earlier call;
				// both later stages multiply by this figure when scaling their ΔE.
				resultBase1.OutsideMassQuantity = resultBase1.OutsideVolumeWindQuantity / resultBase1.AirRatioCapacity;
			}

			//高圧飽和温度
			resultBase1.HighPressureSaturationTemperature = Formula_HighPressureSaturationTemperature(_parent.WholeOutdoorUnits.HeatHighPressure);

			//低圧飽和温度
			resultBase1.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(_parent.WholeOutdoorUnits.HeatLowPressure);

			//低圧飽和エンタルピーを計算
			resultBase1.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(resultBase1.LowPressureSaturationTemperature);

			//ΔE補正
			resultBase1.DeltaE_Revision = resultBase1.OutsideTemperatureEnthalpy - resultBase1.LowPressureSaturationEnthalpy;

			//低圧飽和温度(エンタルピー書き換え）
			resultBase1.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(resultBase1.LowPressureSaturationEnthalpy);

			//低圧飽和エンタルピー(書き換え)
			resultBase1.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(resultBase1.LowPressureSaturationTemperature);

			//低圧飽和温度(再書き換え)
			resultBase1.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(resultBase1.LowPressureSaturationEnthalpy);

			//ΔE補正(再計算)
			resultBase1.DeltaE_Revision = resultBase1.OutsideTemperatureEnthalpy - resultBase1.LowPressureSaturationEnthalpy;

			//低圧
			resultBase1.LowPressure = Formula_LowPressure(resultBase1.LowPressureSaturationTemperature); //書き換え情報を使用し算出

			//ΔTc
			resultBase1.DeltaTc = resultBase1.HighPressureSaturationTemperature - _defaultInsideTemperature.HeatDB;

			//ΔTe
			resultBase1.DeltaTe = _defaultOutsideTemperature.HeatWB - resultBase1.LowPressureSaturationTemperature;

			//DeltaTc/DeltaTe
			if (resultBase1.DeltaTe != 0)
			{
				// Above, the low-side saturation temperature was converted to enthalpy and back
				// twice, so ΔE, low pressure and ΔTe use the rewritten values, not those taken
				// straight from the rated low pressure. The ratio is kept only when ΔTe is
				// nonzero.
				resultBase1.DeltaTcDivideDeltaTe = resultBase1.DeltaTc / resultBase1.DeltaTe;
			}

			//圧縮比を計算
			decimal lowPressure = Formula_LowPressure(resultBase1.LowPressureSaturationTemperature);
			// Every stage adds 0.1 to both pressures before dividing; high 2.9 and low 0.8 give
			// 3.0 / 0.9 ≈ 3.33. Low pressure here follows from the rewritten saturation
			// temperature.
			decimal highPressure = _parent.WholeOutdoorUnits.HeatHighPressure;
			resultBase1.CompressionRatio = (highPressure + 0.1M) / (lowPressure + 0.1M);

			//冷媒比容積を計算
			resultBase1.RefrigerantRatioCapacity = Formula_RefrigerantRatioCapacity(lowPressure);

			//圧縮機COPを計算
			resultBase1.CompCOP = Formula_CompCOP(resultBase1.CompressionRatio, _parent.CalculationMode);

			//圧縮機消費入力
			resultBase1.CompInput = (_parent.WholeOutdoorUnits.HeatRatedCapacity * 1) / (resultBase1.CompCOP + 1);

			//ファンの消費入力
			resultBase1.FanInput = decimal.Zero;
			// Compressor input at capacity ratio 1 is rated capacity / (CompCOP + 1), with fan
			// input added per unit. With 28 rated, CompCOP 3 and 0.3 of fan input, OutsideInput is
			// 7.3 and COP 28 / 7.3 ≈ 3.84. This OutsideInput is the divisor of every later input
			// ratio.
			foreach (PACResultOutdoorUnit item in resultBase1.OutdoorUnitResults)
			{
				item.FanInput = Formula_FanInput(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				resultBase1.FanInput += item.FanInput;
			}

			//室外機入力
			resultBase1.OutsideInput = resultBase1.CompInput + resultBase1.FanInput;

			//COP
			resultBase1.COP = _parent.WholeOutdoorUnits.HeatRatedCapacity / resultBase1.OutsideInput;

		}


		/// <summary>
		/// 補正値計算
		/// </summary>
		private void CalculationPreparation()
		{

			//---補正値を計算【式(63-2)〜(63-10)】

			//暖房能力比１
			if ((_defaultInsideTemperature.HeatDB - 47) != 0)
			{
				// The indoor factor compares the actual indoor temperature's distance from 47 with
				// the default's: default 20 and actual 22 give −25 / −27 ≈ 0.926, so a warmer room
				// lowers it. If the default equals 47 the factor keeps its earlier value. The
				// stage then scales the baseline ΔTc by this factor above the actual indoor
				// temperature, scales the outside-to-low-side ΔE by the capacity fraction to get a
				// corrected low-side enthalpy, and sets the compressor-input target to baseline
				// input × PiRatio minus baseline fan input.
				_preCapacityRatioQi = (_parent.InsideTemperature.HeatDB - 47) / (_defaultInsideTemperature.HeatDB - 47);
			}

			//暖房能力
			_preCapacity = _parent.WholeOutdoorUnits.HeatRatedCapacity * _preCapacityRatioQi * _forCalcCapacityRatio;

			//高圧飽和温度
			_preHighPressureSaturationTemperature = ((_resultBase1.HighPressureSaturationTemperature - _defaultInsideTemperature.HeatDB) * _preCapacityRatioQi) + _parent.InsideTemperature.HeatDB;

			//高圧
			_preHighPressure = Formula_HighPressure(_preHighPressureSaturationTemperature); //書き換え情報を使用し算出

			//低圧
			_preLowPressure = _parent.WholeOutdoorUnits.HeatLowPressure;

			//低圧飽和温度
			_preLowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(_preLowPressure);

			//低圧飽和エンタルピーを計算
			_preLowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(_preLowPressureSaturationTemperature);

			//ΔE補正
			_preDeltaE = (_resultBase1.OutsideTemperatureEnthalpy - _preLowPressureSaturationEnthalpy) * _forCalcCapacityRatio;

			//低圧飽和エンタルピー
			_preLowPressureSaturationEnthalpy = _resultBase1.OutsideTemperatureEnthalpy - _preDeltaE;

			//低圧飽和温度(エンタルピー書き換え）
			_preLowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(_preLowPressureSaturationEnthalpy);

			//低圧飽和エンタルピー(書き換え)
			_preLowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(_preLowPressureSaturationTemperature);

			//室外入力
			_preOutsideInput = _resultBase1.OutsideInput * _parent.PiRatio;

			//圧縮機入力
			_preCompInput = _preOutsideInput - _resultBase1.FanInput;
		}

		/// <summary>
		/// 外気６度計算
		/// </summary>
		private void CalculationOutsideTemperature6()
		{

			//能力ベース計算結果
			PACCalculationHeatResultBase2 resultBase2 = _resultBase2;

			//---６度計算【式(64-2)〜(64-14)】

			//空気比熱
			resultBase2.AirRatioCapacity = Formula_AirRateCapacity(_defaultOutsideTemperature.HeatWB);

			//外気温度のエンタルピー
			resultBase2.OutsideTemperatureEnthalpy = Formula_OutsideTemperatureEnthalpy(_defaultOutsideTemperature.HeatWB);

			//標準Gr
			resultBase2.OutsideVolumeWindQuantity = decimal.Zero;
			// Air properties and fan volume are taken at the default outdoor wet-bulb again, so
			// this stage's mass quantity equals the baseline's; what differs is the indoor
			// correction carried by the _pre* fields.
			foreach (PACResultOutdoorUnit item in resultBase2.OutdoorUnitResults)
			{
				item.VolumeWindQuantity = Formula_CapacityWindQuantity(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				resultBase2.OutsideVolumeWindQuantity += item.VolumeWindQuantity;
			}

			//空気比熱
			if (resultBase2.AirRatioCapacity != 0)
			{
				resultBase2.OutsideMassQuantity = resultBase2.OutsideVolumeWindQuantity / resultBase2.AirRatioCapacity;
			}

			//Σ(標準Gr・標準ΔE)/標準Gr
			resultBase2.DeltaE_Revision = (resultBase2.OutsideTemperatureEnthalpy - _preLowPressureSaturationEnthalpy) * _preCapacityRatioQi;
			// The ΔE just set is the gap between outside-air enthalpy and the corrected low-side
			// enthalpy, scaled by the indoor factor. It is multiplied by the baseline mass and
			// divided by the mass summed here; at the default wet-bulb the two masses match, so
			// SigmaDeltaE equals DeltaE_Revision up to rounding.
			decimal outsideAirVolumeWindSigma = 0;
			decimal outsideAirRateCapacity = Formula_AirRateCapacity(_defaultOutsideTemperature.HeatWB);
			foreach (PACResultOutdoorUnit item in resultBase2.OutdoorUnitResults)
			{
				outsideAirVolumeWindSigma += Formula_CapacityWindQuantity(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
			}
			// If every fan has RPM 0, the summed mass is 0 and the decimal division throws
			// DivideByZeroException; if the air ratio capacity is 0 instead, SigmaDeltaE keeps its
			// earlier value.
			if (outsideAirRateCapacity != 0)
			{
				outsideAirVolumeWindSigma = outsideAirVolumeWindSigma / outsideAirRateCapacity;
				resultBase2.SigmaDeltaE = (resultBase2.DeltaE_Revision * _resultBase1.OutsideMassQuantity) / outsideAirVolumeWindSigma;
			}
			else
			{
				outsideAirVolumeWindSigma = 0;
			}

			//低圧飽和エンタルピー
			resultBase2.LowPressureSaturationEnthalpy = _resultBase1.OutsideTemperatureEnthalpy - resultBase2.SigmaDeltaE;
			// The first enthalpy is saved because the capacity search below, and LPcalc in
			// CalculationFinal, need it after LowPressureSaturationEnthalpy is overwritten.
			resultBase2.SaveLowPressureSaturationEnthalpy = resultBase2.LowPressureSaturationEnthalpy; //保存

			//低圧飽和温度(書き換え)
			resultBase2.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(resultBase2.LowPressureSaturationEnthalpy);

			//ΔTc【式(64-8)】
			resultBase2.DeltaTc = _preHighPressureSaturationTemperature - _parent.InsideTemperature.HeatDB;

			//ΔTe【式(64-9)】
			resultBase2.DeltaTe = _defaultOutsideTemperature.HeatWB - resultBase2.LowPressureSaturationTemperature;

			//DeltaTc/DeltaTe
			if (resultBase2.DeltaTe != 0)
			{
				// The MiniVRF and Ren6N3way branch further down uses this ΔTc/ΔTe proportion to
				// rebuild ΔTe; when ΔTe is 0 it stays at an earlier value.
				resultBase2.DeltaTcDivideDeltaTe = resultBase2.DeltaTc / resultBase2.DeltaTe;
			}

			//低圧(書き換え)
			resultBase2.LowPressure = Formula_LowPressure(resultBase2.LowPressureSaturationTemperature);

			//圧縮比【式(64-12)】
			if ((resultBase2.LowPressure + 0.1M) != 0)
			{
				// High pressure comes from the corrected high-side temperature, low pressure from
				// the rewritten low-side temperature.
				resultBase2.CompressionRatio = (_preHighPressure + 0.1M) / (resultBase2.LowPressure + 0.1M);
			}

			//冷媒比容積
			resultBase2.RefrigerantRatioCapacity = Formula_RefrigerantRatioCapacity(resultBase2.LowPressure);

			//低圧飽和温度
			resultBase2.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(resultBase2.LowPressure);

			//低圧飽和エンタルピー
			resultBase2.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(resultBase2.LowPressureSaturationTemperature);

			//---補正係数を求める【式(64-13)〜(64-16)】

			//能力比
			decimal tempRatioCapacity = 0;

			// A capacity search runs only when the saved enthalpy is below the baseline's, which
			// keeps Capa_calc's gap positive. MiniVRF and Ren6N3way step toward the outside-air
			// enthalpy with Capa_calc_miniVRF; every other mode, Nor6N3way included, steps toward
			// the baseline enthalpy with Capa_calc. The result is scaled by the indoor factor;
			// without a search the factor itself is used.
			if (resultBase2.SaveLowPressureSaturationEnthalpy < _resultBase1.LowPressureSaturationEnthalpy)
			{

				switch (_parent.CalculationMode)
				{
					case PACCalculation.PACCalculationModeKeys.MiniVRF:
						tempRatioCapacity = Capa_calc_miniVRF(_defaultOutsideTemperature.HeatWB, resultBase2.SaveLowPressureSaturationEnthalpy, resultBase2.SigmaDeltaE, _resultBase1.RefrigerantRatioCapacity);
						break;
					case PACCalculation.PACCalculationModeKeys.Ren6N3way:
						tempRatioCapacity = Capa_calc_miniVRF(_defaultOutsideTemperature.HeatWB, resultBase2.SaveLowPressureSaturationEnthalpy, resultBase2.SigmaDeltaE, _resultBase1.RefrigerantRatioCapacity);
						break;
					case PACCalculation.PACCalculationModeKeys.Nor6N3way:
						tempRatioCapacity = Capa_calc(resultBase2.SaveLowPressureSaturationEnthalpy, _resultBase1.LowPressureSaturationEnthalpy, _resultBase1.RefrigerantRatioCapacity);
						break;
					default:
						tempRatioCapacity = Capa_calc(resultBase2.SaveLowPressureSaturationEnthalpy, _resultBase1.LowPressureSaturationEnthalpy, _resultBase1.RefrigerantRatioCapacity);
						break;
				}
				tempRatioCapacity = tempRatioCapacity * _preCapacityRatioQi;
			}
			else
			{
				tempRatioCapacity = _preCapacityRatioQi;
			}

			// CapacityRatioRatedHz never exceeds the indoor factor: 0.95 against 0.926 becomes
			// 0.926.
			if (tempRatioCapacity > _preCapacityRatioQi)
			{
				resultBase2.CapacityRatioRatedHz = _preCapacityRatioQi;
			}
			else
			{
				resultBase2.CapacityRatioRatedHz = tempRatioCapacity;
			}

			//能力比(Max)
			decimal tempCapacityRatioMaxHz = 0;
			// The rated-Hz ratio may be raised by the whole set's surplus factor but not past the
			// indoor factor, then scaled by the capacity fraction. Example: 0.85 × 1.2 = 1.02,
			// capped to 0.926, times 1.05 gives ≈ 0.972.
			if (resultBase2.CapacityRatioRatedHz * _parent.WholeOutdoorUnits.ToRatedCapacitySurplusEnergy < _preCapacityRatioQi)
			{
				tempCapacityRatioMaxHz = resultBase2.CapacityRatioRatedHz * _parent.WholeOutdoorUnits.ToRatedCapacitySurplusEnergy;
			}
			else
			{
				tempCapacityRatioMaxHz = _preCapacityRatioQi;
			}
			resultBase2.CapacityRatioMaxHz = tempCapacityRatioMaxHz * _forCalcCapacityRatio; //能力比重複リミット

			//高圧飽和温度
			if (_preCapacityRatioQi != 0)
			{
				// The corrected ΔTc is stretched by MaxHz over the indoor factor: ΔTc 23.15, MaxHz
				// 0.972 and factor 0.926 place the high-side temperature ≈ 24.3 above indoor. With
				// a zero factor it keeps its earlier value.
				resultBase2.HighPressureSaturationTemperature = (resultBase2.DeltaTc * (resultBase2.CapacityRatioMaxHz / _preCapacityRatioQi)) + _parent.InsideTemperature.HeatDB;
			}

			//高圧
			resultBase2.HighPressure = Formula_HighPressure(resultBase2.HighPressureSaturationTemperature);


			//ΔTc【式(64-19)】
			resultBase2.DeltaTc = resultBase2.HighPressureSaturationTemperature - _parent.InsideTemperature.HeatDB;
			//ΔTe【式(64-20)】
			resultBase2.DeltaTe = _defaultOutsideTemperature.HeatWB - resultBase2.LowPressureSaturationTemperature;

			//＜ミニVRF＞＜標準6（FT）＞（従来３元機）能力算出⇒低圧飽和温度、低圧飽和エンタルピー 及び 低圧 を、書き換え
			if (this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF
				|| this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
			{

				// In MiniVRF and Ren6N3way, when MaxHz exceeds the rated-Hz ratio, ΔTe is rebuilt
				// from the new ΔTc with the saved proportion so both sides of the cycle move
				// together; the low-side temperature, enthalpy and pressure are then derived again
				// from ΔTe. Other modes keep the pressure-based values from above.
				if (resultBase2.CapacityRatioMaxHz > resultBase2.CapacityRatioRatedHz && resultBase2.DeltaTcDivideDeltaTe != 0)
				{
					resultBase2.DeltaTe = resultBase2.DeltaTc / resultBase2.DeltaTcDivideDeltaTe;
				}
				resultBase2.LowPressureSaturationTemperature = _defaultOutsideTemperature.HeatWB - resultBase2.DeltaTe;
				resultBase2.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(resultBase2.LowPressureSaturationTemperature);
				resultBase2.LowPressure = Formula_LowPressure(resultBase2.LowPressureSaturationTemperature);
			}


			//圧縮比【式(64-22)】
			if ((resultBase2.LowPressure + 0.1M) != 0)
			{
				resultBase2.CompressionRatio = (resultBase2.HighPressure + 0.1M) / (resultBase2.LowPressure + 0.1M);
			}

			//圧縮機COP
			resultBase2.CompCOP = Formula_CompCOP(resultBase2.CompressionRatio, _parent.CalculationMode);

			//圧縮機消費入力
			if ((resultBase2.CompCOP + 1) != 0)
			{
				// This first compressor input uses CapacityRatioMaxHz; with CompCOP at -1 the
				// earlier value stays.
				resultBase2.CompInput = _parent.WholeOutdoorUnits.HeatRatedCapacity * resultBase2.CapacityRatioMaxHz / (resultBase2.CompCOP + 1);
			}

			//ファンの消費入力
			resultBase2.FanInput = decimal.Zero;
			foreach (PACResultOutdoorUnit item in resultBase2.OutdoorUnitResults)
			{
				item.FanInput = Formula_FanInput(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				resultBase2.FanInput += item.FanInput;
			}

			//室外ユニット消費入力
			resultBase2.OutsideInput = resultBase2.CompInput + resultBase2.FanInput;

			//室外機入力比
			if (_resultBase1.OutsideInput != 0)
			{
				resultBase2.InputRatio = resultBase2.OutsideInput / _resultBase1.OutsideInput;
			}
			// If the input at MaxHz exceeds PiRatio times the baseline, CAPA_R_calc lowers the
			// high-side temperature until compressor input meets _preCompInput and returns the
			// capacity and compression ratios where it stopped; the values passed by ref are
			// overwritten without being read. Otherwise the capacity ratio is simply MaxHz.
			if (resultBase2.InputRatio > _parent.PiRatio)
			{
				decimal capacityRatio = resultBase2.CapacityRatio;
				decimal compressionRatio = resultBase2.CompressionRatio;
				CAPA_R_calc(_parent.InsideTemperature.HeatDB, _defaultOutsideTemperature.HeatWB, resultBase2.DeltaTc, resultBase2.DeltaTe, _resultBase1.DeltaTc, resultBase2.HighPressureSaturationTemperature, resultBase2.LowPressureSaturationEnthalpy, _preCompInput, _parent.WholeOutdoorUnits.HeatRatedCapacity, ref capacityRatio, ref compressionRatio, _parent.CalculationMode);
				resultBase2.CompressionRatio = compressionRatio;
				resultBase2.CapacityRatio = capacityRatio;
			}
			else
			{
				resultBase2.CapacityRatio = resultBase2.CapacityRatioMaxHz;
			}

			//圧縮比修正【式(64-38)】
			if (resultBase2.CompressionRatio < 2.1M)
			{
				// The compression ratio is floored at 2.1 before COP is refitted, so a CAPA_R_calc
				// result of 0 or 1.8 both become 2.1.
				resultBase2.CompressionRatio = 2.1M;
			}
			resultBase2.CompCOP = Formula_CompCOP(resultBase2.CompressionRatio, _parent.CalculationMode);

			//圧縮機消費入力【式(64-39)】
			if ((resultBase2.CompCOP + 1) != 0)
			{
				// Final compressor input uses the possibly reduced CapacityRatio with the refitted
				// COP; the fan input from above is reused unchanged.
				resultBase2.CompInput = _parent.WholeOutdoorUnits.HeatRatedCapacity * resultBase2.CapacityRatio / (resultBase2.CompCOP + 1);
			}

			//室外機入力(最終)
			resultBase2.OutsideInput = resultBase2.CompInput + resultBase2.FanInput;

			//室外機入力比(最終)
			if (_resultBase1.OutsideInput != 0)
			{
				resultBase2.InputRatio = resultBase2.OutsideInput / _resultBase1.OutsideInput;
			}

			//最終計算のためCOP計算
			if ((_resultBase1.OutsideInput * resultBase2.InputRatio) != 0)
			{
				// This stage's COP multiplies rated capacity by both the capacity fraction and
				// CapacityRatio, then divides by baseline input × InputRatio, which is the outside
				// input just computed.
				resultBase2.COP = (_parent.WholeOutdoorUnits.HeatRatedCapacity * _forCalcCapacityRatio * resultBase2.CapacityRatio) / (_resultBase1.OutsideInput * resultBase2.InputRatio);
			}

		}

		/// <summary>
		/// マスター計算
		/// </summary>
		private void CalculationFinal()
		{

			// Same sequence as the default wet-bulb stage but at the actual outdoor wet-bulb, with
			// the low-side reference rebuilt from rated low pressure and an extra low-pressure
			// search below 6. Its CapacityRatio, InputRatio and COP are what Calculation returns
			// on its last path.
			PACCalculationHeatResultBase2 result = _result;

			//---６度計算【式(64-2)〜(64-14)】

			//空気比熱
			result.AirRatioCapacity = Formula_AirRateCapacity(_parent.OutsideTemperature.HeatWB);

			//外気温度のエンタルピー
			result.OutsideTemperatureEnthalpy = Formula_OutsideTemperatureEnthalpy(_parent.OutsideTemperature.HeatWB);

			//標準Gr
			result.OutsideVolumeWindQuantity = decimal.Zero;
			foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
			{
				item.VolumeWindQuantity = Formula_CapacityWindQuantity(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				result.OutsideVolumeWindQuantity += item.VolumeWindQuantity;
			}

			//空気比熱
			if (result.AirRatioCapacity != 0)
			{
				result.OutsideMassQuantity = result.OutsideVolumeWindQuantity / result.AirRatioCapacity;
			}

			//Σ(標準Gr・標準ΔE)/標準Gr
			result.DeltaE_Revision = (_resultBase2.OutsideTemperatureEnthalpy - _preLowPressureSaturationEnthalpy) * _preCapacityRatioQi;
			// The ΔE above starts from the default wet-bulb stage's outside enthalpy and is then
			// scaled by baseline mass over mass at the actual temperature. Fan volume is
			// unchanged, so the scale reduces to air ratio capacity at the actual temperature over
			// that at the default; with default 6 and actual 0 it is 0.778 / 0.797 ≈ 0.976.
			decimal outsideAirVolumeWindSigma = 0;
			decimal outsideAirRateCapacity = Formula_AirRateCapacity(_parent.OutsideTemperature.HeatWB);
			foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
			{
				outsideAirVolumeWindSigma += Formula_CapacityWindQuantity(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
			}
			// As in the previous stage, all-zero fan RPMs make the divisor 0 and the decimal
			// division throws.
			if (outsideAirRateCapacity != 0)
			{
				outsideAirVolumeWindSigma = outsideAirVolumeWindSigma / outsideAirRateCapacity;
				result.SigmaDeltaE = (result.DeltaE_Revision * _resultBase1.OutsideMassQuantity) / outsideAirVolumeWindSigma;
			}
			else
			{
				outsideAirVolumeWindSigma = 0;
			}

			//低圧飽和エンタルピー
			decimal tempOutsideAirRateCapacity = Formula_LowPressureSaturationEnthalpy(_parent.OutsideTemperature.HeatWB);
			// tempOutsideAirRateCapacity comes from the same polynomial as
			// Formula_OutsideTemperatureEnthalpy, so it is the outside-air enthalpy at the actual
			// wet-bulb; only when it is exactly 0 do the low-side enthalpy and its saved copy keep
			// earlier values.
			if (tempOutsideAirRateCapacity != 0)
			{
				result.LowPressureSaturationEnthalpy = tempOutsideAirRateCapacity - result.SigmaDeltaE;
				result.SaveLowPressureSaturationEnthalpy = result.LowPressureSaturationEnthalpy; //保存
			}

			//低圧飽和温度(書き換え)
			result.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(result.LowPressureSaturationEnthalpy);

			//ΔTc【式(64-8)】
			result.DeltaTc = _preHighPressureSaturationTemperature - _parent.InsideTemperature.HeatDB;

			//ΔTe【式(64-9)】
			result.DeltaTe = _parent.OutsideTemperature.HeatWB - result.LowPressureSaturationTemperature;

			//DeltaTc/DeltaTe
			if (result.DeltaTe != 0)
			{
				result.DeltaTcDivideDeltaTe = result.DeltaTc / result.DeltaTe;
			}

			//低圧(書き換え)
			result.LowPressure = Formula_LowPressure(result.LowPressureSaturationTemperature);

			//圧縮比【式(64-12)】
			if ((result.LowPressure + 0.1M) != 0)
			{
				// Uses the corrected high pressure from CalculationPreparation with the low
				// pressure just derived.
				result.CompressionRatio = (_preHighPressure + 0.1M) / (result.LowPressure + 0.1M);
			}

			//冷媒比容積
			result.RefrigerantRatioCapacity = Formula_RefrigerantRatioCapacity(result.LowPressure);

			//＜ミニVRF＞＜標準6（FT）＞（従来３元機）外気６度未満での低圧計算
			if (_parent.OutsideTemperature.HeatWB < 6)
			{
				// Below 6 on the outdoor wet-bulb the low pressure is replaced by a search.
				// MiniVRF and Ren6N3way step from the saved enthalpy toward outside-air enthalpy,
				// measuring the remaining share against SigmaDeltaE; every other mode steps toward
				// the default wet-bulb stage's saved enthalpy with its refrigerant volume. At 6
				// and above the earlier value stays, and RefrigerantRatioCapacity was already
				// computed before this.
				switch (this._parent.CalculationMode)
				{
					case PACCalculation.PACCalculationModeKeys.MiniVRF:
						result.LowPressure = LPcalc_miniVRF(result.OutsideTemperatureEnthalpy, result.SaveLowPressureSaturationEnthalpy, result.SigmaDeltaE, _resultBase1.RefrigerantRatioCapacity);
						break;
					case PACCalculation.PACCalculationModeKeys.Ren6N3way:
						result.LowPressure = LPcalc_miniVRF(result.OutsideTemperatureEnthalpy, result.SaveLowPressureSaturationEnthalpy, result.SigmaDeltaE, _resultBase1.RefrigerantRatioCapacity);
						break;
					default:
						result.LowPressure = LPcalc(result.SaveLowPressureSaturationEnthalpy, _resultBase2.SaveLowPressureSaturationEnthalpy, _resultBase2.RefrigerantRatioCapacity);
						break;
				}
			}


			//低圧飽和温度(書き換え)
			result.LowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(result.LowPressure);

			//低圧飽和エンタルピー
			result.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(result.LowPressureSaturationTemperature);

			//---補正係数を求める【式(64-13)〜(64-16)】

			decimal tempRatioRefrigerantRatioCapacity = 0;
			decimal tempRatioCapacity = 0;
			// The lines down to tempRatioRefrigerantRatioCapacity rebuild a reference low-side
			// state from the rated low pressure with ΔE scaled by the capacity fraction, the same
			// steps CalculationPreparation takes, ending with the refrigerant volume at that
			// reference low pressure.
			decimal tempLowPressureSaturationTemperature = Formula_LowPressureSaturationTemperature(_parent.WholeOutdoorUnits.HeatLowPressure);
			decimal tempLowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(tempLowPressureSaturationTemperature);

			decimal tempRatioAirEnthalpyT = (_resultBase1.OutsideTemperatureEnthalpy - tempLowPressureSaturationEnthalpy) * _forCalcCapacityRatio; //定格能力までの外気入力

			decimal tempRatioAirSaturationEnthalpyTemp = _resultBase1.OutsideTemperatureEnthalpy - tempRatioAirEnthalpyT; //定格能力までの飽和エンタルピー

			decimal tempRatioAirSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(tempRatioAirSaturationEnthalpyTemp);

			decimal tempHighPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(tempRatioAirSaturationTemperature);

			decimal tempHighCapacityRatio = (_resultBase1.OutsideTemperatureEnthalpy - tempHighPressureSaturationEnthalpy); //100%補正

			// Subtracting tempHighCapacityRatio from outside enthalpy undoes the subtraction
			// above, so outsideAirEnthalpy equals tempHighPressureSaturationEnthalpy.
			decimal outsideAirEnthalpy = _resultBase1.OutsideTemperatureEnthalpy - tempHighCapacityRatio;

			decimal lowPressureSaturationTemperature = Formula_LowPressureSaturationTemperatureFromEnthalpy(outsideAirEnthalpy);

			decimal lowPressure = Formula_LowPressure(lowPressureSaturationTemperature);

			tempRatioRefrigerantRatioCapacity = Formula_RefrigerantRatioCapacity(lowPressure);

			// The search runs only when this stage's saved enthalpy is below the reference,
			// keeping Capa_calc's gap positive; MiniVRF and Ren6N3way pass the outside-air
			// enthalpy at the actual wet-bulb as Eair. Every mode uses the reference refrigerant
			// volume.
			if (result.SaveLowPressureSaturationEnthalpy < outsideAirEnthalpy)
			{

				switch (_parent.CalculationMode)
				{
					case PACCalculation.PACCalculationModeKeys.MiniVRF:
						tempRatioCapacity = Capa_calc_miniVRF(tempOutsideAirRateCapacity, result.SaveLowPressureSaturationEnthalpy, result.SigmaDeltaE, tempRatioRefrigerantRatioCapacity);
						break;
					case PACCalculation.PACCalculationModeKeys.Ren6N3way:
						tempRatioCapacity = Capa_calc_miniVRF(tempOutsideAirRateCapacity, result.SaveLowPressureSaturationEnthalpy, result.SigmaDeltaE, tempRatioRefrigerantRatioCapacity);
						break;
					case PACCalculation.PACCalculationModeKeys.Nor6N3way:
						tempRatioCapacity = Capa_calc(result.SaveLowPressureSaturationEnthalpy, outsideAirEnthalpy, tempRatioRefrigerantRatioCapacity);
						break;
					default:
						tempRatioCapacity = Capa_calc(result.SaveLowPressureSaturationEnthalpy, outsideAirEnthalpy, tempRatioRefrigerantRatioCapacity);
						break;
				}
				tempRatioCapacity = tempRatioCapacity * _preCapacityRatioQi;
			}
			else
			{
				tempRatioCapacity = _preCapacityRatioQi;
			}

			// Capped at the indoor factor, as in the previous stage.
			if (tempRatioCapacity > _preCapacityRatioQi)
			{
				result.CapacityRatioRatedHz = _preCapacityRatioQi;
			}
			else
			{
				result.CapacityRatioRatedHz = tempRatioCapacity;
			}

			//能力比(Max)
			_toRatedCapacitySurplusEnergy = 0;
			if (_forCalcCapacityRatio != 0)
			{
				// Here the surplus factor is divided by the capacity fraction first, and the
				// product multiplied back after the cap. Example: surplus 1.2, fraction 1.05,
				// rated-Hz 0.9: 1.2 / 1.05 ≈ 1.143, and 0.9 × 1.143 ≈ 1.029 exceeds 0.926, so
				// MaxHz = 0.926 × 1.05 ≈ 0.972. A fraction of 0 leaves the surplus at 0 and MaxHz
				// at 0.
				_toRatedCapacitySurplusEnergy = _parent.WholeOutdoorUnits.ToRatedCapacitySurplusEnergy / _forCalcCapacityRatio;
			}
			if (result.CapacityRatioRatedHz * _toRatedCapacitySurplusEnergy < _preCapacityRatioQi)
			{
				result.CapacityRatioMaxHz = result.CapacityRatioRatedHz * _toRatedCapacitySurplusEnergy;
			}
			else
			{
				result.CapacityRatioMaxHz = _preCapacityRatioQi;
			}
			result.CapacityRatioMaxHz = _forCalcCapacityRatio * result.CapacityRatioMaxHz; //能力比重複リミット

			//高圧飽和温度
			if (_preCapacityRatioQi != 0)
			{
				// The high-side temperature and the MiniVRF/Ren6N3way ΔTe rebuild follow the same
				// rules as in the default wet-bulb stage, now against the actual outdoor wet-bulb.
				result.HighPressureSaturationTemperature = (result.DeltaTc * (result.CapacityRatioMaxHz / _preCapacityRatioQi)) + _parent.InsideTemperature.HeatDB;
			}

			//高圧
			result.HighPressure = Formula_HighPressure(result.HighPressureSaturationTemperature);

			//ΔTc【式(64-19)】
			result.DeltaTc = result.HighPressureSaturationTemperature - _parent.InsideTemperature.HeatDB;
			//ΔTe【式(64-20)】
			result.DeltaTe = _parent.OutsideTemperature.HeatWB - result.LowPressureSaturationTemperature;

			//＜ミニVRF＞＜標準6（FT）＞（従来３元機）能力算出⇒低圧飽和温度、低圧飽和エンタルピー 及び 低圧 を、書き換え
			if (this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.MiniVRF
				|| this._parent.CalculationMode == PACCalculation.PACCalculationModeKeys.Ren6N3way)
			{

				if (result.CapacityRatioMaxHz > result.CapacityRatioRatedHz && result.DeltaTcDivideDeltaTe != 0)
				{
					result.DeltaTe = result.DeltaTc / result.DeltaTcDivideDeltaTe;
				}
				result.LowPressureSaturationTemperature = _parent.OutsideTemperature.HeatWB - result.DeltaTe;
				result.LowPressureSaturationEnthalpy = Formula_LowPressureSaturationEnthalpy(result.LowPressureSaturationTemperature);
				result.LowPressure = Formula_LowPressure(result.LowPressureSaturationTemperature);
			}

			//圧縮比【式(64-22)】
			if ((result.LowPressure + 0.1M) != 0)
			{
				result.CompressionRatio = (result.HighPressure + 0.1M) / (result.LowPressure + 0.1M);
			}

			//圧縮機COP
			result.CompCOP = Formula_CompCOP(result.CompressionRatio, _parent.CalculationMode);

			//圧縮機消費入力
			if ((result.CompCOP + 1) != 0)
			{
				result.CompInput = _parent.WholeOutdoorUnits.HeatRatedCapacity * result.CapacityRatioMaxHz / (result.CompCOP + 1);
			}

			//ファンの消費入力
			result.FanInput = decimal.Zero;
			foreach (PACResultOutdoorUnit item in result.OutdoorUnitResults)
			{
				item.FanInput = Formula_FanInput(item.OutdoorUnit.HeatFanRPM, item.OutdoorUnit.HeatFanCount, _parent.CalculationMode);
				result.FanInput += item.FanInput;
			}

			//室外ユニット消費入力
			result.OutsideInput = result.CompInput + result.FanInput;

			//室外機入力比
			if (_resultBase1.OutsideInput != 0)
			{
				result.InputRatio = result.OutsideInput / _resultBase1.OutsideInput;
			}


			// The compressor-input target from CalculationPreparation is where CAPA_R_calc stops
			// when the input ratio exceeds PiRatio.
			decimal tempCompInput = _preCompInput; //圧縮機入力

			if (result.InputRatio > _parent.PiRatio)
			{
				decimal capacityRatio = result.CapacityRatio;
				decimal compressionRatio = result.CompressionRatio;
				CAPA_R_calc(_parent.InsideTemperature.HeatDB, _parent.OutsideTemperature.HeatWB, result.DeltaTc, result.DeltaTe, _resultBase1.DeltaTc, result.HighPressureSaturationTemperature, result.LowPressureSaturationEnthalpy, tempCompInput, _parent.WholeOutdoorUnits.HeatRatedCapacity, ref capacityRatio, ref compressionRatio, _parent.CalculationMode);
				result.CompressionRatio = compressionRatio;
				result.CapacityRatio = capacityRatio;
			}
			else
			{
				result.CapacityRatio = result.CapacityRatioMaxHz;
			}

			//圧縮比修正【式(64-38)】
			if (result.CompressionRatio < 2.1M)
			{
				// Same 2.1 floor before the COP refit.
				result.CompressionRatio = 2.1M;
			}
			result.CompCOP = Formula_CompCOP(result.CompressionRatio, _parent.CalculationMode);

			//圧縮機消費入力【式(64-39)】
			if ((result.CompCOP + 1) != 0)
			{
				result.CompInput = _parent.WholeOutdoorUnits.HeatRatedCapacity * result.CapacityRatio / (result.CompCOP + 1);
			}

			//室外機入力(最終)
			result.OutsideInput = result.CompInput + result.FanInput;

			//室外機入力比(最終)
			if ((_resultBase1.OutsideInput) != 0)
			{
				result.InputRatio = result.OutsideInput / _resultBase1.OutsideInput;
			}
			if ((_resultBase1.OutsideInput * result.InputRatio) != 0)
			{
				// This COP carries no capacity-fraction factor: rated capacity × CapacityRatio
				// over baseline input × InputRatio. Rated 28, ratio 0.8 and outside input 6.0 give
				// ≈ 3.73.
				result.COP = (_parent.WholeOutdoorUnits.HeatRatedCapacity * result.CapacityRatio) / (_resultBase1.OutsideInput * result.InputRatio);
			}
		}
		#endregion

		#region "No様式３０７"

		/// <summary>
		/// Steps the low-side enthalpy Elp up by 0.01 per pass toward Std_Elp. LPx is the share of
		/// the starting gap left after the step; STx is Std_Vr over the refrigerant volume fitted
		/// at the pressure for the current Elp. The loop stops once LPx is no longer above STx and
		/// returns that pressure. Example: Std_Elp 50, Elp 40 gives a gap of 10; after 500 passes
		/// Elp is 45 and LPx is 0.5. The starting LPx of 100 forces at least one pass.
		/// </summary>
		public decimal LPcalc(decimal Elp, decimal Std_Elp, decimal Std_Vr)
		{
			decimal calcLowPressure = 0;

			// If Elp already equals Std_Elp the gap is 0, the double division yields an infinity
			// or NaN, and the cast to decimal throws OverflowException.
			decimal Ratio_Vr = Std_Elp - Elp; //センサー信号値 - 低圧飽和エンタルピ
			decimal LPx = 100;
			decimal STx = 1;

			int i = 0;
			while (LPx > STx)
			{
				LPx = (decimal)(((double)Std_Elp - ((double)Elp + 0.01)) / (double)Ratio_Vr);
				Elp = (decimal)((double)Elp + 0.01);

				// These polynomials repeat Formula_LowPressureSaturationTemperatureFromEnthalpy
				// exactly, and Formula_LowPressure and Formula_RefrigerantRatioCapacity with
				// coefficients rounded to fewer digits.
				decimal SST_LP_calc1 = (decimal)(4.212e-06 * Math.Pow((double)Elp, 3) - 0.004427395 * Math.Pow((double)Elp, 2) + 0.678701684 * (double)Elp - 6.07886029);
				decimal LPst = (decimal)(1.39984196792812e-06 * Math.Pow((double)SST_LP_calc1, 3) + 0.000301811 * Math.Pow((double)SST_LP_calc1, 2) + 0.025363933 * (double)SST_LP_calc1 + 0.69469404);
				calcLowPressure = LPst;

				decimal Capacity = (decimal)(17.50001185 * Math.Pow((double)LPst, 6) - 44.8901791 * Math.Pow((double)LPst, 5) + 46.8853003 * Math.Pow((double)LPst, 4) - 25.9104529 * Math.Pow((double)LPst, 3) + 8.34195462 * Math.Pow((double)LPst, 2) - 1.673695256 * (double)LPst + 0.234621551);
				// STx equals Std_Vr / Capacity; a fitted Capacity of exactly 0 makes the decimal
				// division throw.
				STx = 1 / (Capacity / Std_Vr);
				i += 1;
				// After 50000 passes LPx is forced to 0, which ends the loop at the next check
				// whenever STx is 0 or more; 50000 steps of 0.01 span 500 of enthalpy.
				if (i > 50000)
				{
					LPx = 0;
				}
			}

			// The pressure from the last pass, the first step at which the remaining share fell to
			// the volume ratio.
			return calcLowPressure;
		}

		/// <summary>
		/// Same stepping and stopping rule as LPcalc, but the remaining share is measured from Eair
		/// and divided by ratioE instead of the starting gap; a ratioE of 0 yields an infinity or
		/// NaN whose decimal cast throws OverflowException.
		/// </summary>
		public decimal LPcalc_miniVRF(decimal Eair, decimal Elp, decimal ratioE, decimal Std_Vr)
		{
			decimal calcLowPressure = 0;
			decimal LPx = 100;
			decimal STx = 1;
			int i = 0;
			while (LPx > STx)
			{
				LPx = (decimal)(((double)Eair - ((double)Elp + 0.01)) / (double)ratioE);
				Elp = (decimal)((double)Elp + 0.01);
				decimal SST_LP_calc1 = (decimal)(4.212e-06 * Math.Pow((double)Elp, 3) - 0.004427395 * Math.Pow((double)Elp, 2) + 0.678701684 * (double)Elp - 6.07886029);
				decimal LPst = (decimal)(1.39984196792812e-06 * Math.Pow((double)SST_LP_calc1, 3) + 0.000301811 * Math.Pow((double)SST_LP_calc1, 2) + 0.025363933 * (double)SST_LP_calc1 + 0.69469404);
				calcLowPressure = LPst;
				decimal Capacity = (decimal)(17.50001185 * Math.Pow((double)LPst, 6) - 44.8901791 * Math.Pow((double)LPst, 5) + 46.8853003 * Math.Pow((double)LPst, 4) - 25.9104529 * Math.Pow((double)LPst, 3) + 8.34195462 * Math.Pow((double)LPst, 2) - 1.673695256 * (double)LPst + 0.234621551);
				STx = 1 / (Capacity / Std_Vr);
				i += 1;
				if (i > 50000)
				{
					LPx = 0;
				}
			}
			return calcLowPressure;
		}

		/// <summary>
		/// Runs the same search as LPcalc but returns STx, the ratio of Std_Vr to the fitted
		/// refrigerant volume at the stopping point, rather than the pressure; both callers
		/// multiply it by the indoor factor and cap it there.
		/// </summary>
		public decimal Capa_calc(decimal Elp, decimal Std_Elp, decimal Std_Vr)
		{
			decimal Ratio_Vr = Std_Elp - Elp; //センサー信号値 - 低圧飽和エンタルピ
			decimal LPx = 100;
			decimal STx = 1;

			int i = 0;
			while (LPx > STx)
			{
				LPx = (decimal)(((double)Std_Elp - ((double)Elp + 0.01)) / (double)Ratio_Vr);
				Elp = (decimal)((double)Elp + 0.01);

				decimal SST_LP_calc1 = (decimal)(4.212e-06 * Math.Pow((double)Elp, 3) - 0.004427395 * Math.Pow((double)Elp, 2) + 0.678701684 * (double)Elp - 6.07886029);
				decimal LPst = (decimal)(1.39984196792812e-06 * Math.Pow((double)SST_LP_calc1, 3) + 0.000301811 * Math.Pow((double)SST_LP_calc1, 2) + 0.025363933 * (double)SST_LP_calc1 + 0.69469404);
				decimal Capacity = (decimal)(17.50001185 * Math.Pow((double)LPst, 6) - 44.8901791 * Math.Pow((double)LPst, 5) + 46.8853003 * Math.Pow((double)LPst, 4) - 25.9104529 * Math.Pow((double)LPst, 3) + 8.34195462 * Math.Pow((double)LPst, 2) - 1.673695256 * (double)LPst + 0.234621551);
				STx = 1 / (Capacity / Std_Vr);
				i += 1;
				if (i > 50000)
				{
					LPx = 0;
				}
			}

			return STx;
		}

		/// <summary>
		/// The Eair/ratioE form of Capa_calc, returning STx at the point where LPcalc_miniVRF would
		/// stop.
		/// </summary>
		public decimal Capa_calc_miniVRF(decimal Eair, decimal Elp, decimal ratioE, decimal Std_Vr)
		{
			decimal LPx = 100;
			decimal STx = 1;
			int i = 0;
			while (LPx > STx)
			{
				LPx = (decimal)(((double)Eair - ((double)Elp + 0.01)) / (double)ratioE);
				Elp = (decimal)((double)Elp + 0.01);
				decimal SST_LP_calc1 = (decimal)(4.212e-06 * Math.Pow((double)Elp, 3) - 0.004427395 * Math.Pow((double)Elp, 2) + 0.678701684 * (double)Elp - 6.07886029);
				decimal LPst = (decimal)(1.39984196792812e-06 * Math.Pow((double)SST_LP_calc1, 3) + 0.000301811 * Math.Pow((double)SST_LP_calc1, 2) + 0.025363933 * (double)SST_LP_calc1 + 0.69469404);
				decimal Capacity = (decimal)(17.50001185 * Math.Pow((double)LPst, 6) - 44.8901791 * Math.Pow((double)LPst, 5) + 46.8853003 * Math.Pow((double)LPst, 4) - 25.9104529 * Math.Pow((double)LPst, 3) + 8.34195462 * Math.Pow((double)LPst, 2) - 1.673695256 * (double)LPst + 0.234621551);
				STx = 1 / (Capacity / Std_Vr);
				i += 1;
				if (i > 50000)
				{
					LPx = 0;
				}
			}
			return STx;
		}

		/// <param name="IT"> 室内側設定温度</param>
		/// <param name="OT"> 室外側設定温度</param>
		/// <param name="dTc"> 補正ΔTc</param>
		/// <param name="dTe"> 補正ΔTe</param>
		/// <param name="Std_dTc">外気標準ΔTc</param>
		/// <param name="HPT"> 高圧飽和温度</param>
		/// <param name="LPT"> 低圧飽和温度</param>
		/// <param name="InputTGT">入力目標値</param>
		/// <param name="Std_Capa">外気標準能力</param>
		/// <param name="capacityRatio">能力比</param>
		/// <param name="compressionRatio">圧縮比</param>
		public void CAPA_R_calc(decimal IT, decimal OT, decimal dTc, decimal dTe, decimal Std_dTc, decimal HPT, decimal LPT, decimal InputTGT, decimal Std_Capa, ref decimal capacityRatio, ref decimal compressionRatio, PACCalculation.PACCalculationModeKeys CalculationMode)
		{
			// Searches downward from HPT in 0.001 steps of high-side saturation temperature. Each
			// pass keeps the dTc/dTe proportion to place the low-side temperature below OT, takes
			// capacity as the new ΔTc over Std_dTc, fits a compression ratio from the two
			// pressures and evaluates the mode's COP curve; compressor input is R_Capa × Std_Capa
			// / (1 + COP). The first step with input at or below InputTGT ends the loop, and that
			// step's capacity and compression ratios are returned.
			decimal dCapa_R_calc = 0;
			int i = 0;

			decimal dHPx = 100;
			decimal tempHP = HPT;
			decimal tempLP = LPT;
			decimal R_Capa = 0;
			decimal K_dPmax = 0;

			while (dHPx > InputTGT)
			{
				tempHP = (decimal)((double)tempHP - 0.001);
				decimal dHP_dTc = tempHP - IT;
				// dTc, dTe and Std_dTc must be nonzero; a zero in any of them makes a decimal
				// division throw DivideByZeroException.
				decimal Ratio_LP = dHP_dTc / (dTc / dTe);
				tempLP = OT - Ratio_LP;

				R_Capa = dHP_dTc / Std_dTc;
				// K_refHP1 and K_refLP1 repeat Formula_HighPressure, and Formula_LowPressure with
				// rounded coefficients, on the stepped temperatures; their 0.1-offset quotient
				// matches the compression ratio the stages compute.
				decimal K_refHP1 = (decimal)(0.000497087 * Math.Pow((double)tempHP, 2) + 0.018507726 * (double)tempHP + 0.767150948);
				decimal K_refLP1 = (decimal)(1.39984196792812e-06 * Math.Pow((double)tempLP, 3) + 0.000301811 * Math.Pow((double)tempLP, 2) + 0.025363933 * (double)tempLP + 0.69469404);
				K_dPmax = (decimal)(((double)K_refHP1 + 0.1) / ((double)K_refLP1 + 0.1));
				// The COP curves duplicate Formula_CompCOP per mode, including the 7.8, 4.3 and 4
				// breakpoints.
				switch (CalculationMode)
				{
					case PACCalculation.PACCalculationModeKeys.MiniVRF:
						if (K_dPmax <= 7.8M)
						{
							dCapa_R_calc = (decimal)(0.0079 * Math.Pow((double)K_dPmax, 4) - 0.1909 * Math.Pow((double)K_dPmax, 3) + 1.7775 * Math.Pow((double)K_dPmax, 2) - 7.8917 * (double)K_dPmax + 15.884);
						}
						else
						{
							dCapa_R_calc = 1.12M;
						}
						break;
					case PACCalculation.PACCalculationModeKeys.Ren6N3way:
						if (K_dPmax <= 4.3M)
						{
							dCapa_R_calc = (decimal)(0.144837811 * Math.Pow((double)K_dPmax, 6) - 2.86484088 * Math.Pow((double)K_dPmax, 5) + 23.6629394 * Math.Pow((double)K_dPmax, 4) - 104.804782 * Math.Pow((double)K_dPmax, 3) + 263.977262 * Math.Pow((double)K_dPmax, 2) - 362.535656 * (double)K_dPmax + 218.966178);
						}
						else
						{
							dCapa_R_calc = (decimal)(0.036916746203 * Math.Pow((double)K_dPmax, 2) - 0.802627194565 * (double)K_dPmax + 4.939607565093);
						}
						break;
					case PACCalculation.PACCalculationModeKeys.Nor6N3way:
						if (K_dPmax <= 4)
						{
							dCapa_R_calc = (decimal)(0.144837811 * Math.Pow((double)K_dPmax, 6) - 2.86484088 * Math.Pow((double)K_dPmax, 5) + 23.6629394 * Math.Pow((double)K_dPmax, 4) - 104.804782 * Math.Pow((double)K_dPmax, 3) + 263.977262 * Math.Pow((double)K_dPmax, 2) - 362.535656 * (double)K_dPmax + 218.966178);
						}
						else
						{
							dCapa_R_calc = (decimal)(0.039708513 * Math.Pow((double)K_dPmax, 2) - 0.943384012 * (double)K_dPmax + 5.46298886);
						}
						break;
					default:
						if (K_dPmax <= 4)
						{
							dCapa_R_calc = (decimal)(0.144837811 * Math.Pow((double)K_dPmax, 6) - 2.86484088 * Math.Pow((double)K_dPmax, 5) + 23.6629394 * Math.Pow((double)K_dPmax, 4) - 104.804782 * Math.Pow((double)K_dPmax, 3) + 263.977262 * Math.Pow((double)K_dPmax, 2) - 362.535656 * (double)K_dPmax + 218.966178);
						}
						else
						{
							dCapa_R_calc = (decimal)(0.039708513 * Math.Pow((double)K_dPmax, 2) - 0.943384012 * (double)K_dPmax + 5.46298886);
						}
						break;
				}
				// Example: Std_Capa 28 and target 6; at R_Capa 0.9 with COP 3 the input is 6.3, so
				// the loop continues, and a later step at 0.85 with COP 3.05 gives ≈ 5.88 and ends
				// it.
				dHPx = ((R_Capa * Std_Capa) / (1 + dCapa_R_calc));
				i = i + 1;
				// After 25000 passes K_dPmax is set to 0 at the end of each pass, so a loop that
				// stops after that point returns a compression ratio of 0, which both callers
				// raise to 2.1.
				if (i > 25000)
				{
					K_dPmax = 0;
				}
			}

			capacityRatio = R_Capa;
			compressionRatio = K_dPmax;
		}

		#endregion

		#region "Noの計算式"
		/// <summary>
		/// 高圧飽和温度算出処理
		/// </summary>
		/// <param name="highPressure">入力となる高圧の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_HighPressureSaturationTemperature(decimal highPressure)
		{
			// Cubic fit in the high pressure; CalculationST feeds it the rated high pressure of
			// the whole outdoor set.
			return (decimal)(0.877680801 * Math.Pow((double)highPressure, 3) - 9.03924734 * Math.Pow((double)highPressure, 2) + 44.8027676 * (double)highPressure - 25.8748493);
		}

		/// <summary>
		/// 低圧飽和温度算出処理
		/// </summary>
		/// <param name="lowPressure">入力となる低圧の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_LowPressureSaturationTemperature(decimal lowPressure)
		{
			// Quintic fit in the low pressure, used both for the rated low pressure and for
			// pressures from the iterative searches.
			return (decimal)(112.29911026248 * Math.Pow((double)lowPressure, 5) - 352.246363533312 * Math.Pow((double)lowPressure, 4) + 444.635060281575 * Math.Pow((double)lowPressure, 3) - 306.385823307908 * Math.Pow((double)lowPressure, 2) + 163.017064846096 * (double)lowPressure - 50.5290132528706);
		}

		/// <summary>
		/// 高圧算出処理
		/// </summary>
		/// <param name="highPressureSaturationTemperature">入力となる高圧飽和温度の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_HighPressure(decimal highPressureSaturationTemperature)
		{
			// Quadratic in the saturation temperature; CAPA_R_calc evaluates the same polynomial
			// inline.
			return (decimal)(0.000497087 * Math.Pow((double)highPressureSaturationTemperature, 2) + 0.018507726 * (double)highPressureSaturationTemperature + 0.767150948);
		}

		/// <summary>
		/// 低圧算出処理
		/// </summary>
		/// <param name="lowPressureSaturationTemperature">入力となる低圧飽和温度の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_LowPressure(decimal lowPressureSaturationTemperature)
		{
			// Cubic in the low-side saturation temperature; CAPA_R_calc and the stepping searches
			// repeat it with rounded coefficients.
			return (decimal)(1.39984196792812e-06 * Math.Pow((double)lowPressureSaturationTemperature, 3) + 0.000301810683585306 * Math.Pow((double)lowPressureSaturationTemperature, 2) + 0.0253639327176059 * (double)lowPressureSaturationTemperature + 0.6946940401574);
		}

		/// <summary>
		/// 低圧飽和エンタルピー算出処理
		/// </summary>
		/// <param name="saturationTemperature">入力となる飽和温度の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_LowPressureSaturationEnthalpy(decimal saturationTemperature)
		{
			// Same cubic as Formula_OutsideTemperatureEnthalpy, so a saturation temperature and an
			// air wet-bulb of equal value give equal enthalpy; every ΔE term subtracts one from
			// the other.
			return (decimal)(0.000295465 * Math.Pow((double)saturationTemperature, 3) + 0.02372061 * Math.Pow((double)saturationTemperature, 2) + 1.733412246 * (double)saturationTemperature + 9.41350948);
		}

		/// <summary>
		/// 低圧飽和エンタルピー算出式２処理
		/// </summary>
		/// <param name="enthalpy">入力となる飽和エンタルピーの値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_LowPressureSaturationTemperatureFromEnthalpy(decimal enthalpy)
		{
			// Cubic in enthalpy that takes the code back from enthalpy to saturation temperature;
			// the stepping searches inline it unchanged.
			return (decimal)(4.212e-06 * Math.Pow((double)enthalpy, 3) - 0.004427395 * Math.Pow((double)enthalpy, 2) + 0.678701684 * (double)enthalpy - 6.07886029);
		}

		/// <summary>
		/// 外気温度エンタルピー算出式処理
		/// </summary>
		/// <param name="outsideTemperature">入力となる外気温度の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_OutsideTemperatureEnthalpy(decimal outsideTemperature)
		{
			// Called with the default or the actual outdoor wet-bulb.
			return (decimal)(0.000295465 * Math.Pow((double)outsideTemperature, 3) + 0.02372061 * Math.Pow((double)outsideTemperature, 2) + 1.733412246 * (double)outsideTemperature + 9.41350948);
		}

		/// <summary>
		/// 空気比熱算出式処理
		/// </summary>
		/// <param name="outsideTemperature">入力となる外気温度の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_AirRateCapacity(decimal outsideTemperature)
		{
			// Linear in temperature: 0 gives ≈ 0.778 and 6 gives ≈ 0.797; each stage divides its
			// summed fan volume by it.
			return (decimal)(0.0032258064516129032 * (double)outsideTemperature + 0.7780429594272077);
		}

		/// <summary>
		/// 送風量算出式処理
		/// </summary>
		/// <param name="fanRPM">入力とする技術値データの各ファンの「定格風量」</param>
		/// <param name="fanCount">入力とする技術値データの各ファンの「ファンの台数」</param>
		/// <returns>算出式の総和値</returns>
		private decimal Formula_CapacityWindQuantity(decimal fanRPM, int fanCount, PACCalculation.PACCalculationModeKeys CalculationMode)
		{
			// Per-unit fan volume, linear in RPM times fan count; only MiniVRF has its own line,
			// and RPM 0 returns 0 whatever the count. MiniVRF at RPM 700 with 2 fans gives (60.55
			// − 4.8614) × 2 ≈ 111.38; other modes give ≈ 176.82 per fan at RPM 700.
			switch (CalculationMode)
			{
				case PACCalculation.PACCalculationModeKeys.MiniVRF:
					if (fanRPM == 0)
					{
						return 0;
					}
					else
					{
						return (decimal)(((0.0865 * (double)fanRPM) - 4.8614) * fanCount);
					}
				default:
					if (fanRPM == 0)
					{
						return 0;
					}
					else
					{
						return (decimal)(((0.2579787234042553 * (double)fanRPM) - 3.769345238095238) * fanCount);
					}
			}
		}

		/// <summary>
		/// ファン消費入力算出式処理
		/// </summary>
		/// <param name="fanRPM">入力とする技術値データの各ファンの「定格風量」</param>
		/// <param name="fanCount">入力とする技術値データの各ファンの「ファンの台数」</param>
		/// <returns>算出式の総和値</returns>
		private decimal Formula_FanInput(decimal fanRPM, int fanCount, PACCalculation.PACCalculationModeKeys CalculationMode)
		{
			// Per-unit fan input in two RPM bands: MiniVRF splits at 400 and divides by 1000,
			// other modes split at 200; RPM 0 returns 0. MiniVRF at RPM 600 with one fan gives
			// (144 − 149.7 + 59.367) / 1000 ≈ 0.0537; another mode at RPM 100 gives 0.003 + 0.003
			// = 0.006 per fan.
			switch (CalculationMode)
			{
				case PACCalculation.PACCalculationModeKeys.MiniVRF:
					if (fanRPM == 0)
					{
						return 0;
					}
					else
					{
						if (fanRPM < 400) //暫定でAPから移植
						{
							return (decimal)(((0.0001 * Math.Pow((double)fanRPM, 2) - 0.025 * (double)fanRPM + 6.0643) * fanCount) / 1000);
						}
						else
						{
							return (decimal)(((0.0004 * Math.Pow((double)fanRPM, 2) - 0.2495 * (double)fanRPM + 59.367) * fanCount) / 1000);
						}
					}
				default:
					if (fanRPM == 0)
					{
						return 0;
					}
					else
					{
						if (fanRPM < 200) //暫定でAP移植
						{
							return (decimal)((3e-07 * Math.Pow((double)fanRPM, 2) + 3e-05 * (double)fanRPM) * fanCount);
						}
						else
						{
							return (decimal)((1.27140421327964e-09 * Math.Pow((double)fanRPM, 3) + 1.90157016828787e-07 * Math.Pow((double)fanRPM, 2) - 5.60138721752796e-05 * (double)fanRPM + 0.012499467445012) * fanCount);
						}
					}
			}
		}

		/// <summary>
		/// 圧縮機COP算出処理
		/// </summary>
		/// <param name="compressionRatio">入力となる圧縮比の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_CompCOP(decimal compressionRatio, PACCalculation.PACCalculationModeKeys CalculationMode)
		{
			// MiniVRF uses a quartic up to 7.8 and a flat 1.12 above; Ren6N3way leaves the
			// sixth-degree curve for its own quadratic above 4.3; Nor6N3way and every other mode
			// share the curves split at 4. MiniVRF at 3 gives ≈ 3.69, and the shared quadratic at
			// 5 gives ≈ 1.74.
			switch (CalculationMode)
			{
				case PACCalculation.PACCalculationModeKeys.MiniVRF:
					if (compressionRatio <= 7.8M)
					{
						return (decimal)(0.0079 * Math.Pow((double)compressionRatio, 4) - 0.1909 * Math.Pow((double)compressionRatio, 3) + 1.7775 * Math.Pow((double)compressionRatio, 2) - 7.8917 * (double)compressionRatio + 15.884);
					}
					else
					{
						return 1.12M;
					}
				case PACCalculation.PACCalculationModeKeys.Nor6N3way:
					if (compressionRatio <= 4)
					{
						return (decimal)(0.144837811 * Math.Pow((double)compressionRatio, 6) - 2.86484088 * Math.Pow((double)compressionRatio, 5) + 23.6629394 * Math.Pow((double)compressionRatio, 4) - 104.804782 * Math.Pow((double)compressionRatio, 3) + 263.977262 * Math.Pow((double)compressionRatio, 2) - 362.535656 * (double)compressionRatio + 218.966178);
					}
					else
					{
						return (decimal)(0.039708513 * Math.Pow((double)compressionRatio, 2) - 0.943384012 * (double)compressionRatio + 5.46298886);
					}
				case PACCalculation.PACCalculationModeKeys.Ren6N3way:
					if (compressionRatio <= 4.3M)
					{
						return (decimal)(0.144837811 * Math.Pow((double)compressionRatio, 6) - 2.86484088 * Math.Pow((double)compressionRatio, 5) + 23.6629394 * Math.Pow((double)compressionRatio, 4) - 104.804782 * Math.Pow((double)compressionRatio, 3) + 263.977262 * Math.Pow((double)compressionRatio, 2) - 362.535656 * (double)compressionRatio + 218.966178);
					}
					else
					{
						return (decimal)(0.036916746203 * Math.Pow((double)compressionRatio, 2) - 0.802627194565 * (double)compressionRatio + 4.939607565093);
					}
				default:
					if (compressionRatio <= 4)
					{
						return (decimal)(0.144837811 * Math.Pow((double)compressionRatio, 6) - 2.86484088 * Math.Pow((double)compressionRatio, 5) + 23.6629394 * Math.Pow((double)compressionRatio, 4) - 104.804782 * Math.Pow((double)compressionRatio, 3) + 263.977262 * Math.Pow((double)compressionRatio, 2) - 362.535656 * (double)compressionRatio + 218.966178);
					}
					else
					{
						return (decimal)(0.039708513 * Math.Pow((double)compressionRatio, 2) - 0.943384012 * (double)compressionRatio + 5.46298886);
					}
			}
		}

		/// <summary>
		/// 冷媒比容積算出処理
		/// </summary>
		/// <param name="lowPressure">入力となる低圧の値</param>
		/// <returns>算出された値</returns>
		private decimal Formula_RefrigerantRatioCapacity(decimal lowPressure)
		{
			// Sixth-degree fit in low pressure; the stepping searches divide Std_Vr by the same
			// curve evaluated inline.
			return (decimal)(17.5000118492171 * Math.Pow((double)lowPressure, 6) - 44.8901790853894 * Math.Pow((double)lowPressure, 5) + 46.8853002908003 * Math.Pow((double)lowPressure, 4) - 25.9104528565722 * Math.Pow((double)lowPressure, 3) + 8.3419546160567 * Math.Pow((double)lowPressure, 2) - 1.67369525555415 * (double)lowPressure + 0.234621550515459);
		}
		#endregion

		#region "プロパティ"
		/// <summary>
		/// 入力ベース計算結果取得
		/// </summary>
		public PACCalculationHeatResultBase1 ResultBase1
		{
			get
			{
				// The same object is returned every time and overwritten by each Calculation, so a
				// reference kept by a caller changes with later runs.
				return _resultBase1;
			}
		}

		/// <summary>
		/// 能力ベース計算結果取得
		/// </summary>
		public PACCalculationHeatResultBase2 ResultBase2
		{
			get
			{
				return _resultBase2;
			}
		}

		/// <summary>
		/// 最終計算結果取得
		/// </summary>
		public PACCalculationHeatResultBase2 ResultFinal
		{
			get
			{
				return _result;
			}
		}

		/// <summary>
		/// 補正値前能力比取得
		/// </summary>
		public decimal PreCapacityRatioQi
		{
			get
			{
				// The pre-correction values are written only by CalculationPreparation, so after a
				// Calculation that takes the first early exit they still hold the previous run's
				// values, or 0 on a new instance.
				return _preCapacityRatioQi;
			}
		}

		/// <summary>
		/// 補正値前能力取得
		/// </summary>
		public decimal PreCapacity
		{
			get
			{
				return _preCapacity;
			}
		}

		/// <summary>
		/// 補正値前高圧飽和温度取得
		/// </summary>
		public decimal PreHighPressureSaturationTemperature
		{
			get
			{
				return _preHighPressureSaturationTemperature;
			}
		}

		/// <summary>
		/// 補正値前低圧飽和温度取得
		/// </summary>
		public decimal PreLowPressureSaturationTemperature
		{
			get
			{
				return _preLowPressureSaturationTemperature;
			}
		}

		/// <summary>
		/// 補正値前低圧飽和エンタルピー取得
		/// </summary>
		public decimal PreLowPressureSaturationEnthalpy
		{
			get
			{
				return _preLowPressureSaturationEnthalpy;
			}
		}

		/// <summary>
		/// 補正値前ΔE取得
		/// </summary>
		public decimal PreDeltaE
		{
			get
			{
				return _preDeltaE;
			}
		}

		/// <summary>
		/// 補正値前高圧取得
		/// </summary>
		public decimal PreHighPressure
		{
			get
			{
				return _preHighPressure;
			}
		}

		/// <summary>
		/// 補正値前低圧取得
		/// </summary>
		public decimal PreLowPressure
		{
			get
			{
				return _preLowPressure;
			}
		}

		/// <summary>
		/// 補正値前室外入力取得
		/// </summary>
		public decimal PreOutsideInput
		{
			get
			{
				return _preOutsideInput;
			}
		}

		/// <summary>
		/// 補正値前圧縮機入力取得
		/// </summary>
		public decimal PreCompInput
		{
			get
			{
				return _preCompInput;
			}
		}

		/// <summary>
		/// 定格能力までの余剰エネルギー取得
		/// </summary>
		public decimal ToRatedCapacitySurplusEnergy
		{
			get
			{
				return _toRatedCapacitySurplusEnergy;
			}
		}

		/// <summary>
		/// 補正値前能力比取得、設定
		/// </summary>
		public decimal BeforeRevisionCapacityRatio
		{
			get
			{
				return _beforeRevisionCapacityRatio;
			}
			set
			{
				_beforeRevisionCapacityRatio = value;
			}
		}
		#endregion

	}
}
