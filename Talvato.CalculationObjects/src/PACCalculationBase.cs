namespace Talvato.CalculationObjects
{

	/// <summary>
	/// 計算ベースクラス
	/// </summary>
	/// <remarks></remarks>
	public abstract class PACCalculationBase
	{
		/// <summary>
		/// 送られてきたPACCalculationのクラス
		/// </summary>
		/// <remarks></remarks>
		protected PACCalculation _parent;
		/// <summary>
		/// 計算途中に使われる計算用能力比
		/// </summary>
		/// <remarks></remarks>
		protected decimal _forCalcCapacityRatio;
		/// <summary>
		/// 空気密度：PAC定格能力には20℃の密度を使っていると考え、(外気温)/(20+273.15)から計算する
		/// </summary>
		/// <remarks></remarks>
		protected decimal _airRatioCapacity;
		/// <summary>
		/// 入力比
		/// </summary>
		/// <remarks></remarks>
		protected decimal _inputRatio;
		/// <summary>
		/// 能力比
		/// </summary>
		/// <remarks></remarks>
		protected decimal _capacityRatio;
		/// <summary>
		/// COP
		/// </summary>
		/// <remarks></remarks>
		protected decimal _COP;
		/// <summary>
		/// 定格値計算用の外部温度の初期値
		/// </summary>
		/// <remarks></remarks>
		protected Temperature _defaultOutsideTemperature;
		/// <summary>
		/// 定格値計算用の内部温度の初期値
		/// </summary>
		/// <remarks></remarks>
		protected Temperature _defaultInsideTemperature;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="parent">PACCalculation</param>
		/// <remarks></remarks>
		public PACCalculationBase(PACCalculation parent)
		{
			_parent = null;
			_forCalcCapacityRatio = default( decimal);
			_airRatioCapacity = default( decimal);
			_inputRatio = default( decimal);
			_capacityRatio = default( decimal);
			_COP = default( decimal);
			_defaultOutsideTemperature = null;
			_defaultInsideTemperature = null;

			// The parent is held by reference, so later changes to it are visible to this
			// calculator.
			_parent = parent;

		    // Each calculator gets its own Temperature objects, so changing one calculator's
		    // defaults does not reach another. The inside values include 19 and 20, the same
		    // limits PACCalculation applies to CoolWB and HeatDB.
		    _defaultOutsideTemperature = new Temperature(35M, 24M, 7M, 6M);

            _defaultInsideTemperature = new Temperature(27M, 19M, 20M, 14.5M);

			return;
		}

		/// <summary>
		/// 計算ロジッィク
		/// </summary>
		/// <returns>成否</returns>
		/// <remarks></remarks>
		public abstract bool Calculation();


		/// <summary>
		/// 室外機の容量比が変更された時に入力比、COPも再計算する関数
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public abstract bool RecalcInputAndCop();

		/// <summary>
		/// 定格値計算用外部温度条件
		/// </summary>
		public Temperature DefaultOutsideTemperature
		{
			get { return _defaultOutsideTemperature; }
		}

		/// <summary>
		/// 定格値計算用内部温度条件
		/// </summary>
		public Temperature DefaultInsideTemperature
		{
			get { return _defaultInsideTemperature; }
		}

		/// <summary>
		/// クリア
		/// </summary>
		public virtual void Clear()
		{}

		/// <summary>
		/// 結果入力比
		/// </summary>
		/// <returns>入力比</returns>
		/// <remarks></remarks>
		public decimal Result_InputRatio { 
			// These setters let PACCalculation overwrite results after its over-100% correction.
			get { return _inputRatio; } 
			set { _inputRatio = value; } 
		}

		/// <summary>
		/// 結果能力比
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Result_CapacityRatio { 
			get { return _capacityRatio; } 
			set { _capacityRatio = value; } 
		}

		/// <summary>
		/// 結果COP
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public decimal Result_COP { 
			get { return _COP; } 
			set { _COP = value; } 
		}
	}
}
